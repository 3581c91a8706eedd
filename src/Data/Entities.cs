using System.Data.Common;
using System.Data.Entity;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// The program's database context. The schema is made by DataStore from Schema.sql, never by EF.
    /// </summary>
    public class Entities : DbContext
    {
        static Entities()
        {
            Database.SetInitializer<Entities>(null);
        }

        public Entities(DbConnection aConnection, bool aContextOwnsConnection)
            : base(aConnection, aContextOwnsConnection)
        {
        }

        public DbSet<Setting> Settings { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Project> Projects { get; set; }
        public DbSet<LicenceUsage> LicenceUsages { get; set; }
        public DbSet<TableUpgrade> TableUpgrades { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<Attribute> Attributes { get; set; }
        public DbSet<Function> Functions { get; set; }
        public DbSet<CompanyFunction> CompanyFunctions { get; set; }
        public DbSet<CompanyAttributeValue> CompanyAttributeValues { get; set; }
        public DbSet<WorkLog> WorkLogs { get; set; }
        public DbSet<MeasurementPoint> MeasurementPoints { get; set; }

        protected override void OnModelCreating(DbModelBuilder aModelBuilder)
        {
            // AttributeValue is no table; its properties are columns of each derived table.
            aModelBuilder.Ignore<AttributeValue>();
        }
    }
}
