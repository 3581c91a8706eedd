using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;

namespace Gartetix.GartetixX.Tools
{
    /// <summary>
    /// Plain ADO.NET connections to the database, outside Entity Framework.
    /// </summary>
    public static class DatabaseTools
    {
        public const string SdfFileName = "GartetixX.sdf";

        /// <summary>
        /// Opens the SQL Server database and creates a command on it; false without a host.
        /// </summary>
        public static bool CreateMsSqlConnectionAndCommand(string aHost, string aDatabase, string aUser, string aPassword, bool aIntegratedSecurity,
            ref DbConnection aConnection, ref DbCommand aCommand)
        {
            if (string.IsNullOrWhiteSpace(aHost))
            {
                return false;
            }

            var lBuilder = new SqlConnectionStringBuilder { DataSource = aHost, InitialCatalog = aDatabase, IntegratedSecurity = aIntegratedSecurity };
            if (!aIntegratedSecurity)
            {
                lBuilder.UserID = aUser;
                lBuilder.Password = aPassword;
            }
            aConnection = new SqlConnection(lBuilder.ConnectionString);
            aConnection.Open();
            aCommand = aConnection.CreateCommand();
            return true;
        }

        /// <summary>
        /// Opens the database file GartetixX.sdf in the folder <paramref name="aPath"/> (relative to the
        /// ini folder) and creates a command on it; false when the file is missing and may not be created.
        /// </summary>
        public static bool CreateSdfConnectionAndCommand(string aPath, bool aCreateIfMissing, string aPassword, ref DbConnection aConnection, ref DbCommand aCommand)
        {
            if (!aCreateIfMissing && !File.Exists(Path.Combine(IniTools.IniPath, aPath, SdfFileName)))
            {
                return false;
            }

            aConnection = new SQLiteConnection(GetSdfConnectionString(aPath, aCreateIfMissing, aPassword));
            aConnection.Open();
            aCommand = aConnection.CreateCommand();
            return true;
        }

        /// <summary>
        /// Connection string of the database file GartetixX.sdf in the folder <paramref name="aPath"/> (relative to the ini folder).
        /// </summary>
        public static string GetSdfConnectionString(string aPath, bool aCreateIfMissing, string aPassword)
        {
            var lBuilder = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(IniTools.IniPath, aPath, SdfFileName), FailIfMissing = !aCreateIfMissing };
            if (!string.IsNullOrEmpty(aPassword))
            {
                lBuilder.Password = aPassword;
            }
            return lBuilder.ConnectionString;
        }
    }
}
