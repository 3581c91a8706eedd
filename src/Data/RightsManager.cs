using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// The logged-in user and what this start may do.
    /// </summary>
    public class CurrentUserEnvironment
    {
        // UserID 0: no one is logged in yet.
        public User CurrentUser { get; set; } = new User();
        public bool OfflineModeAvailable { get; set; }
        public ImageQualitySetting ImageQuality { get; set; }
        public bool IsCollabMode { get; set; }
        public bool IsHostingUser => RightsManager.IsHostingUser;
        public bool UseDirectXDrawing { get; set; }
    }

    public static class RightsManager
    {
        private static Dictionary<string, string> _currentUserSettings;

        public static CurrentUserEnvironment UserEnvironment { get; } = new CurrentUserEnvironment();

        public static GartetixApplicationFamily CurrentApplicationFamily { get; set; }
        public static DatabaseType DatabaseType { get; set; }
        public static bool IsInOfflineMode { get; set; }

        /// <summary>
        /// Offline mode is checked out when the ini file names a mobile database folder
        /// ([Pfad] ProjektspfadMobil) that holds the database file; known before the database is opened.
        /// </summary>
        public static bool OfflineModeCheckedOut
        {
            get
            {
                string lMobilePath = IniTools.INIRead("Pfad", "ProjektspfadMobil", "", IniTools.IniFilePath);
                return lMobilePath != "" && File.Exists(Path.Combine(IniTools.IniPath, lMobilePath, DatabaseTools.SdfFileName));
            }
        }

        public static bool IsLocalDatabase { get; set; }
        public static string VersionAtStartup { get; set; }
        public static bool Application_MilestoneOne { get; set; }
        public static bool Application_MilestoneTwo { get; set; }
        public static bool Application_MilestoneThree { get; set; }
        public static bool Application_MilestoneFour { get; set; }
        public static bool AppIsLocallyInstalled { get; set; }
        public static bool AutomaticallyOpenCreatedFile { get; set; }
        public static bool AlwaysSaveAttachmentsToDatabase { get; set; }
        public static bool IsHostingUser { get; set; }
        public static bool IsMIGUser { get; set; }
        public static bool IsHostingUserWithOutlook { get; set; }
        public static bool EnableWebUpload { get; set; }
        public static PrintStoreSetting PrintStoreSetting { get; set; }
        public static string CustomAppTitleSuffix { get; set; }
        public static Color? CustomAppBorderColor { get; set; }
        public static bool IsLiteVersion { get; set; }
        public static bool IsWebRemoteUser { get; set; }
        public static string WebRemoteDownloadPath { get; set; }
        public static string WebRemoteUploadPath { get; set; }

        /// <summary>
        /// The current user's settings (name and value), read from User.Settings; null when there are none.
        /// </summary>
        public static Dictionary<string, string> CurrentUserSettings
        {
            get
            {
                if (_currentUserSettings == null)
                {
                    _currentUserSettings = SettingsManager.ReadUserSettings(UserEnvironment.CurrentUser.Settings);
                }
                return _currentUserSettings;
            }
        }

        public static void ClearUserSettings()
        {
            _currentUserSettings = null;
        }

        public static void CheckForOfflineMode(Entities aEntities)
        {
            UserEnvironment.OfflineModeAvailable = OfflineModeCheckedOut;
        }

        /// <summary>
        /// Reads the current user again from the database, so its active state is current.
        /// </summary>
        public static void LoadCurrentUserRights(CurrentUserEnvironment aEnvironment, bool lAction)
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                var lUser = lEntities.Users.Find(aEnvironment.CurrentUser.UserID);
                if (lUser != null)
                {
                    aEnvironment.CurrentUser = lUser;
                }
            }

            if (lAction)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "RightsManager", $"Rights loaded for user {aEnvironment.CurrentUser.UserName}", null);
            }
        }

        /// <summary>
        /// An active user holds a right on an existing project when the licence grants the licensed
        /// function. This part keeps no finer rights, so the right asked for, the old project and the
        /// objects passed along do not change the answer.
        /// </summary>
        public static bool GetCurrentUserRight(CurrentUserEnvironment aEnvironment, int aEntityID, EntityForRights aEntityType, UserProjectRight aRight,
            int aOldProjectID, object aEntity, LicenceRights aLicenceRight, bool aIsAdminRight, bool aCheckEntityExists, object aTag)
        {
            if (!aEnvironment.CurrentUser.IsActive || LicenceRightManager.Instance.GetFunctionMode(aLicenceRight) != FunctionMode.On)
            {
                return false;
            }

            if (aCheckEntityExists && aEntityType == EntityForRights.Project)
            {
                using (var lEntities = CurrentState.GetDefaultEntities(false))
                {
                    return lEntities.Projects.Any(p => p.ProjectID == aEntityID);
                }
            }
            return true;
        }
    }
}
