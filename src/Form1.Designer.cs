namespace Colony2Launcher
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.loginButton = new System.Windows.Forms.Button();
            this.characterPanel = new System.Windows.Forms.Panel();
            this.firstNameLabel = new System.Windows.Forms.Label();
            this.firstNameTextBox = new System.Windows.Forms.TextBox();
            this.lastNameLabel = new System.Windows.Forms.Label();
            this.lastNameTextBox = new System.Windows.Forms.TextBox();
            this.sexLabel = new System.Windows.Forms.Label();
            this.sexComboBox = new System.Windows.Forms.ComboBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.heightUpDown = new System.Windows.Forms.NumericUpDown();
            this.weightLabel = new System.Windows.Forms.Label();
            this.weightUpDown = new System.Windows.Forms.NumericUpDown();
            this.waistLabel = new System.Windows.Forms.Label();
            this.waistUpDown = new System.Windows.Forms.NumericUpDown();
            this.hipsLabel = new System.Windows.Forms.Label();
            this.hipsUpDown = new System.Windows.Forms.NumericUpDown();
            this.chestLabel = new System.Windows.Forms.Label();
            this.chestUpDown = new System.Windows.Forms.NumericUpDown();
            this.createButton = new System.Windows.Forms.Button();
            this.playButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.characterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waistUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hipsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chestUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.Image = global::Colony2Launcher.Properties.Resources.colony2logo;
            this.logoPictureBox.Location = new System.Drawing.Point(90, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(300, 110);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.BackColor = System.Drawing.Color.Transparent;
            this.userLabel.Location = new System.Drawing.Point(40, 135);
            this.userLabel.Name = "userLabel";
            this.userLabel.TabIndex = 1;
            this.userLabel.Text = "User name";
            // 
            // userTextBox
            // 
            this.userTextBox.Location = new System.Drawing.Point(140, 132);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(200, 20);
            this.userTextBox.TabIndex = 2;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordLabel.Location = new System.Drawing.Point(40, 165);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.TabIndex = 3;
            this.passwordLabel.Text = "Password";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(140, 162);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(200, 20);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // loginButton
            // 
            this.loginButton.BackgroundImage = global::Colony2Launcher.Properties.Resources.loginbutton;
            this.loginButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loginButton.Location = new System.Drawing.Point(350, 130);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(90, 52);
            this.loginButton.TabIndex = 5;
            this.loginButton.Text = "Login";
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // characterPanel
            // 
            this.characterPanel.Controls.Add(this.firstNameLabel);
            this.characterPanel.Controls.Add(this.firstNameTextBox);
            this.characterPanel.Controls.Add(this.lastNameLabel);
            this.characterPanel.Controls.Add(this.lastNameTextBox);
            this.characterPanel.Controls.Add(this.sexLabel);
            this.characterPanel.Controls.Add(this.sexComboBox);
            this.characterPanel.Controls.Add(this.heightLabel);
            this.characterPanel.Controls.Add(this.heightUpDown);
            this.characterPanel.Controls.Add(this.weightLabel);
            this.characterPanel.Controls.Add(this.weightUpDown);
            this.characterPanel.Controls.Add(this.waistLabel);
            this.characterPanel.Controls.Add(this.waistUpDown);
            this.characterPanel.Controls.Add(this.hipsLabel);
            this.characterPanel.Controls.Add(this.hipsUpDown);
            this.characterPanel.Controls.Add(this.chestLabel);
            this.characterPanel.Controls.Add(this.chestUpDown);
            this.characterPanel.Controls.Add(this.createButton);
            this.characterPanel.BackColor = System.Drawing.Color.Transparent;
            this.characterPanel.Location = new System.Drawing.Point(40, 195);
            this.characterPanel.Name = "characterPanel";
            this.characterPanel.Size = new System.Drawing.Size(400, 150);
            this.characterPanel.TabIndex = 6;
            this.characterPanel.Visible = false;
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.firstNameLabel.Location = new System.Drawing.Point(0, 3);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.TabIndex = 7;
            this.firstNameLabel.Text = "First name";
            // 
            // firstNameTextBox
            // 
            this.firstNameTextBox.Location = new System.Drawing.Point(80, 0);
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.Size = new System.Drawing.Size(110, 20);
            this.firstNameTextBox.TabIndex = 8;
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.lastNameLabel.Location = new System.Drawing.Point(200, 3);
            this.lastNameLabel.Name = "lastNameLabel";
            this.lastNameLabel.TabIndex = 9;
            this.lastNameLabel.Text = "Last name";
            // 
            // lastNameTextBox
            // 
            this.lastNameTextBox.Location = new System.Drawing.Point(280, 0);
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.lastNameTextBox.Size = new System.Drawing.Size(110, 20);
            this.lastNameTextBox.TabIndex = 10;
            // 
            // sexLabel
            // 
            this.sexLabel.AutoSize = true;
            this.sexLabel.BackColor = System.Drawing.Color.Transparent;
            this.sexLabel.Location = new System.Drawing.Point(0, 33);
            this.sexLabel.Name = "sexLabel";
            this.sexLabel.TabIndex = 11;
            this.sexLabel.Text = "Sex";
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.Items.AddRange(new object[] {
            "Male",
            "Female"});
            this.sexComboBox.Location = new System.Drawing.Point(80, 30);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(110, 21);
            this.sexComboBox.TabIndex = 12;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.BackColor = System.Drawing.Color.Transparent;
            this.heightLabel.Location = new System.Drawing.Point(200, 33);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.TabIndex = 13;
            this.heightLabel.Text = "Height";
            // 
            // heightUpDown
            // 
            this.heightUpDown.Location = new System.Drawing.Point(280, 30);
            this.heightUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.heightUpDown.Name = "heightUpDown";
            this.heightUpDown.Size = new System.Drawing.Size(110, 20);
            this.heightUpDown.TabIndex = 14;
            // 
            // weightLabel
            // 
            this.weightLabel.AutoSize = true;
            this.weightLabel.BackColor = System.Drawing.Color.Transparent;
            this.weightLabel.Location = new System.Drawing.Point(0, 63);
            this.weightLabel.Name = "weightLabel";
            this.weightLabel.TabIndex = 15;
            this.weightLabel.Text = "Weight";
            // 
            // weightUpDown
            // 
            this.weightUpDown.Location = new System.Drawing.Point(80, 60);
            this.weightUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.weightUpDown.Name = "weightUpDown";
            this.weightUpDown.Size = new System.Drawing.Size(110, 20);
            this.weightUpDown.TabIndex = 16;
            // 
            // waistLabel
            // 
            this.waistLabel.AutoSize = true;
            this.waistLabel.BackColor = System.Drawing.Color.Transparent;
            this.waistLabel.Location = new System.Drawing.Point(200, 63);
            this.waistLabel.Name = "waistLabel";
            this.waistLabel.TabIndex = 17;
            this.waistLabel.Text = "Waist";
            // 
            // waistUpDown
            // 
            this.waistUpDown.Location = new System.Drawing.Point(280, 60);
            this.waistUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.waistUpDown.Name = "waistUpDown";
            this.waistUpDown.Size = new System.Drawing.Size(110, 20);
            this.waistUpDown.TabIndex = 18;
            // 
            // hipsLabel
            // 
            this.hipsLabel.AutoSize = true;
            this.hipsLabel.BackColor = System.Drawing.Color.Transparent;
            this.hipsLabel.Location = new System.Drawing.Point(0, 93);
            this.hipsLabel.Name = "hipsLabel";
            this.hipsLabel.TabIndex = 19;
            this.hipsLabel.Text = "Hips";
            // 
            // hipsUpDown
            // 
            this.hipsUpDown.Location = new System.Drawing.Point(80, 90);
            this.hipsUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.hipsUpDown.Name = "hipsUpDown";
            this.hipsUpDown.Size = new System.Drawing.Size(110, 20);
            this.hipsUpDown.TabIndex = 20;
            // 
            // chestLabel
            // 
            this.chestLabel.AutoSize = true;
            this.chestLabel.BackColor = System.Drawing.Color.Transparent;
            this.chestLabel.Location = new System.Drawing.Point(200, 93);
            this.chestLabel.Name = "chestLabel";
            this.chestLabel.TabIndex = 21;
            this.chestLabel.Text = "Chest";
            // 
            // chestUpDown
            // 
            this.chestUpDown.Location = new System.Drawing.Point(280, 90);
            this.chestUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.chestUpDown.Name = "chestUpDown";
            this.chestUpDown.Size = new System.Drawing.Size(110, 20);
            this.chestUpDown.TabIndex = 22;
            // 
            // createButton
            // 
            this.createButton.Location = new System.Drawing.Point(280, 120);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(110, 25);
            this.createButton.TabIndex = 23;
            this.createButton.Text = "Create character";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // playButton
            // 
            this.playButton.Location = new System.Drawing.Point(140, 200);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(100, 30);
            this.playButton.TabIndex = 24;
            this.playButton.Text = "Play";
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Visible = false;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(250, 200);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(110, 30);
            this.deleteButton.TabIndex = 25;
            this.deleteButton.Text = "Delete character";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Visible = false;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Location = new System.Drawing.Point(40, 355);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(400, 20);
            this.statusLabel.TabIndex = 26;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(40, 380);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 20);
            this.progressBar.TabIndex = 27;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Colony2Launcher.Properties.Resources.c2background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(480, 420);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.userTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.loginButton);
            this.Controls.Add(this.characterPanel);
            this.Controls.Add(this.playButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Colony2 Launcher";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.characterPanel.ResumeLayout(false);
            this.characterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waistUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hipsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chestUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button loginButton;
        private System.Windows.Forms.Panel characterPanel;
        private System.Windows.Forms.Label firstNameLabel;
        private System.Windows.Forms.TextBox firstNameTextBox;
        private System.Windows.Forms.Label lastNameLabel;
        private System.Windows.Forms.TextBox lastNameTextBox;
        private System.Windows.Forms.Label sexLabel;
        private System.Windows.Forms.ComboBox sexComboBox;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.NumericUpDown heightUpDown;
        private System.Windows.Forms.Label weightLabel;
        private System.Windows.Forms.NumericUpDown weightUpDown;
        private System.Windows.Forms.Label waistLabel;
        private System.Windows.Forms.NumericUpDown waistUpDown;
        private System.Windows.Forms.Label hipsLabel;
        private System.Windows.Forms.NumericUpDown hipsUpDown;
        private System.Windows.Forms.Label chestLabel;
        private System.Windows.Forms.NumericUpDown chestUpDown;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.Button playButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
