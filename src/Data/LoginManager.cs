/*
 * Logs a user in against the Users table of the default database, either by name and password or
 * by the Windows user name without a password. On success both ways set CurrentUser of the given
 * environment, and both report failures through the ref status. The password login also stores the
 * user name as the remembered login of this machine. SaveUserSettings writes the current user's
 * settings string into that user's row and then calls RightsManager.ClearUserSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// Logs a user in and keeps the user's settings.
    /// </summary>
    public static class LoginManager
    {
        /// <summary>
        /// The logged-in user's settings, loaded at start.
        /// </summary>
        public static List<Setting> UserSettings { get; } = new List<Setting>();

        /// <summary>
        /// Logs in the user with name and password (a support login only system users, any other
        /// login only the others); on failure the status says why.
        /// </summary>
        public static bool Login_GartetixUserWithAuth(CurrentUserEnvironment aEnvironment, string aUserName, string aPassword, GartetixApplicationFamily aApplicationFamily,
            bool aSupportLogin, ref Status_Login aStatus)
        {
            // A blank or whitespace name stops here with NoUserEnterd before the database is
            // opened; a blank password is judged only after the user is found.
            if (string.IsNullOrWhiteSpace(aUserName))
            {
                aStatus = Status_Login.NoUserEnterd;
                return false;
            }

            try
            {
                // The context lives for this call only and is disposed at the end of the block;
                // the remembered-login setting is written through this same context.
                using (var lEntities = CurrentState.GetDefaultEntities(false))
                {
                    // Groups never match, and aSupportLogin picks the set of users: true finds
                    // only system users, false only non-system users, so a support account cannot
                    // use the normal login and the reverse.
                    var lUser = lEntities.Users.FirstOrDefault(u => u.UserName == aUserName && !u.IsGroup && u.IsSystemUser == aSupportLogin);
                    if (lUser == null)
                    {
                        aStatus = Status_Login.UserNotFound;
                        return false;
                    }
                    // An inactive user is refused before the password is compared, so a locked
                    // account with a wrong password still reports UserNameOrMachineLockedOut.
                    if (!lUser.IsActive)
                    {
                        aStatus = Status_Login.UserNameOrMachineLockedOut;
                        return false;
                    }
                    // Null and empty count as equal on both sides. With stored "abc", the entry ""
                    // gives NoPasswordEnterd and "abd" gives PasswordInvalid; a user with no
                    // stored password logs in with an empty entry.
                    if ((lUser.Password ?? "") != (aPassword ?? ""))
                    {
                        aStatus = string.IsNullOrEmpty(aPassword) ? Status_Login.NoPasswordEnterd : Status_Login.PasswordInvalid;
                        return false;
                    }

                    // The user is set before the setting is written, so an exception while writing
                    // the setting still returns false with UnSpecifiedError even though
                    // CurrentUser is already set.
                    aEnvironment.CurrentUser = lUser;

                    // Remembered for the next login on this machine.
                    SettingsManager.AddOrUpdateSetting(new Setting
                    {
                        SettingCategory = "Login",
                        SettingGroup = "RememberedLoginName",
                        SettingName = Environment.MachineName,
                        Value = lUser.UserName,
                        CreationDate = DateTime.Now,
                        LastModifiedDate = DateTime.Now
                    }, lEntities);
                }
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "LoginManager", $"User {aUserName} logged in to {aApplicationFamily}.", null);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "LoginManager", "Login failed.", ex);
                aStatus = Status_Login.UnSpecifiedError;
                return false;
            }
        }

        /// <summary>
        /// Logs in the user whose name is the Windows user name (<paramref name="aWindowsUserName"/>,
        /// or the one of this session when null).
        /// </summary>
        public static void LoginWindowsSingleSignOn(CurrentUserEnvironment aEnvironment, Entities aEntities, GartetixApplicationFamily aApplicationFamily,
            string aWindowsUserName, ref Status_Login aStatus)
        {
            try
            {
                // Only null falls back to the session's Windows user; an empty string does not
                // fall back and ends with WindowsUserNotFound.
                string lWindowsUserName = aWindowsUserName ?? Environment.UserName;
                if (string.IsNullOrWhiteSpace(lWindowsUserName))
                {
                    aStatus = Status_Login.WindowsUserNotFound;
                    return;
                }

                // Unlike the password login, system users are always excluded here and no password
                // is compared; the context belongs to the caller and is not disposed.
                var lUser = aEntities.Users.FirstOrDefault(u => u.UserName == lWindowsUserName && !u.IsGroup && !u.IsSystemUser);
                if (lUser == null)
                {
                    aStatus = Status_Login.UserNotFound;
                    return;
                }
                if (!lUser.IsActive)
                {
                    aStatus = Status_Login.UserNameOrMachineLockedOut;
                    return;
                }

                aEnvironment.CurrentUser = lUser;
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "LoginManager", $"Windows user {lWindowsUserName} logged in to {aApplicationFamily}.", null);
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "LoginManager", "Single sign-on failed.", ex);
                aStatus = Status_Login.UnSpecifiedError;
            }
        }

        /// <summary>
        /// Stores the settings as the current user's settings.
        /// </summary>
        public static void SaveUserSettings(Dictionary<string, string> aUserSettings)
        {
            // The user comes from RightsManager.UserEnvironment, not from a parameter, and its
            // Settings are replaced in memory before the row is looked up.
            var lCurrentUser = RightsManager.UserEnvironment.CurrentUser;
            lCurrentUser.Settings = SettingsManager.WriteUserSettings(aUserSettings);
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                // Find loads the row by its ID. When no row is found, only the in-memory settings
                // change and nothing is saved; ClearUserSettings below runs either way.
                var lUser = lEntities.Users.Find(lCurrentUser.UserID);
                if (lUser != null)
                {
                    lUser.Settings = lCurrentUser.Settings;
                    lEntities.SaveChanges();
                }
            }
            RightsManager.ClearUserSettings();
        }
    }
}
