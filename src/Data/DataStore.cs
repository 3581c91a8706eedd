using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// One database: its type and connection string, its migrations, and the connection-string helpers.
    /// </summary>
    public class DataStore
    {
        // Migrations the program declares, in order, each with the embedded script that applies it.
        // The first one creates the schema.
        private static readonly Tuple<string, string>[] _migrations =
        {
            Tuple.Create("20230504141929_V049_BeginMigration", "Schema.sql")
        };

        // Lowest SQL Server major version supported (11 = SQL Server 2012).
        private const int MinSqlServerMajorVersion = 11;

        private readonly ServerType _serverType;
        private readonly string _connectionString;
        private bool _initialized;

        /// <summary>
        /// A store for the database file GartetixX.sdf in <paramref name="aDatabasePath"/> (SqlCe),
        /// or for the SQL Server that pmxdb.ini names (MsSql).
        /// </summary>
        public DataStore(ServerType aServerType, string aDatabasePath)
        {
            _serverType = aServerType;
            if (aServerType == ServerType.MsSql)
            {
                string lConStrFile = Path.Combine(IniTools.DbIniPath, "pmxdb.ini");
                _connectionString = CleanMsSqlConnectionString(StringCipher.Decrypt(string.Concat(File.ReadAllLines(lConStrFile)), CryptoTools.GetConnectionStringPassPhrase()));
            }
            else
            {
                _connectionString = DatabaseTools.GetSdfConnectionString(aDatabasePath, true, GartetixXDatabasePasswordForSdf);
            }
        }

        /// <summary>
        /// SQL Server version and edition found by the last CheckSqlServerVersion; null before.
        /// </summary>
        public static Tuple<string, string> ServerVersion { get; private set; }

        /// <summary>
        /// The local database file carries no password.
        /// </summary>
        public static string GartetixXDatabasePasswordForSdf => string.Empty;

        /// <summary>
        /// Database type of the ini file (AdminSettings.DatabaseType, a name or number); SqlCe when none is given.
        /// </summary>
        public static ServerType GetDatabaseTypeFromIniFile()
        {
            return Enum.TryParse(AdminSettings.DatabaseType, out ServerType lServerType) ? lServerType : ServerType.SqlCe;
        }

        public static string CleanMsSqlConnectionString(string aConnectionString)
        {
            return new SqlConnectionStringBuilder(aConnectionString.Trim().Trim('"')).ConnectionString;
        }

        public static string GetMsSqlHost(string aConnectionString)
        {
            return new SqlConnectionStringBuilder(aConnectionString).DataSource;
        }

        public static string GetMsSqlDatabaseName(string aConnectionString)
        {
            return new SqlConnectionStringBuilder(aConnectionString).InitialCatalog;
        }

        public static string GetMsSqlUser(string aConnectionString)
        {
            return new SqlConnectionStringBuilder(aConnectionString).UserID;
        }

        public static string GetMsSqlPassword(string aConnectionString)
        {
            return new SqlConnectionStringBuilder(aConnectionString).Password;
        }

        /// <summary>
        /// For SQL Server: reads version and edition (once, or again with forceCheck) and tells whether
        /// the version is supported. Other databases pass.
        /// </summary>
        public static bool CheckSqlServerVersion(Entities aEntities, ref Tuple<string, string> aServerVersion, bool forceCheck)
        {
            if (!(aEntities.Database.Connection is SqlConnection))
            {
                return true;
            }

            if (ServerVersion == null || forceCheck)
            {
                string lVersion = aEntities.Database.SqlQuery<string>("SELECT CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128))").Single();
                string lEdition = aEntities.Database.SqlQuery<string>("SELECT CAST(SERVERPROPERTY('Edition') AS nvarchar(128))").Single();
                ServerVersion = Tuple.Create(lVersion, lEdition);
            }

            aServerVersion = ServerVersion;
            return Version.TryParse(ServerVersion.Item1, out Version lParsed) && lParsed.Major >= MinSqlServerMajorVersion;
        }

        public DbConnection CreateConnection()
        {
            if (_serverType == ServerType.MsSql)
            {
                return new SqlConnection(_connectionString);
            }
            return new SQLiteConnection(_connectionString);
        }

        /// <summary>
        /// Counts the migrations the program declares, those applied to the database and those missing.
        /// </summary>
        public bool CheckMigrations(ref int aDeclared, ref int aApplied, ref int aMissing)
        {
            try
            {
                var lApplied = GetAppliedMigrations();
                aDeclared = _migrations.Length;
                aApplied = lApplied.Count;
                aMissing = _migrations.Count(m => !lApplied.Contains(m.Item1));
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Could not read the migration history.", ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the missing migrations, each with its history row in one transaction. Runs once per
        /// store unless forced.
        /// </summary>
        public void InitializeDatabase(bool forceInitialize)
        {
            if (_initialized && !forceInitialize)
            {
                return;
            }

            var lApplied = GetAppliedMigrations();
            using (var lConnection = CreateConnection())
            {
                lConnection.Open();
                foreach (var lMigration in _migrations.Where(m => !lApplied.Contains(m.Item1)))
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Applying migration " + lMigration.Item1, null);
                    using (var lTransaction = lConnection.BeginTransaction())
                    using (var lCommand = lConnection.CreateCommand())
                    {
                        lCommand.Transaction = lTransaction;
                        lCommand.CommandText = ReadScript(lMigration.Item2);
                        lCommand.ExecuteNonQuery();

                        lCommand.CommandText = "INSERT INTO __MigrationHistory (MigrationId) VALUES (@MigrationId)";
                        var lParameter = lCommand.CreateParameter();
                        lParameter.ParameterName = "@MigrationId";
                        lParameter.Value = lMigration.Item1;
                        lCommand.Parameters.Add(lParameter);
                        lCommand.ExecuteNonQuery();

                        lTransaction.Commit();
                    }
                }
            }
            _initialized = true;
        }

        private List<string> GetAppliedMigrations()
        {
            var lApplied = new List<string>();
            using (var lConnection = CreateConnection())
            using (var lCommand = lConnection.CreateCommand())
            {
                lConnection.Open();
                lCommand.CommandText = _serverType == ServerType.MsSql
                    ? "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '__MigrationHistory'"
                    : "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = '__MigrationHistory'";
                if (Convert.ToInt32(lCommand.ExecuteScalar()) == 0)
                {
                    return lApplied;
                }

                lCommand.CommandText = "SELECT MigrationId FROM __MigrationHistory";
                using (var lReader = lCommand.ExecuteReader())
                {
                    while (lReader.Read())
                    {
                        lApplied.Add(lReader.GetString(0));
                    }
                }
            }
            return lApplied;
        }

        private static string ReadScript(string aResourceName)
        {
            using (var lStream = typeof(DataStore).Assembly.GetManifestResourceStream(aResourceName))
            using (var lReader = new StreamReader(lStream))
            {
                return lReader.ReadToEnd();
            }
        }
    }
}
