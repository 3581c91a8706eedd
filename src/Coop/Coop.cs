using System;
using System.Collections.Generic;
using System.IO;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Coop
{
    /// <summary>
    /// Where this start's database and log lie, read from the ini file.
    /// </summary>
    public class Coop
    {
        public static Coop Instance { get; private set; }

        /// <summary>
        /// Log messages collected before logging is set up: (sender, message, exception).
        /// </summary>
        public static List<Tuple<string, string, Exception>> BulkLoggingMessages { get; set; } = new List<Tuple<string, string, Exception>>();

        // True once the database connection is set up.
        public bool Enabled { get; private set; }

        // A ServerType value; 6 is the local database file.
        public int GartetixXDatabaseType { get; private set; }

        // Folder of GartetixX.sdf.
        public string GartetixXDatabasePath { get; private set; }

        public string LoggingPath { get; private set; }

        // Project to start in; 0 for none.
        public int GartetixXCurrentProjectID { get; private set; }

        public int OldProjectId { get; private set; }

        public static void InitializeInstance()
        {
            Instance = new Coop();
        }

        /// <summary>
        /// Sets up the database of this start: the database file in the ini's project folder (the
        /// mobile folder in offline mode), or the SQL Server of pmxdb.ini. False when it is not there.
        /// </summary>
        public static bool SetUpDefaultDatabaseConnection(int aDatabaseType, bool aIsInOfflineMode, Tuple<string, string> aServerVersion)
        {
            string lIniFile = IniTools.IniFilePath;
            Instance.GartetixXDatabaseType = aDatabaseType;
            // Relative folders are taken relative to the ini folder.
            string lDatabasePath = IniTools.INIRead("Pfad", aIsInOfflineMode ? "ProjektspfadMobil" : "ProjektspfadDefault", "", lIniFile);
            Instance.GartetixXDatabasePath = lDatabasePath == "" ? "" : Path.Combine(IniTools.IniPath, lDatabasePath);
            Instance.LoggingPath = Path.Combine(IniTools.IniPath, IniTools.INIRead("Pfad", "LogPfad", "Log", lIniFile));
            int.TryParse(IniTools.INIRead("Start", "ProjektID", "0", lIniFile), out int lProjectId);
            Instance.GartetixXCurrentProjectID = lProjectId;

            switch ((ServerType)aDatabaseType)
            {
                case ServerType.SqlCe:
                    Instance.Enabled = Directory.Exists(Instance.GartetixXDatabasePath);
                    break;
                case ServerType.MsSql:
                    Instance.Enabled = File.Exists(Path.Combine(IniTools.DbIniPath, "pmxdb.ini"));
                    break;
                default:
                    Instance.Enabled = false;
                    break;
            }

            BulkLoggingMessages.Add(Tuple.Create("Coop", $"Database type {(ServerType)aDatabaseType} at '{Instance.GartetixXDatabasePath}', server version {aServerVersion?.Item1 ?? "not checked"}: {(Instance.Enabled ? "set up" : "not found")}", (Exception)null));
            return Instance.Enabled;
        }
    }
}
