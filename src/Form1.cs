/*
 * Drives the launcher window. On load it probes the login server through the shared
 * SynchronousSocketClient. When C2Config.xml names a patch server, it downloads and unpacks
 * patch.zip while the progress bar follows. Login asks the server whether the user exists, fetches
 * the salt and sends a salted SHA-256 hash, then keeps the returned player id in playerId for
 * every later request. ShowCharacter switches between the creation panel and the Play and Delete
 * buttons. Play asks for a fresh token and starts Colony2.exe with it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Colony2Launcher
{
    public partial class Form1 : Form
    {
        private SynchronousSocketClient client = new SynchronousSocketClient();
        /// <summary>
        /// Zero until a login succeeds; the character, play and delete controls that read it stay
        /// hidden until ShowCharacter runs after login.
        /// </summary>
        private int playerId;

        public Form1()
        {
            InitializeComponent();
            // Preselects the first entry so createCharacter is never sent -1, which a DropDownList
            // reports when nothing is chosen.
            sexComboBox.SelectedIndex = 0;
        }

        private async void Form1_Load(object sender, EventArgs e)
        {
            Socket socket = client.JavaServerConnection();
            if (socket == null)
            {
                // a missing C2Config.xml has been reported by the client already
                if (File.Exists(Path.Combine(Environment.CurrentDirectory, "C2Config.xml")))
                    MessageBox.Show("Server not available.  Contact support@launcher.example.");
                Close();
                return;
            }
            // The connection only proves the server answers; each later request goes through the
            // client's own calls.
            socket.Close();

            Configuration Config = Configuration.Deserialize("C2Config.xml");
            if (Config.PatchServerIP != "")
            {
                // Login stays unavailable until the download and extraction have finished or
                // failed with a WebException.
                loginButton.Enabled = false;
                try
                {
                    // A Progress created here posts its reports back to the UI thread, so
                    // ShowProgress may touch controls while extraction runs on a worker thread.
                    await Patch(Config, new Progress<ZipProgress>(ShowProgress));
                }
                catch (WebException)
                {
                    statusLabel.Text = "Patch server not available";
                }
                loginButton.Enabled = true;
            }
        }

        /*
        * Downloads patch.zip from the patch server and extracts it into the working folder, off the UI thread
        */
        private Task Patch(Configuration Config, IProgress<ZipProgress> progress)
        {
            // Read on the UI thread before Task.Run, so the worker extracts into the folder that
            // was current when patching began.
            string folder = Environment.CurrentDirectory;
            return Task.Run(() =>
            {
                // GetTempFileName creates an empty file; the finally removes it whether the
                // download or extraction throws or not.
                string file = Path.GetTempFileName();
                try
                {
                    using (WebClient web = new WebClient())
                        web.DownloadFile("http://" + Config.PatchServerIP + ":" + Config.PatchServerPort + "/patch.zip", file);
                    using (ZipArchive archive = new ZipArchive(File.OpenRead(file)))
                        archive.ExtractToDirectory(folder, progress, true);
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        private void ShowProgress(ZipProgress progress)
        {
            // Maximum is set before Value because a Value above Maximum throws.
            progressBar.Maximum = progress.Total;
            progressBar.Value = progress.Processed;
            statusLabel.Text = progress.CurrentItem;
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            string user = userTextBox.Text;
            if (!client.userExists(user))
            {
                statusLabel.Text = "Unknown user";
                return;
            }
            string salt = client.getSalt(user);
            // The hash covers the password followed by the salt, e.g. password "pw" with salt "a1"
            // hashes "pwa1".
            if (!client.Login(user, Hash(passwordTextBox.Text + salt)))
            {
                statusLabel.Text = "Wrong password";
                return;
            }
            playerId = client.getPlayerID(user);
            statusLabel.Text = "Logged in as " + user;
            ShowCharacter();
        }

        /*
        * Lowercase hex SHA-256 of the UTF-8 bytes of the salted password, as the server stores it
        */
        private static string Hash(string saltedPassword)
        {
            // BitConverter gives "AB-0F-..."; dropping the dashes and lowering the case yields 64
            // hex digits.
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(saltedPassword))).Replace("-", "").ToLowerInvariant();
        }

        private void ShowCharacter()
        {
            bool exists = client.characterExists(playerId);
            characterPanel.Visible = !exists;
            playButton.Visible = exists;
            deleteButton.Visible = exists;
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex sends 0 for Male and 1 for Female; the up-downs run from 0 to 300 with
            // no decimals, so the int casts lose nothing.
            bool created = client.createCharacter(playerId, firstNameTextBox.Text, lastNameTextBox.Text, sexComboBox.SelectedIndex,
                (int)heightUpDown.Value, (int)weightUpDown.Value, (int)waistUpDown.Value, (int)hipsUpDown.Value, (int)chestUpDown.Value);
            statusLabel.Text = created ? "Character created" : "The server refused the character";
            ShowCharacter();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            statusLabel.Text = client.deleteCharacter(playerId) ? "Character deleted" : "The server refused to delete the character";
            ShowCharacter();
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            // Any earlier token is deleted before a new one is requested.
            if (client.tokenExists(playerId))
                client.delToken(playerId);
            string token = client.makeToken(playerId);
            string gameServerIP = Configuration.Deserialize("C2Config.xml").GameServerIP;
            // Arguments are server address, player id and token separated by spaces, e.g. "host 7
            // ab12".
            Process.Start(Path.Combine(Environment.CurrentDirectory, "Colony2.exe"), gameServerIP + " " + playerId + " " + token);
            Close();
        }
    }
}
