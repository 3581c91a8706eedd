using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.StartUp;
using Gartetix.GartetixX.Tools;
using Xunit;
using Coop = Gartetix.GartetixX.Coop.Coop;

namespace GartetixXui.Tests
{
    public class DataTests
    {
        private readonly string _folder = TestIni.New();

        // A fresh ini folder like sample/ini, set up the way Launcher does; the database is made with
        // aCreateDatabase (the schema migration of DataStore).
        private void SetUp(bool aCreateDatabase)
        {
            // SetUp runs first in every test, and everything after it uses the ini folder: the
            // logger, the database type read from the ini file, and the data store. Execute and
            // Log() only work after SetUp. xUnit makes a new instance of the class for each test
            // and each InlineData row, so _folder is different every time.
            IniTools.IniPath = _folder;
            ErrorLogger.StaticLogger.Init(ErrorLogLevel.Verbose, _folder, 0);
            Coop.InitializeInstance();
            Assert.True(Coop.SetUpDefaultDatabaseConnection((int)DataStore.GetDatabaseTypeFromIniFile(), false, null));
            RightsManager.UserEnvironment.CurrentUser = new User();
            // Passing true here gives a new store.
            // InitializeDatabaseCreatesSchemaOnFirstRunAndKeepsItOnTheNext relies on this when it
            // calls the method again to act as a second start on the same file.
            var lStore = CurrentState.GetDefaultDataStore(true);
            // With false the database file is not created, so Launcher.InitializeDatabase has to
            // do the first-run creation itself.
            if (aCreateDatabase)
            {
                lStore.InitializeDatabase(false);
            }
        }

