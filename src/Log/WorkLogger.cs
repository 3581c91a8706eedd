using System;
using System.Linq;
using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.Log
{
    public enum WorkLogModule
    {
        Application,
        Settings,
        PatchNotesDialog,
        StartUpDialog
    }

    public enum WorkLogMethod
    {
        Save,
        Properties
    }

    /// <summary>
    /// Writes the work log (who did what) to the WorkLogs table.
    /// </summary>
    public class WorkLogger
    {
        // Entries older than this are removed at start-up.
        private const int KeepDays = 365;

        public static WorkLogger Instance { get; } = new WorkLogger();

        /// <summary>
        /// Saves a work-log entry of the current user; <paramref name="aIsServiceAction"/> marks one done by the support.
        /// </summary>
        public void Log(CurrentUserEnvironment aEnvironment, Entities aEntities, WorkLogModule aModule, WorkLogMethod aMethod, string aText,
            string aDetails = null, bool aIsServiceAction = false)
        {
            aEntities.WorkLogs.Add(new WorkLog
            {
                UserID = aEnvironment.CurrentUser.UserID,
                CreationDate = DateTime.Now,
                Module = aModule,
                Method = aMethod,
                Text = aText,
                Details = aDetails,
                IsServiceAction = aIsServiceAction
            });
            aEntities.SaveChanges();
        }

        public void CleanUpOldEntries(Entities aEntities)
        {
            DateTime lOldest = DateTime.Now.AddDays(-KeepDays);
            aEntities.WorkLogs.RemoveRange(aEntities.WorkLogs.Where(w => w.CreationDate < lOldest));
            aEntities.SaveChanges();
        }
    }
}
