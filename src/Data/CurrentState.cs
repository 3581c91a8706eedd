using System.IO;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
    using Coop = Gartetix.GartetixX.Coop.Coop;

    /// <summary>
    /// The default database of this start and the edition the application runs in.
    /// </summary>
    public static class CurrentState
    {
        private static DataStore _defaultDataStore;

        /// <summary>
        /// The light edition when the licence says so.
        /// </summary>
        public static ApplicationMode ApplicationMode => LicenceStaticTools.sLicenceXFile?.LiteVersion == 1 ? ApplicationMode.Light : ApplicationMode.Premium;

        /// <summary>
        /// The store of the database Coop has set up; made again with <paramref name="aReload"/>.
        /// </summary>
        public static DataStore GetDefaultDataStore(bool aReload)
        {
            if (_defaultDataStore == null || aReload)
            {
                _defaultDataStore = new DataStore((ServerType)Coop.Instance.GartetixXDatabaseType, Coop.Instance.GartetixXDatabasePath);
            }
            return _defaultDataStore;
        }

        /// <summary>
        /// A new context on the default database; the caller disposes it.
        /// </summary>
        public static Entities GetDefaultEntities(bool aLazyLoadingEnabled = false)
        {
            var lEntities = new Entities(GetDefaultDataStore(false).CreateConnection(), true);
            lEntities.Configuration.LazyLoadingEnabled = aLazyLoadingEnabled;
            lEntities.Configuration.ProxyCreationEnabled = aLazyLoadingEnabled;
            return lEntities;
        }

        /// <summary>
        /// Logs the database in use and copies the database file to GartetixX.sdf.bak before it is migrated.
        /// </summary>
        public static void BackupSdfAndLogState(bool aLogState)
        {
            if (aLogState)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "CurrentState", $"Database type {Coop.Instance.GartetixXDatabaseType}, path {Coop.Instance.GartetixXDatabasePath}", null);
            }

            if (Coop.Instance.GartetixXDatabaseType == (int)ServerType.SqlCe)
            {
                string lSdfFilePath = Path.Combine(Coop.Instance.GartetixXDatabasePath, DatabaseTools.SdfFileName);
                if (File.Exists(lSdfFilePath))
                {
                    File.Copy(lSdfFilePath, lSdfFilePath + ".bak", true);
                }
            }
        }
    }
}
