/*
 * Entry point that sets up Windows Forms rendering, creates the launcher for the GartetixX family
 * and runs its Init inside a using block, so the launcher is disposed once Init returns.
 */
using System;
using System.Windows.Forms;
using Gartetix.GartetixX.Constants;

namespace Gartetix.GartetixX.StartUp
{
    internal static class Program
    {
        /// <summary>
        /// Starts the launcher; the command line carries the ini folder.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var lLauncher = new Launcher(GartetixApplicationFamily.GartetixX))
            {
                // The handler is attached before Init so that a Done state raised during Init
                // closes the launcher.
                lLauncher.LaunchStateUpdated += (aSender, aArgs) =>
                {
                    if (aArgs.Status == LaunchState.Done)
                    {
                        lLauncher.CloseLauncher();
                    }
                };
                lLauncher.Init();
            }
        }
    }
}