        /// <summary>
        /// Runs the SQL on its own entities context and then disposes that context.
        /// ExecuteSqlCommand runs the command at once and does not wait for SaveChanges, so the
        /// rows are already there for the next step.
        /// </summary>
        private static void Execute(string aSql)
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                lEntities.Database.ExecuteSqlCommand(aSql);
            }
        }

        /// <summary>
        /// Without WorkerReportsProgress, ReportProgress throws. The worker is never started, so
        /// ReportProgress raises ProgressChanged straight away on the calling thread. Every report
        /// is therefore in aReports by the time the call under test returns.
        /// </summary>
        private static BackgroundWorker Worker(List<ProgressChangedEventArgs> aReports)
        {
            var lWorker = new BackgroundWorker { WorkerReportsProgress = true };
            lWorker.ProgressChanged += (s, e) => aReports.Add(e);
            return lWorker;
        }

        // Runs aAction while a timer reads and closes the modal message boxes it shows (their captions).
        private static List<string> ClosingDialogs(Action aAction)
        {
            var lShown = new List<string>();
            using (var lTimer = new Timer { Interval = 200 })
            {
                lTimer.Tick += (s, e) =>
                {
                    foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        lShown.Add(lForm.Text);
                        lForm.Close();
                    }
                };
                lTimer.Start();
                aAction();
            }
            return lShown;
        }

        /// <summary>
        /// Reads the whole log, so it also holds the lines written by earlier calls in the same
        /// test.
        /// </summary>
        private string Log() => File.ReadAllText(Path.Combine(_folder, "GartetixX_0.log"));

        [Fact]
        public void InitializeDatabaseCreatesSchemaOnFirstRunAndKeepsItOnTheNext()
        {
            SetUp(false);
            var lReports = new List<ProgressChangedEventArgs>();
            using (var lLauncher = new Launcher(GartetixApplicationFamily.GartetixX))
            {
                // The empty list means the first start ran without showing any message box.
                Assert.Empty(ClosingDialogs(() => Assert.True(lLauncher.InitializeDatabase(Worker(lReports)))));
                Assert.True(File.Exists(Path.Combine(_folder, DatabaseTools.SdfFileName)));
                // The report at 16 with the StartupCreatingDB text only comes when the database is
                // being created; the second start checks that it is absent.
                Assert.Contains(lReports, r => r.ProgressPercentage == 16 && (string)r.UserState == ProLocalization.resMan.GetString("StartupCreatingDB"));
                // None applied and one pending means the empty file gets exactly one migration.
                Assert.Contains("Migrations applied to the database: 0", Log());
                Assert.Contains("Migrations pending to migrate the database: 1", Log());
                // This row shows that user data survives the second start.
                Execute("INSERT INTO Users (UserName, IsDefault, IsActive, IsGroup, IsSystemUser) VALUES ('anna', 0, 1, 0, 0)");

                // The next start: a new store on the same, now up-to-date file.
                CurrentState.GetDefaultDataStore(true);
                lReports.Clear();
                Assert.Empty(ClosingDialogs(() => Assert.True(lLauncher.InitializeDatabase(Worker(lReports)))));
                Assert.DoesNotContain(lReports, r => r.ProgressPercentage == 16);
                // Log() also holds the first run's "pending: 1" line, so only this count of 0
                // shows that the second run found nothing to migrate.
                Assert.Contains("Migrations pending to migrate the database: 0", Log());
                // The start made today's backup of the existing database file.
                Assert.True(File.Exists(Path.Combine(_folder, "backup", "GartetixX.sdf." + DateTime.Now.ToString("yyyyMMdd") + ".bak")));
                using (var lEntities = CurrentState.GetDefaultEntities(false))
                {
                    Assert.Equal("anna", lEntities.Users.Single().UserName);
                    // A single history row means the migration was not applied a second time.
                    Assert.Equal(1, lEntities.Database.SqlQuery<int>("SELECT COUNT(*) FROM __MigrationHistory").Single());
                }
            }
        }

        [Fact]
        public void InitializeDatabaseRefusesDatabaseOfNewerProgram()
        {
            SetUp(true);
            // Adds a migration id that the program does not know. The new store on the next line
            // reads it.
            Execute("INSERT INTO __MigrationHistory (MigrationId) VALUES ('20990101000000_V999_Future')");
            CurrentState.GetDefaultDataStore(true);

            using (var lLauncher = new Launcher(GartetixApplicationFamily.GartetixX))
            {
                // The start fails and shows exactly one message box, with the application-error
                // caption.
                var lShown = ClosingDialogs(() => Assert.False(lLauncher.InitializeDatabase(Worker(new List<ProgressChangedEventArgs>()))));
                Assert.Equal(new[] { ProLocalization.resMan.GetString("NotificApplicationError") }, lShown);
            }
        }

        /// <summary>
        /// These are the names of private fields of Launcher, read by reflection. If one is
        /// renamed, GetField returns null and the test fails with a NullReferenceException rather
        /// than a failed assert.
        /// </summary>
        private static readonly string[] _flags =
        {
            "_foundItemsWithStatusInWrongCollection", "_foundDuplicateItemsAndOrReports", "_foundItemWithParentInOtherReport",
            "_foundItemWithPredecessorInOtherChain", "_foundDuplicateCompaniesInCentralAddressbook", "_foundDuplicateEmployeesInCentralAddressbook"
        };

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CheckAndFixTablesFindsInconsistencies(bool aInconsistent)
        {
            SetUp(true);
            // Consistent data: one report with a root item and a child, its status in the report's collection.
            Execute("INSERT INTO Reports VALUES (1, 1, 'R1', 0); INSERT INTO ReportItemStatus VALUES (1, 1);" +
                    "INSERT INTO ReportItems VALUES (1, 1, NULL, NULL, 1, 1, '1', 1, 0); INSERT INTO ReportItems VALUES (2, 1, 1, 1, 1, 1, '1.1', 0, 0);" +
                    "INSERT INTO Companies VALUES (1, 'ACME', 'Acme Ltd', NULL, 0); INSERT INTO Employees VALUES (1, 'JD', 1, 0);");
            if (aInconsistent)
            {
                // Each statement trips one flag: two reports with the same code, an item whose
                // status belongs to another collection, a parent in another report, a predecessor
                // in another chain, and duplicate company and employee codes.
                Execute("INSERT INTO ReportItemStatus VALUES (2, 2);" +
                        "INSERT INTO Reports VALUES (2, 1, 'R1', 0);" +                                // same code in the same collection
                        "INSERT INTO ReportItems VALUES (3, 1, NULL, NULL, 3, 2, '3', 1, 0);" +       // status of collection 2
                        "INSERT INTO ReportItems VALUES (4, 2, 1, NULL, 1, 1, '1.2', 0, 0);" +        // parent in report 1
                        "INSERT INTO ReportItems VALUES (5, 1, 3, 2, 3, 1, '3.1', 0, 0);" +           // predecessor in chain 1
                        "INSERT INTO Companies VALUES (2, 'ACME', 'Acme Two', NULL, 0); INSERT INTO Employees VALUES (2, 'JD', 1, 0);");
            }

            using (var lLauncher = new Launcher(GartetixApplicationFamily.GartetixX))
            {
                // The check returns true whether or not it finds problems. What it finds shows
                // only in the flags.
                Assert.True(lLauncher.CheckAndFixTables(Worker(new List<ProgressChangedEventArgs>()), 75));
                foreach (string lFlag in _flags)
                {
                    // Every flag must equal aInconsistent. The message names the flag that failed.
                    Assert.True(aInconsistent == (bool)typeof(Launcher).GetField(lFlag, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lLauncher), lFlag);
                }
            }
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                Assert.True(lEntities.Users.Single().IsDefault);
            }
        }

        [Theory]
        [InlineData("", "secret", false, Status_Login.NoUserEnterd)]
        [InlineData("bob", "secret", false, Status_Login.UserNotFound)]
        [InlineData("anna", "wrong", false, Status_Login.PasswordInvalid)]
        [InlineData("anna", "secret", true, Status_Login.LoginValuesMissing)]
        public void LoginChecksNameAndPassword(string aName, string aPassword, bool aSuccess, Status_Login aStatus)
        {
            SetUp(true);
            Execute("INSERT INTO Users (UserName, Password, IsDefault, IsActive, IsGroup, IsSystemUser) VALUES ('anna', 'secret', 0, 1, 0, 0)");
            var lEnvironment = new CurrentUserEnvironment();
            // The status starts as LoginValuesMissing, so the success row expects it unchanged.
            // The failure rows expect NoUserEnterd for an empty name, UserNotFound for an unknown
            // name, and PasswordInvalid for a wrong password.
            var lStatus = Status_Login.LoginValuesMissing;

            Assert.Equal(aSuccess, LoginManager.Login_GartetixUserWithAuth(lEnvironment, aName, aPassword, GartetixApplicationFamily.GartetixX, false, ref lStatus));
            Assert.Equal(aStatus, lStatus);
            // On failure CurrentUser is still an object whose UserName is null.
            Assert.Equal(aSuccess ? "anna" : null, lEnvironment.CurrentUser.UserName);
        }

        [Fact]
        public void SettingsRoundTrip()
        {
            SetUp(true);
            // A random group keeps these rows apart from any other settings.
            string lGroup = Path.GetRandomFileName();
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                SettingsManager.AddOrUpdateSetting(new Setting { SettingCategory = "Test", SettingGroup = lGroup, SettingName = "Flag", Value = "True" }, lEntities);
                // The read does not use lEntities, yet it already sees True, so AddOrUpdateSetting
                // saves straight away.
                Assert.True(SettingsManager.GetSettingsValueAsBool("Test", lGroup, "Flag", false));
            }
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                // Same category, group and name, so the existing row is updated.
                SettingsManager.AddOrUpdateSetting(new Setting { SettingCategory = "Test", SettingGroup = lGroup, SettingName = "Flag", Value = "False" }, lEntities);
            }

            Assert.False(SettingsManager.GetSettingsValueAsBool("Test", lGroup, "Flag", true));
            Assert.Equal("False", SettingsManager.GetSettingsValueAsString("Test", lGroup, "Flag"));
            // A setting that does not exist returns the given default.
            Assert.True(SettingsManager.GetSettingsValueAsBool("Test", lGroup, "Missing", true));
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                // Single shows that the update did not add a second row.
                Assert.Equal("False", lEntities.Settings.Single(s => s.SettingGroup == lGroup).Value);
            }
        }
    }
}
