/*
 * Drives the launcher window through its named controls: each test writes C2Config.xml aimed at a
 * local login server, opens Form1, fills text boxes, clicks buttons and reads the status label and
 * visibility. Token tests call SynchronousSocketClient directly against the same server. Patch
 * tests either serve a one-entry zip from an HttpListener or point at an unreachable port, then
 * pump the message loop until login is enabled again. The config must be written before the form
 * or client is created.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Colony2Launcher;
using Xunit;

namespace Colony2Launcher.Tests
{
    // Each test starts the login server stand-in on a free loopback port and points C2Config.xml at it.
    public class JobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs once per test; alice with
        /// password secret is the only account.
        /// </summary>
        private readonly int loginPort = new Stubs.LoginServer(new[] { "alice:secret" }).Start(0);

        /// <summary>
        /// Patch settings default to an empty address and port 0, which the login and token tests
        /// use.
        /// </summary>
        private void WriteConfig(string patchServerIP = "", int patchServerPort = 0)
        {
            Configuration.Serialize("C2Config.xml", new Configuration { LoginServerIP = "127.0.0.1", LoginServerPort = loginPort, PatchServerIP = patchServerIP, PatchServerPort = patchServerPort, GameServerIP = "127.0.0.1" });
        }

        /// <summary>
        /// Show is needed because a control's Visible reads false while its form is hidden.
        /// </summary>
        private Form1 Launch(string patchServerIP = "", int patchServerPort = 0)
        {
            WriteConfig(patchServerIP, patchServerPort);
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested containers too and takes the first match, so an unknown name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string LogIn(Form form, string user, string password)
        {
            Find<TextBox>(form, "userTextBox").Text = user;
            Find<TextBox>(form, "passwordTextBox").Text = password;
            // The label is read right after PerformClick, so the test relies on the click handler
            // having set it by then.
            Find<Button>(form, "loginButton").PerformClick();
            return Find<Label>(form, "statusLabel").Text;
        }

        [Fact]
        public void LogInTellsAnUnknownUserAndAWrongPasswordThenShowsTheCharacterFields()
        {
            using (Form1 form = Launch())
            {
                Assert.Equal("Unknown user", LogIn(form, "bob", "secret"));
                // This password differs from the right one only in case, so the check must be case
                // sensitive.
                Assert.Equal("Wrong password", LogIn(form, "alice", "Secret"));
                Assert.False(Find<Panel>(form, "characterPanel").Visible);

                Assert.Equal("Logged in as alice", LogIn(form, "alice", "secret"));
                Assert.True(Find<Panel>(form, "characterPanel").Visible);
                Assert.False(Find<Button>(form, "playButton").Visible);
            }
        }

        [Fact]
        public void CharacterIsRefusedWithoutANameThenCreatedAndDeleted()
        {
            using (Form1 form = Launch())
            {
                LogIn(form, "alice", "secret");
                Button create = Find<Button>(form, "createButton");
                create.PerformClick();
                Assert.Equal("The server refused the character", Find<Label>(form, "statusLabel").Text);

                Find<TextBox>(form, "firstNameTextBox").Text = "Ada";
                Find<TextBox>(form, "lastNameTextBox").Text = "Lovelace";
                create.PerformClick();
                Assert.Equal("Character created", Find<Label>(form, "statusLabel").Text);
                // Creating a character swaps the character panel for the play button, and deleting
                // it swaps them back.
                Assert.False(Find<Panel>(form, "characterPanel").Visible);
                Assert.True(Find<Button>(form, "playButton").Visible);

                Find<Button>(form, "deleteButton").PerformClick();
                Assert.Equal("Character deleted", Find<Label>(form, "statusLabel").Text);
                Assert.True(Find<Panel>(form, "characterPanel").Visible);

                // with the login server out of reach the delete is refused
                create.PerformClick();
                // The file is rewritten while the form stays open, so the expected refusal relies
                // on the delete reading the config again at click time.
                Configuration.Serialize("C2Config.xml", new Configuration { LoginServerIP = "127.0.0.1", LoginServerPort = 1 });
                Find<Button>(form, "deleteButton").PerformClick();
                Assert.Equal("The server refused to delete the character", Find<Label>(form, "statusLabel").Text);
            }
        }

        [Fact]
        public void PlayTokenIsMadeFoundDeletedAndAStaleOneReplaced()
        {
            WriteConfig();
            SynchronousSocketClient client = new SynchronousSocketClient();
            int playerId = client.getPlayerID("alice");
            // A player starts with no token; makeToken stores one, and delToken reports true and
            // removes it.
            Assert.False(client.tokenExists(playerId));

            string stale = client.makeToken(playerId);
            Assert.True(client.tokenExists(playerId));
            Assert.True(client.delToken(playerId));
            Assert.False(client.tokenExists(playerId));

            string token = client.makeToken(playerId);
            // A new token is 32 characters long and differs from the deleted one.
            Assert.Equal(32, token.Length);
            Assert.NotEqual(stale, token);
        }

        private static Form1 WaitForPatch(Form1 form)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps the message loop so the patch work can finish; login is expected to stay
            // disabled until then, and after 20 seconds the form is returned as it is.
            while (!Find<Button>(form, "loginButton").Enabled && watch.Elapsed.TotalSeconds < 20)
                Application.DoEvents();
            return form;
        }

        [Fact]
        public void PatchDownloadsAndExtractsIntoTheWorkingFolderWithProgress()
        {
            // Binding port 0 reveals a free port, which is then released for the HttpListener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // Answers only the first request; disposing the archive finishes the zip and closes
            // the response body.
            server.GetContextAsync().ContinueWith(request =>
            {
                using (ZipArchive archive = new ZipArchive(request.Result.Response.OutputStream, ZipArchiveMode.Create))
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("patched.txt").Open()))
                    writer.Write("patched");
            });

            using (Form1 form = WaitForPatch(Launch("127.0.0.1", port)))
            {
                Assert.Equal("patched", File.ReadAllText("patched.txt"));
                // With one entry the progress bar ends at 1 and the status shows that entry's
                // name.
                Assert.Equal(1, Find<ProgressBar>(form, "progressBar").Value);
                Assert.Equal("patched.txt", Find<Label>(form, "statusLabel").Text);
            }
            server.Stop();
            File.Delete("patched.txt");
        }

        [Fact]
        public void PatchServerOutOfReachIsToldAndLoginGoesOn()
        {
            using (Form1 form = WaitForPatch(Launch("127.0.0.1", 1)))
            {
                // Nothing listens on port 1, so the patch step reports that and login still works.
                Assert.Equal("Patch server not available", Find<Label>(form, "statusLabel").Text);
                Assert.Equal("Logged in as alice", LogIn(form, "alice", "secret"));
            }
        }
    }
}
