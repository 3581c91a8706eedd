using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// Data fixes run at start-up.
    /// </summary>
    public static class XControllerFixes
    {
        // Keys recorded once the start-up fixes up to version 4 have run.
        private static readonly string[] _milestoneKeys = { "milestone_1", "milestone_2" };

        /// <summary>
        /// Applies the global fixes; this part's only one records the version-specific milestones.
        /// </summary>
        public static bool ApplyGlobalFixesAndUpdates(Entities aEntities, bool lAction, out List<ErrorCodes> errorCodes, bool allowNewestDbFixes, bool allowFixesVersionSpecific)
        {
            errorCodes = new List<ErrorCodes>();
            if (allowFixesVersionSpecific)
            {
                foreach (var lKey in _milestoneKeys.Where(k => !aEntities.TableUpgrades.Any(t => t.TableUpgradeKey == k)).ToList())
                {
                    aEntities.TableUpgrades.Add(new TableUpgrade { TableUpgradeKey = lKey, CreationDate = DateTime.Now });
                    if (lAction)
                    {
                        ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "XControllerFixes", "Recorded " + lKey, null);
                    }
                }
                aEntities.SaveChanges();
            }
            return true;
        }

        /// <summary>
        /// The schema has no computed columns, so there is nothing to reset.
        /// </summary>
        public static void CheckAndFixSQLServerCompatibility(Entities aEntities)
        {
        }

        /// <summary>
        /// Drops user settings still stored as XML and compresses those stored as plain JSON.
        /// </summary>
        public static void CompressAllUserSettings()
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                // Filtered in memory: the SQLite provider has no translation for StartsWith.
                foreach (var lUser in lEntities.Users.Where(u => u.Settings != null).ToList().Where(u => u.Settings.StartsWith("<") || u.Settings.StartsWith("{")))
                {
                    lUser.Settings = lUser.Settings.StartsWith("<") ? null : StringTools.CompressString(lUser.Settings);
                }
                lEntities.SaveChanges();
            }
        }
    }

    public static class XControllerSave
    {
        /// <summary>
        /// Stores a measurement point of the user (e.g. when the program was opened).
        /// </summary>
        public static void SaveMeasurementPoint(CurrentUserEnvironment aEnvironment, MeasurementPointType aType, DateTime? aStart, DateTime? aEnd,
            MeasurementPointSubType aSubType, int? aSubTypeCustomID)
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                lEntities.MeasurementPoints.Add(new MeasurementPoint
                {
                    UserID = aEnvironment.CurrentUser.UserID,
                    MeasurementPointType = aType,
                    MeasurementPointSubType = aSubType,
                    SubTypeCustomID = aSubTypeCustomID,
                    StartDate = aStart,
                    EndDate = aEnd
                });
                lEntities.SaveChanges();
            }
        }
    }

    public static class XControllerDelete
    {
        /// <summary>
        /// Marks the entities deleted in the context; saved here only with <paramref name="aSaveChanges"/>.
        /// </summary>
        public static void DeleteEntities<T>(CurrentUserEnvironment aEnvironment, IEnumerable<T> aEntitiesToDelete, Entities aEntities, bool aLogDeletion, bool aSaveChanges)
            where T : class
        {
            var lToDelete = aEntitiesToDelete.ToList();
            aEntities.Set<T>().RemoveRange(lToDelete);
            if (aLogDeletion)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "XControllerDelete", $"User {aEnvironment.CurrentUser.UserID} deletes {lToDelete.Count} {typeof(T).Name}", null);
            }
            if (aSaveChanges)
            {
                aEntities.SaveChanges();
            }
        }
    }

    public static class XControllerDataLoad
    {
        /// <summary>
        /// Reads the MIG settings (category "MIG", group "General"); the user is a MIG user once
        /// StartDateOfMIG is reached.
        /// </summary>
        public static bool LoadMigSettings(CurrentUserEnvironment aEnvironment, Entities aEntities, out string aTSxOnline, out string aTSxOffline, out string aTSxOffline_LW,
            out int aTimeout, out int aReminderDelay, out bool aAppCloseOnInactive, out DateTime? aStartDateOfMIG, out string aDefaultSubject)
        {
            var lValues = aEntities.Settings.Where(s => s.SettingCategory == "MIG" && s.SettingGroup == "General").ToList()
                .GroupBy(s => s.SettingName).ToDictionary(g => g.Key, g => g.First().Value ?? "");
            string Get(string aName) => lValues.TryGetValue(aName, out var lValue) ? lValue : "";

            aTSxOnline = Get("TSxOnline");
            aTSxOffline = Get("TSxOffline");
            aTSxOffline_LW = Get("TSxOffline_LW");
            int.TryParse(Get("Timeout"), out aTimeout);
            int.TryParse(Get("Reminder_delay"), out aReminderDelay);
            bool.TryParse(Get("AppCloseOnInactive"), out aAppCloseOnInactive);
            aStartDateOfMIG = DateTime.TryParse(Get("StartDateOfMIG"), out DateTime lStart) ? lStart : (DateTime?)null;
            aDefaultSubject = Get("DefaultSubject");

            return aStartDateOfMIG.HasValue && aStartDateOfMIG.Value <= DateTime.Now;
        }
    }

    public static class XControllerErrorHandling
    {
        /// <summary>
        /// Buttons and message for a template migration that did not succeed.
        /// </summary>
        public static void CheckForTemplateMigrationStatus(Status_TemplateMigration aStatus, ref MessageBoxButtons aButtons, ref string aMessage)
        {
            aButtons = MessageBoxButtons.OK;
            aMessage = ProLocalization.resManError.GetString("ErrorMigratingGartetix7Templates") + " (" + aStatus + ")";
        }
    }
}
