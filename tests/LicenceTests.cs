/*
 * Exercises LicenceStaticTools against a fresh SQLite database per test. The table-driven test
 * gives RegisterUsage a licence type, an activation count, a demo length, the age of the first
 * launch and the users who already hold usages. It then checks the returned status and the
 * LicenceUsages rows saved. The second test checks that a licence check without a licence file
 * fails and resets the static licence state.
 */
using System;
using System.IO;
using System.Linq;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Tools;
using Xunit;

namespace GartetixXui.Tests
{
    public class LicenceTests
    {
        // A fresh SQLite database in its own ini folder, set up the way Launcher does it.
        internal static Entities NewDatabase()
        {
            TestIni.CreateDatabase(TestIni.New());
            // Returns a context on the database just created; the caller disposes it.
            return CurrentState.GetDefaultEntities();
        }

        internal static void AddSetting(Entities aEntities, string aName, string aValue, int aCreatedDaysAgo = 0)
        {
            // The creation date is moved back by whole days from today; the licence test uses this
            // to set the age of the "Version" setting.
            aEntities.Settings.Add(new Setting { SettingCategory = "Application", SettingGroup = "General", SettingName = aName, Value = aValue,
                CreationDate = DateTime.Today.AddDays(-aCreatedDaysAgo), LastModifiedDate = DateTime.Now });
            aEntities.SaveChanges();
        }

        /// <summary>
        /// A single licence is free when nobody or only "me" holds it. A network licence with 3
        /// activations admits two others plus "me", but not three others. A 30-day demo is still Ok
        /// after 29 days and finished at 30.
        /// </summary>
        [Theory]
        [InlineData(LicenceTypes.Single, 0, 0, 0, "", LicenceUsageStatus.Ok)]
        [InlineData(LicenceTypes.Single, 0, 0, 0, "me", LicenceUsageStatus.Ok)]
        [InlineData(LicenceTypes.Single, 0, 0, 0, "bob", LicenceUsageStatus.AllUsed)]
        [InlineData(LicenceTypes.Network, 3, 0, 0, "bob,eve", LicenceUsageStatus.Ok)]
        [InlineData(LicenceTypes.Network, 3, 0, 0, "bob,eve,joe", LicenceUsageStatus.AllUsed)]
        [InlineData(LicenceTypes.Single, 0, 30, 29, "", LicenceUsageStatus.Ok)]
        [InlineData(LicenceTypes.Single, 0, 30, 30, "", LicenceUsageStatus.DemoPeriodFinished)]
        public void UsageRegistrationDecidesTheLicenceOutcome(LicenceTypes aType, int aActivations, int aDemoDays, int aFirstLaunchDaysAgo, string aUsersInUse, LicenceUsageStatus aExpected)
        {
            using (var lEntities = NewDatabase())
            {
                AddSetting(lEntities, "Version", "4.2.12", aFirstLaunchDaysAgo);
                var lOthers = aUsersInUse.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string lName in lOthers)
                {
                    // The other users hold mobile usages last seen three days ago.
                    lEntities.LicenceUsages.Add(new LicenceUsage { GartetixUserName = lName, InternalLicenceType = InternalLicenceType.PROMANX_MOBILE, ClientLastConnectionDate = DateTime.Today.AddDays(-3) });
                }
                lEntities.SaveChanges();
                var lLicence = new LicenceXFile { LicenceNumber = "GX-4711", LicenceType = aType, AvailableActivations = aActivations, AvailableDays = aDemoDays };
                var lEnvironment = new CurrentUserEnvironment { CurrentUser = new User { UserName = "me" } };
                // A static flag, reset here so that a value left over from another test cannot
                // change the outcome.
                RightsManager.IsInOfflineMode = false;

                Assert.Equal(aExpected, LicenceStaticTools.RegisterUsage(lLicence, lEnvironment, lEntities));

                // A second context reads what was saved rather than what lEntities has cached.
                using (var lCheck = CurrentState.GetDefaultEntities())
                {
                    var lMine = lCheck.LicenceUsages.FirstOrDefault(u => u.GartetixUserName == "me");
                    if (aExpected == LicenceUsageStatus.Ok)
                    {
                        // This start holds one usage, stamped now, as the central licence.
                        Assert.Equal(lOthers.Union(new[] { "me" }).Count(), lCheck.LicenceUsages.Count());
                        Assert.Equal(InternalLicenceType.PROMANX_CORE, lMine.InternalLicenceType);
                        Assert.True(DateTime.Now - lMine.ClientLastConnectionDate.Value < TimeSpan.FromMinutes(1));
                    }
                    else
                    {
                        // A refused start adds no usage for "me" and leaves the others as they
                        // were.
                        Assert.Null(lMine);
                        Assert.Equal(lOthers.Length, lCheck.LicenceUsages.Count());
                    }
                }
            }
        }

        [Fact]
        public void CheckWithoutLicenceFileFailsAndDropsAnyLicenceSetBefore()
        {
            using (var lEntities = NewDatabase())
            {
                // Set beforehand so the test can see the failed check overwrite it.
                LicenceStaticTools.sLicenceXFile = new LicenceXFile { LicenceNumber = "GX-4711", LicenceType = LicenceTypes.Network, AvailableActivations = 9 };
                var lEnvironment = new CurrentUserEnvironment { CurrentUser = new User { UserName = "me" } };

                // .Result blocks until the async check has finished.
                Assert.Equal(LicenceUsageStatus.Error, LicenceStaticTools.ReadAndSendLicenceToServerAsync(lEnvironment, lEntities, true).Result);
                // After the failure the static licence has no number and no demo days, while the
                // core data still holds this machine's name.
                Assert.Null(LicenceStaticTools.sLicenceXFile.LicenceNumber);
                Assert.Equal(0, LicenceStaticTools.sLicenceXFile.AvailableDays);
                Assert.Equal(Environment.MachineName, LicenceStaticTools.sLicenceCoreData.ComputerName);
                Assert.Empty(lEntities.LicenceUsages.ToList());

                // ProjektAdmin does not register a usage, and still needs a valid licence file.
                Assert.Equal(LicenceUsageStatus.Error, LicenceStaticTools.ReadAndSendLicenceToServerAsync(lEnvironment, lEntities, false).Result);
            }
        }
    }
}
