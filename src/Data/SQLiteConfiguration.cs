using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// EF6 set-up in code (found by EF6 in this assembly): SQLite stands in for the local SQL Server
    /// Compact file, SQL Server keeps EF6's own provider. The schema comes from the SQL script, so
    /// no initializer runs.
    /// </summary>
    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderServices(SqlProviderServices.ProviderInvariantName, SqlProviderServices.Instance);
            SetProviderFactoryResolver(new ProviderFactoryResolver());
            SetDatabaseInitializer<Entities>(null);
        }

        /// <summary>
        /// The netstandard SQLiteConnection names no factory itself; other connections answer for themselves.
        /// </summary>
        private class ProviderFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection aConnection)
            {
                if (aConnection is SQLiteConnection)
                {
                    return SQLiteFactory.Instance;
                }
                return DbProviderFactories.GetFactory(aConnection);
            }
        }
    }
}
