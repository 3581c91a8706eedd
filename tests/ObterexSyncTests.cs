/*
 * Tests the sync that turns a sheet of trade assignments into company-function links through
 * ObterexFunctionsSync.DoSync, and the start step in Launcher that runs it. Each test builds a
 * fresh database with a user and companies whose post-box numbers or IDs key the sheet rows. It
 * writes the sheet with TestSheet, runs the sync with a StartupForm for progress, and reads the
 * outcome back through a new context. Duplicate post-box numbers come back as a list of lines and
 * stop the sync. In the Launcher start step they show ObterexDuplicateDialog and abort the launch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.StartUp;
using Gartetix.GartetixX.Tools;
using Xunit;

namespace GartetixXui.Tests
{
    public class ObterexSyncTests
    {
        /// <summary>
        /// Reads a private instance field by reflection; a wrong name makes GetField return null
        /// and the call fail with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object aObject, string aName) =>
            (T)aObject.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aObject);

        /// <summary>A fresh database file in a new ini folder, set up the way the start does, and a user.</summary>
        private static void CreateDatabase(params Company[] aCompanies)
        {
            // Each call starts a new ini folder and database, so tests share no rows.
            TestIni.CreateDatabase(TestIni.New());
            using (var lEntities = CurrentState.GetDefaultEntities())
            {
                var lUser = lEntities.Users.Add(new User { UserName = "sync", IsActive = true });
                lEntities.Companies.AddRange(aCompanies);
                lEntities.SaveChanges();
                // The user saved here becomes the current user, whose id every function the sync
                // creates must carry.
                RightsManager.UserEnvironment.CurrentUser = lUser;
            }
        }

        private static Company NewCompany(string aShort, string aPostBox, params Function[] aFunctions) => new Company
        {
            CompanyShort = aShort,
            CompanyPostBoxNumber = aPostBox,
            CompanyFunctions = aFunctions.Select(f => new CompanyFunction { Function = f, CreationDate = DateTime.Now }).ToList()
        };

        private static string NewFile(string aExtension) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExtension);

        /// <summary>Each company's function links as "Short*" (* = default), in order of name.</summary>
        private static Dictionary<string, string> Links(Entities aEntities) => aEntities.Companies.Include("CompanyFunctions.Function").ToList()
            .ToDictionary(c => c.CompanyShort, c => string.Join(",", c.CompanyFunctions.OrderBy(f => f.FunctionShort).Select(f => f.FunctionShort + (f.IsDefault ? "*" : ""))));

        [Theory]
        [InlineData(".xlsx", ExcelGewerkeImport.Add)]
        [InlineData(".xls", ExcelGewerkeImport.Replace)]
        public void SyncLinksTradesByPostBoxNumberAndMovesNumbersIntoMandatoryId(string aExtension, ExcelGewerkeImport aMode)
        {
            var lOld = new Function { FunctionShort = "Alt", FunctionLong = "Alt", FunctionType = FunctionType.custom, CreationDate = DateTime.Now };
            // Alpha and Gamma start with the custom function "Alt"; Delta's post-box number is not
            // numeric.
            CreateDatabase(NewCompany("Alpha", "100", lOld), NewCompany("Beta", "200"), NewCompany("Gamma", "300", lOld), NewCompany("Delta", "x9"));
            // Alpha's rows are not next to each other, and one row has no number.
            string lFile = TestSheet.Write(NewFile(aExtension),
                new[] { "Nummer", "Gewerk" },
                new[] { "Kennung", "Gewerkname" },
                new[] { "100", "Elektro" },
                new[] { "200", "Elektro" },
                new[] { "100", "Sanitär" },
                new[] { "", "Maler" },
                new[] { "999", "Maler" });

            // Below the header, the second row and the rows numbered "" and "999" match no
            // company.
            List<string> lDuplicates;
            using (var lStartUp = new StartupForm(GartetixApplicationFamily.GartetixX))
            {
                // The second argument tells whether the file is .xlsx.
                lDuplicates = ObterexFunctionsSync.DoSync(lFile, aExtension == ".xlsx", lStartUp, aMode);
                // The sync's progress shows on the start-up form.
                Assert.Equal(ProLocalization.resMan.GetString("ObterexTradesMigration"), Field<Control>(lStartUp, "labelStatus").Text);
                // The private progress bar of the start-up form ends at 100.
                Assert.Equal(100, Field<DevExpress.XtraEditors.ProgressBarControl>(lStartUp, "progressBarControl").Position);
            }

            Assert.Empty(lDuplicates);
            using (var lEntities = CurrentState.GetDefaultEntities())
            {
                bool lAdd = aMode == ExcelGewerkeImport.Add;
                // Add keeps "Alt" beside the imported links. Replace drops it, even for Gamma,
                // which has no row in the sheet. The first trade imported for a company,
                // "Elektro", becomes its default.
                Assert.Equal(new Dictionary<string, string>
                {
                    ["Alpha"] = lAdd ? "Alt,Elektro*,Sanitär" : "Elektro*,Sanitär",
                    ["Beta"] = "Elektro*",
                    ["Gamma"] = lAdd ? "Alt" : "",
                    ["Delta"] = "",
                }, Links(lEntities));
                // No "Maler" function appears, as none of its rows matched a company.
                Assert.Equal(new[] { "Alt", "Elektro", "Sanitär" }, lEntities.Functions.Where(f => f.FunctionType == FunctionType.custom).Select(f => f.FunctionShort).OrderBy(f => f).ToArray());
                // Every function other than the preset "Alt" carries the current user as its
                // creator.
                Assert.All(lEntities.Functions.Where(f => f.FunctionShort != "Alt").ToList(), f => Assert.Equal(RightsManager.UserEnvironment.CurrentUser.UserID, f.CreatedByID));

                var lAttribute = lEntities.Attributes.Single(a => a.AttributeShort == "M-ID" && a.AttributeLong == "Mandatory-ID");
                Assert.True(lAttribute.IsCompany);
                // The expected default, 301, is one above the highest numeric post-box number in
                // the database, 300.
                Assert.Equal("301", lAttribute.DefaultValue);
                // Values are joined to companies so the dictionary is keyed by short name; Delta
                // has a value row whose value is null.
                var lValues = (from v in lEntities.CompanyAttributeValues
                               join c in lEntities.Companies on v.CompanyID equals c.CompanyID
                               where v.AttributeID == lAttribute.AttributeID
                               select new { c.CompanyShort, v.Value }).ToList().ToDictionary(v => v.CompanyShort, v => v.Value);
                Assert.Equal(new Dictionary<string, string> { ["Alpha"] = "100", ["Beta"] = "200", ["Gamma"] = "300", ["Delta"] = null }, lValues);
                // After the move, every post-box number is the empty string.
                Assert.All(lEntities.Companies.ToList(), c => Assert.Equal("", c.CompanyPostBoxNumber));
            }
        }

        [Fact]
        public void DuplicatePostBoxNumbersStopSyncButIdModeIgnoresThem()
        {
            var lElektro = new Function { FunctionShort = "Elektro", FunctionType = FunctionType.standard, CreationDate = DateTime.Now };
            var lMaler = new Function { FunctionShort = "Maler", FunctionType = FunctionType.standard, CreationDate = DateTime.Now };
            // Erste and Zweite share 4711; Dritte has 12.
            Company lFirst = NewCompany("Erste", "4711"), lSecond = NewCompany("Zweite", "4711"), lThird = NewCompany("Dritte", "12");
            CreateDatabase(lFirst, lSecond, lThird);
            using (var lEntities = CurrentState.GetDefaultEntities())
            {
                lEntities.Functions.AddRange(new[] { lElektro, lMaler });
                lEntities.SaveChanges();
            }
            // The sheet uses IDs: company IDs in the first column and function IDs in the second,
            // read after SaveChanges has filled them in.
            string lFile = TestSheet.Write(NewFile(".xlsx"),
                new[] { "ID", "Gewerk" },
                new[] { lSecond.CompanyID.ToString(), lMaler.FunctionID.ToString() },
                new[] { lSecond.CompanyID.ToString(), lElektro.FunctionID.ToString() },
                new[] { "12", "Elektro" },
                new[] { lThird.CompanyID.ToString(), lElektro.FunctionID.ToString() },
                new[] { "", lMaler.FunctionID.ToString() });

            using (var lStartUp = new StartupForm(GartetixApplicationFamily.GartetixX))
            {
                // The first call, in the default mode, returns one line per company sharing a
                // post-box number and writes neither links nor an attribute.
                Assert.Equal(new[] { $"PN 4711: [Erste] [ID: {lFirst.CompanyID}]", $"PN 4711: [Zweite] [ID: {lSecond.CompanyID}]" },
                    ObterexFunctionsSync.DoSync(lFile, true, lStartUp));
                using (var lEntities = CurrentState.GetDefaultEntities())
                {
                    Assert.Empty(lEntities.CompanyFunctions);
                    Assert.Empty(lEntities.Attributes);
                }

                // With the fifth argument false, the duplicates do not block the sync and nothing
                // is returned.
                Assert.Empty(ObterexFunctionsSync.DoSync(lFile, true, lStartUp, ExcelGewerkeImport.Add, false));
            }

            using (var lEntities = CurrentState.GetDefaultEntities())
            {
                // In insertion order Maler comes first and is the default.
                Assert.Equal("Maler*,Elektro", string.Join(",", lEntities.CompanyFunctions.Include(f => f.Function).Where(f => f.CompanyID == lSecond.CompanyID)
                    .OrderBy(f => f.CompanyFunctionID).ToList().Select(f => f.FunctionShort + (f.IsDefault ? "*" : ""))));
                // The row with no company number adds nothing to the company above it.
                Assert.Equal(new Dictionary<string, string> { ["Erste"] = "", ["Zweite"] = "Elektro,Maler*", ["Dritte"] = "Elektro*" }, Links(lEntities));
                Assert.Empty(lEntities.Attributes);
                // This mode leaves the post-box numbers in place.
                Assert.Equal(2, lEntities.Companies.Count(c => c.CompanyPostBoxNumber == "4711"));
            }
        }

        [Fact]
        public void StartWithDuplicatePostBoxNumbersShowsDuplicateDialogAndAborts()
        {
            Company lFirst = NewCompany("Erste", "4711"), lSecond = NewCompany("Zweite", "4711");
            CreateDatabase(lFirst, lSecond);
            // The sheet is placed in an OBTEREX folder next to the application assembly, and the
            // finally block removes it again.
            string lFolder = Path.Combine(Path.GetDirectoryName(typeof(Launcher).Assembly.Location), "OBTEREX");
            Directory.CreateDirectory(lFolder);
            TestSheet.Write(Path.Combine(lFolder, "Gewerkezuordnung.xlsx"), new[] { "Nummer", "Gewerk" }, new[] { "4711", "Elektro" });
            var lLauncher = new Launcher(GartetixApplicationFamily.GartetixX);
            try
            {
                var lStartUp = (StartupForm)typeof(Launcher).GetField("_startUpUi", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lLauncher);
                // Private launcher fields, reached by reflection so that the start step can be
                // driven by hand.
                var lWorker = (BackgroundWorker)typeof(Launcher).GetField("_bgndWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lLauncher);
                var lStates = new List<LaunchState>();
                lLauncher.LaunchStateUpdated += (s, e) => lStates.Add(e.Status);
                bool lDone = false;
                lWorker.WorkerReportsProgress = true;
                lWorker.DoWork += (s, e) =>
                {
                    // The private sync step runs on the worker thread; lDone is set only if it
                    // returns.
                    typeof(Launcher).GetMethod("DoObterexSync", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lLauncher, new object[] { lWorker });
                    lDone = true;
                    // The start-up form is closed from the worker through BeginInvoke, which ends
                    // Application.Run below.
                    lStartUp.BeginInvoke((Action)lStartUp.Close);
                };

                ObterexDuplicateDialog lDialog = null;
                string[] lShown = null;
                var lEnd = DateTime.Now.AddSeconds(20);
                // The logo timer keeps the message queue busy, so the test runs in a message loop
                // and a timer finds the dialog (shown from the worker) and closes it.
                var lTimer = new System.Windows.Forms.Timer { Interval = 300 };
                lTimer.Tick += (s, e) =>
                {
                    // Searched on each tick until found; only a visible dialog with a handle
                    // counts.
                    lDialog = lDialog ?? Application.OpenForms.OfType<ObterexDuplicateDialog>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
                    if (lDialog?.IsHandleCreated == true && lShown == null)
                    {
                        // Copies the list once, then closes the dialog on its own thread; the
                        // lShown check keeps the list from being read a second time.
                        lShown = lDialog.Controls.Find("listBoxControlDuplicates", true).Cast<ListBox>().Single().Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        lDialog.BeginInvoke((Action)lDialog.Close);
                    }
                    // After 20 seconds the start-up form is closed anyway, so Application.Run
                    // returns and the asserts report what was missing.
                    if (DateTime.Now > lEnd)
                    {
                        lStartUp.Close();
                    }
                };
                lTimer.Start();
                // The worker starts when the start-up form is first shown.
                lStartUp.Shown += (s, e) => lWorker.RunWorkerAsync();
                // Runs the message loop on the test thread until the start-up form closes.
                Application.Run(lStartUp);
                lTimer.Dispose();

                Assert.NotNull(lDialog);
                Assert.Equal(new[] { $"PN 4711: [Erste] [ID: {lFirst.CompanyID}]", $"PN 4711: [Zweite] [ID: {lSecond.CompanyID}]" }, lShown);
                Assert.True(lDone, "the start did not go on after the dialog was closed");
                // Exactly one state change was raised, and it is Abort.
                Assert.Equal(LaunchState.Abort, Assert.Single(lStates));
                // So the background work ends the start instead of reporting it done.
                Assert.Equal(LaunchState.Abort, Field<LaunchState>(lLauncher, "_launchState"));
            }
            finally
            {
                Directory.Delete(lFolder, true);
            }
        }
    }
}
