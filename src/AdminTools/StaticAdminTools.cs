/*
 * Finds the TeamViewerQS.exe support client, either in the program's base folder or, for the admin
 * tool's copy, in its TeamViewer sub folder. It starts the client and reports the outcome only
 * through the ref status, never by a return value or a thrown exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.AdminTools
{
    public static class StaticAdminTools
    {
        /// <summary>
        /// Starts the support TeamViewer (TeamViewerQS.exe) found beside the program, or with
        /// aAdminToolCopy the copy the admin tool keeps in the TeamViewer sub folder.
        /// </summary>
        public static void StartSupportTeamViewer(bool aAdminToolCopy, ref Status_StartSupportTeamViewer aStatus)
        {
            string lFolder = AppDomain.CurrentDomain.BaseDirectory;
            if (aAdminToolCopy)
            {
                lFolder = Path.Combine(lFolder, "TeamViewer");
            }

            string lFile = Path.Combine(lFolder, "TeamViewerQS.exe");
            // A missing file is reported as TeamViewerNotFound before any start is tried, so
            // ProcessError only stands for a failed start or version read.
            if (!File.Exists(lFile))
            {
                aStatus = Status_StartSupportTeamViewer.TeamViewerNotFound;
                return;
            }

            try
            {
                Process.Start(new ProcessStartInfo(lFile) { UseShellExecute = false });
                // The version is read from the file after the start; file major part 15 gives
                // TeamViewer15FoundAndStarted, any other, e.g. 14 or 16, gives
                // TeamViewerFoundAndStarted.
                aStatus = FileVersionInfo.GetVersionInfo(lFile).FileMajorPart == 15
                    ? Status_StartSupportTeamViewer.TeamViewer15FoundAndStarted
                    : Status_StartSupportTeamViewer.TeamViewerFoundAndStarted;
            }
            catch (Exception)
            {
                // If the version read throws after a successful start, the status is still
                // ProcessError although the process runs.
                aStatus = Status_StartSupportTeamViewer.ProcessError;
            }
        }
    }
}
