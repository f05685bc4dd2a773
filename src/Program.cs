/*
 * Opens the launcher's main window only if no other process holds the same named system-wide
 * mutex; a second launch shows a message and exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Colony2Launcher
{
    static class Program
    {
        private static string appGuid = "c0a76b5a-12ab-45c5-b9d9-d693faa6e7b9";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
                // The Global\ prefix shares the mutex name across all sessions on the machine.
                using (var mutex = new Mutex(false, @"Global\" + appGuid))
                {
                    // A zero timeout checks without waiting; false means another instance owns the
                    // mutex.
                    if (!mutex.WaitOne(0, false))
                    {
                        MessageBox.Show("The Colony2 launcher is already running");
                        return;
                    }
                    GC.Collect();
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Form1()); // renders the first form on the computer screen
                }
        }
    }
}
