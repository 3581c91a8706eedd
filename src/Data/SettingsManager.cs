using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// Cached settings rows and the current user's settings.
    /// </summary>
    public static class SettingsManager
    {
        private static List<Setting> _settings;

        private static readonly DataContractJsonSerializer _userSettingsSerializer = new DataContractJsonSerializer(typeof(Dictionary<string, string>),
            new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true });

        /// <summary>
        /// All settings rows, read once.
        /// </summary>
        public static List<Setting> Settings
        {
            get
            {
                if (_settings == null)
                {
                    using (var lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        _settings = lEntities.Settings.AsNoTracking().ToList();
                    }
                }
                return _settings;
            }
        }

        public static string GetSettingsValueAsString(string aCategory, string aGroup, string aName, string aDefaultValue = "")
        {
            var lSetting = Settings.FirstOrDefault(s => s.SettingCategory == aCategory && s.SettingGroup == aGroup && s.SettingName == aName);
            return lSetting != null ? lSetting.Value : aDefaultValue;
        }

        public static bool GetSettingsValueAsBool(string aCategory, string aGroup, string aName, bool aDefaultValue)
        {
            return bool.TryParse(GetSettingsValueAsString(aCategory, aGroup, aName, null), out bool lValue) ? lValue : aDefaultValue;
        }

        /// <summary>
        /// Saves the setting: a new row, or the value of the row with its category, group and name.
        /// </summary>
        public static void AddOrUpdateSetting(Setting aSetting, Entities aEntities)
        {
            var lStored = aEntities.Settings.FirstOrDefault(s => s.SettingCategory == aSetting.SettingCategory && s.SettingGroup == aSetting.SettingGroup && s.SettingName == aSetting.SettingName);
            if (lStored == null)
            {
                aEntities.Settings.Add(aSetting);
                lStored = aSetting;
            }
            else
            {
                lStored.Value = aSetting.Value;
                lStored.LastModifiedDate = DateTime.Now;
            }
            aEntities.SaveChanges();
            SetCachedSetting(lStored);
        }

        /// <summary>
        /// True when the stored user settings had to be corrected (none or unreadable become empty ones).
        /// </summary>
        public static bool CheckUserSettingsOnStartUp(Dictionary<string, string> aUserSettings, out Dictionary<string, string> aCheckedUserSettings)
        {
            aCheckedUserSettings = aUserSettings ?? new Dictionary<string, string>();
            return aUserSettings == null;
        }

        /// <summary>
        /// The user's settings as setting rows of category "User" and the user's name as group.
        /// </summary>
        public static IEnumerable<Setting> GetCurrentUserSettings(CurrentUserEnvironment aEnvironment, Dictionary<string, string> aUserSettings)
        {
            return (aUserSettings ?? new Dictionary<string, string>()).Select(s => new Setting
            {
                SettingCategory = "User",
                SettingGroup = aEnvironment.CurrentUser.UserName,
                SettingName = s.Key,
                Value = s.Value
            });
        }

        /// <summary>
        /// Puts the user settings into the cache, so they are read like all other settings.
        /// </summary>
        public static void LoadStartUpSettings(List<Setting> aUserSettings)
        {
            foreach (var lSetting in aUserSettings)
            {
                SetCachedSetting(lSetting);
            }
        }

        /// <summary>
        /// The localised language dictionary, for log messages written after the login.
        /// </summary>
        public static string[] LocalisedLanguageDictionary { get; private set; }

        public static void LoadLocalisedLanguageDictionary(string[] aDictionary)
        {
            LocalisedLanguageDictionary = aDictionary;
        }

        /// <summary>
        /// User settings from User.Settings: JSON, or JSON compressed by StringTools.CompressString
        /// (GZip, Base64). Null when there are none or they cannot be read.
        /// </summary>
        internal static Dictionary<string, string> ReadUserSettings(string aText)
        {
            if (string.IsNullOrWhiteSpace(aText))
            {
                return null;
            }

            try
            {
                byte[] lJson = aText.StartsWith("{") ? Encoding.UTF8.GetBytes(aText) : Decompress(Convert.FromBase64String(aText));
                using (var lStream = new MemoryStream(lJson))
                {
                    return (Dictionary<string, string>)_userSettingsSerializer.ReadObject(lStream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// User settings as compressed JSON for User.Settings.
        /// </summary>
        internal static string WriteUserSettings(Dictionary<string, string> aUserSettings)
        {
            using (var lStream = new MemoryStream())
            {
                _userSettingsSerializer.WriteObject(lStream, aUserSettings);
                return StringTools.CompressString(Encoding.UTF8.GetString(lStream.ToArray()));
            }
        }

        private static byte[] Decompress(byte[] aBytes)
        {
            using (var lOutput = new MemoryStream())
            {
                using (var lZip = new GZipStream(new MemoryStream(aBytes), CompressionMode.Decompress))
                {
                    lZip.CopyTo(lOutput);
                }
                return lOutput.ToArray();
            }
        }

        private static void SetCachedSetting(Setting aSetting)
        {
            Settings.RemoveAll(s => s.SettingCategory == aSetting.SettingCategory && s.SettingGroup == aSetting.SettingGroup && s.SettingName == aSetting.SettingName);
            Settings.Add(aSetting);
        }
    }
}
