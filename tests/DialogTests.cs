/*
 * Opens the program's real dialogs on an X display, drives them with xdotool mouse and key input,
 * and reads their private controls through reflection. Each test first writes version settings or
 * a current user through LicenceTests.NewDatabase. It then fills the static LicenceStaticTools
 * with licence and update data before building the form. Pump keeps the WinForms message loop
 * running so the forms can paint, animate and react while the test waits. Run starts xdotool while
 * pumping, so its input is handled as it arrives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.StartUp;
using Gartetix.GartetixX.Tools;
using Xunit;

namespace GartetixXui.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong name throws a NullReferenceException and
        /// a wrong type throws an InvalidCastException.
        /// </summary>
        private static T Get<T>(object aForm, string aField)
        {
            return (T)aForm.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aForm);
        }

        /// <summary>
        /// Processes messages for up to aMs milliseconds, in rounds of about 10 ms. It stops early
        /// once aUntil returns true, and aUntil is checked before each round.
        /// </summary>
        private static void Pump(int aMs, Func<bool> aUntil = null)
        {
            var lWatch = Stopwatch.StartNew();
            while (lWatch.ElapsedMilliseconds < aMs && !(aUntil?.Invoke() ?? false))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps messages while the program runs, so the form handles the input xdotool sends. The
        /// process is killed if it is still running after 5 seconds. With UseShellExecute off, the
        /// program name is looked up on the PATH.
        /// </summary>
        private static void Run(string aProgram, string aArguments)
        {
            using (var lProcess = Process.Start(new ProcessStartInfo(aProgram, aArguments) { UseShellExecute = false }))
            {
                var lWatch = Stopwatch.StartNew();
                while (!lProcess.WaitForExit(20) && lWatch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                if (!lProcess.HasExited)
                {
                    lProcess.Kill();
                }
            }
        }

        /// <summary>
        /// The RichEditControl has exactly one RichTextBox child, and Single throws if there is not
        /// exactly one.
        /// </summary>
        private static string BoxText(Control aRichEdit)
        {
            return aRichEdit.Controls.OfType<RichTextBox>().Single().Text;
        }

        [Theory]
        [InlineData(30, 0, "Trial version, 20 days remaining")]
        [InlineData(0, 0, "Premium")]
        [InlineData(0, 1, "Light")]
        public void AboutShowsLicenceAnimatesLogoAndTogglesTerms(int aDemoDays, int aLite, string aEdition)
        {
            using (var lEntities = LicenceTests.NewDatabase())
            {
                LicenceTests.AddSetting(lEntities, "Version", "4.2.12", 10);
            }
            LicenceStaticTools.sLicenceXFile = new LicenceXFile { LicenceNumber = "GX-4711", LicenceType = LicenceTypes.Network, AvailableActivations = 5,
                AvailableDays = aDemoDays, LiteVersion = aLite, CompanyShort = "Muster Bau" };

            using (var lForm = new FormAbout())
            {
                lForm.Show();
                Pump(300);
                var lLicence = Get<LabelControl>(lForm, "labelControlLicence");
                // The label shows the edition, then the running version cut to three parts.
                Assert.Equal(aEdition + ": " + SystemTools.GetRunningVersion().ToString(3), lLicence.Text);
                // Only the Premium edition gets an image on the label.
                Assert.Equal(aEdition == "Premium", lLicence.Appearance.Image != null);
                Assert.Equal(" Muster Bau\n GX-4711\n\n " + (aLite == 1 ? "Light" : "Premium") + "\n Network licence (5 activations)",
                    Get<LabelControl>(lForm, "labelControlLicenceInfo").Text);
                Assert.Contains("Beispielgasse 1", BoxText(Get<Control>(lForm, "richEditControlInfo")));

                // The logo moves: two frames a moment apart differ. Its shading follows the mouse, so the
                // pointer is put over the logo, wherever an earlier test left it.
                var lLogo = Get<PictureEdit>(lForm, "pictureEdit");
                // The point is the centre of the logo across and a third of the way down.
                Point lOverLogo = lLogo.PointToScreen(new Point(lLogo.Width / 2, lLogo.Height / 3));
                Run("xdotool", $"mousemove {lOverLogo.X} {lOverLogo.Y}");
                // new Bitmap copies the frame, so later frames are compared against this snapshot.
                var lFirst = new Bitmap(lLogo.Image);
                // The first moves are slow (a fraction of a shade a frame), so every pixel is compared
                // every half second, for up to ten seconds.
                bool lDiffers = false;
                // Twenty rounds of 500 ms make the ten seconds. The loops stop at the first pixel
                // that differs.
                for (int i = 0; i < 20 && !lDiffers; i++)
                {
                    Pump(500);
                    var lSecond = new Bitmap(lLogo.Image);
                    for (int x = 0; x < lFirst.Width && !lDiffers; x++)
                    {
                        for (int y = 0; y < lFirst.Height && !lDiffers; y++)
                        {
                            lDiffers = lFirst.GetPixel(x, y) != lSecond.GetPixel(x, y);
                        }
                    }
                }
                Assert.True(lDiffers, "the logo did not move");
                lForm.Top = 0; // Load raised it by 200 px, above the screen without a parent.

                var lTerms = Get<CheckButton>(lForm, "checkButtonShowAGBs");
                var lTermsGroup = Get<LayoutControlGroup>(lForm, "layoutControlGroupTCs");
                int lHeight = lForm.Height;
                lTerms.Checked = true;
                Pump(100);
                // Showing the terms makes the form 440 px taller, and hiding them brings back the
                // exact earlier height.
                Assert.Equal(lHeight + 440, lForm.Height);
                Assert.Equal(LayoutVisibility.Always, lTermsGroup.Visibility);
                Assert.Equal("Hide terms and conditions", lTerms.Text);
                lTerms.Checked = false;
                Pump(100);
                Assert.Equal(lHeight, lForm.Height);
                Assert.Equal(LayoutVisibility.Never, lTermsGroup.Visibility);
                lForm.Close();
            }
        }

        [Theory]
        [InlineData(true, "4.2.12/4.2.10")]
        [InlineData(false, "4.2.12/Unknown")]
        public void LicenceStampShowsLicenceDeviceAndVersionsAndClosesOnEscape(bool aAdminVersion, string aVersions)
        {
            using (var lEntities = LicenceTests.NewDatabase())
            {
                LicenceTests.AddSetting(lEntities, "Version", "4.2.12");
                if (aAdminVersion)
                {
                    // Without a VersionAdmin setting, the second part of the version field reads
                    // Unknown.
                    LicenceTests.AddSetting(lEntities, "VersionAdmin", "4.2.10");
                }
            }
            LicenceStaticTools.sLicenceXFile = new LicenceXFile { LicenceNumber = "GX-4711", LicenceType = LicenceTypes.Single, CompanyCode = "K17",
                CompanyShort = "Muster Bau", Company = "Muster Bau GmbH", Person = "Eva Muster" };
            LicenceStaticTools.sLicenceCoreData = new LicenceCoreData { ComputerName = "PC-17", OSVersion = "Unix 6.1", OSIs64Bit = true };

            // The form is not in a using block: Escape is expected to dispose it, and the test
            // checks that afterwards.
            var lForm = new LicenceStampDialog();
            lForm.Show();
            Pump(300);
            Assert.Equal("Licence: GX-4711", lForm.Text);
            Assert.Equal("GX-4711", Get<TextEdit>(lForm, "textEditLicenceNumber").Text);
            Assert.Equal("Single Premium", Get<TextEdit>(lForm, "textEditLicenceType").Text);
            Assert.Equal("K17 Muster Bau", Get<TextEdit>(lForm, "textEditLicencedTo").Text);
            Assert.Equal("Muster Bau GmbH Eva Muster", Get<TextEdit>(lForm, "textEditLicencedToAdditional").Text);
            Assert.Equal("PC-17", Get<TextEdit>(lForm, "textEditDeviceName").Text);
            Assert.StartsWith("Unix 6.1 64", Get<TextEdit>(lForm, "textEditDeviceOS").Text);
            Assert.Equal(aVersions, Get<TextEdit>(lForm, "textEditCurrentVersion").Text);
            // The timestamp field must be within a minute of now.
            Assert.True(DateTime.Now - DateTime.Parse(Get<TextEdit>(lForm, "textEditTimeStamp").Text) < TimeSpan.FromMinutes(1));

            // The form is activated first so the Escape key reaches it.
            lForm.Activate();
            Pump(200);
            Point lCentre = lForm.PointToScreen(new Point(lForm.ClientSize.Width / 2, lForm.ClientSize.Height / 2));
            Run("xdotool", $"mousemove {lCentre.X} {lCentre.Y} key Escape");
            Pump(2000, () => lForm.IsDisposed);
            // IsDisposed is read before the Dispose call on the next line, because that call would
            // make it true anyway.
            bool lClosed = lForm.IsDisposed;
            lForm.Dispose();
            Assert.True(lClosed, "Escape did not close the dialog");
        }

        [Theory]
        [InlineData(true, true, "Service valid until ", "PatchNotesDialog", "http://updates.example/5.1.0")]
        [InlineData(true, false, "No service contract. Service was valid until ", "StartUpDialog", "http://notes.example/5.1.0")]
        [InlineData(false, false, "No service contract.", "StartUpDialog", "http://notes.example/5.1.0")]
        public void PatchNotesBindUpdatesAndAClickOnTheLinkIsLogged(bool aHasContract, bool aServiceAvailable, string aServiceLine, string aLogModule, string aLinkShown)
        {
            using (var lEntities = LicenceTests.NewDatabase())
            {
                RightsManager.UserEnvironment.CurrentUser = new User { UserID = 7, UserName = "me" };
            }
            // With no contract, the service label gets no date appended.
            DateTime? lUntil = aHasContract ? new DateTime(2027, 3, 31) : (DateTime?)null;
            LicenceStaticTools.sLicenceXFile = new LicenceXFile();
            LicenceStaticTools.UpdateInfos = new List<UpdateInfo>
            {
                new UpdateInfo { NewGartetixXVersion = "5.1.0", UpdateType = UpdateTypes.Major, PatchNotes = "Faster start" + Environment.NewLine + Environment.NewLine + "New reports",
                    UpdatePath = "http://updates.example/5.1.0", ReleaseNotePath = "http://notes.example/5.1.0", ServiceAvailableUntil = lUntil, ServiceAvailable = aServiceAvailable },
                new UpdateInfo { NewGartetixXVersion = "5.0.3", UpdateType = UpdateTypes.Patch, PatchNotes = "Fixes", UpdatePath = "u2", ReleaseNotePath = "n2", ServiceAvailable = aServiceAvailable },
                new UpdateInfo { NewGartetixXVersion = "5.0.2", UpdateType = UpdateTypes.Minor, UpdatePath = "u3", ReleaseNotePath = "n3", ServiceAvailable = aServiceAvailable },
            };

            var lForm = new PatchNotesDialog();
            lForm.Show();
            Pump(300);
            Assert.Equal(aServiceLine + (lUntil?.ToString() ?? ""), Get<LabelControl>(lForm, "labelControlServiceUntil").Text);
            // The two newlines in PatchNotes split it into two list items under the version
            // heading.
            Assert.Contains("<h3>5.1.0 - Major update</h3></br><ul style=\"list-style-type:disc\"><li>Faster start</li><li>New reports</li></ul>",
                Get<Gartetix.GartetixX.Controls.RichTextEditorRibbon>(lForm, "richTextEditorPatchNotes").HtmlText);
            // When the service is available, the first update keeps its update path. Otherwise the
            // dialog replaces it with the release-note path.
            Assert.Equal(aLinkShown, LicenceStaticTools.UpdateInfos[0].UpdatePath);

            // Only the first card is open: fields can be hit on it alone.
            var lGrid = Get<GridControl>(lForm, "gridControlUpdateInfos");
            var lView = Get<LayoutView>(lForm, "layoutViewUpdateInfos");
            Assert.Same(LicenceStaticTools.UpdateInfos, lGrid.DataSource);
            Assert.Equal(3, lView.DataRowCount);
            var lHits = new List<Tuple<Point, int, string>>();
            // Every 4 px of the grid is hit-tested, and each point on a field is recorded with its
            // row handle and field name.
            for (int x = 0; x < lGrid.ClientSize.Width; x += 4)
            {
                for (int y = 0; y < lGrid.ClientSize.Height; y += 4)
                {
                    var lHit = lView.CalcHitInfo(new Point(x, y));
                    if (lHit.HitField != null)
                    {
                        lHits.Add(Tuple.Create(new Point(x, y), lHit.RowHandle, lHit.HitField.Column.FieldName));
                    }
                }
            }
            // Only row 0 is ever hit, so the other two cards are collapsed.
            Assert.Equal(new[] { 0 }, lHits.Select(h => h.Item2).Distinct());

            // Hovering the service field hints whether the update is covered by a service contract.
            Point lService = lGrid.PointToScreen(lHits.First(h => h.Item3 == "ServiceAvailable").Item1);
            // The 2 px offset keeps the pointer inside the field that was hit.
            Run("xdotool", $"mousemove {lService.X + 2} {lService.Y + 2}");
            Pump(500);
            Assert.Equal(ProLocalization.resMan.GetString(aServiceAvailable ? "TTServiceAvailable" : "TTServiceNotAvailable"),
                typeof(DevExpress.Utils.ToolTipController).GetField("_hintText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProLocalization.TTController));

            // A click on the link logs it; explorer.exe can't start here, the dialog says so without blocking.
            Point lLink = lGrid.PointToScreen(lHits.First(h => h.Item3 == "UpdatePath").Item1);
            Run("xdotool", $"mousemove {lLink.X + 2} {lLink.Y + 2} click 1");
            // Waits up to 2 s for a form that shows the message.
            Pump(2000, () => Application.OpenForms.Cast<Form>().Any(f => f.Controls.OfType<Label>().Any(l => l.Text == "The link could not be opened.")));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Controls.OfType<Label>().Any(l => l.Text == "The link could not be opened."));
            using (var lCheck = CurrentState.GetDefaultEntities())
            {
                // The click writes exactly one work log, under user 7 set above. Its module is
                // PatchNotesDialog when the service is available and StartUpDialog otherwise.
                var lLog = lCheck.WorkLogs.Single();
                Assert.Equal("Go to 5.1.0", lLog.Text);
                Assert.Equal(aLogModule, lLog.Module.ToString());
                Assert.Equal(7, lLog.UserID);
            }
            lForm.Close();
            Pump(100);
        }
    }
}
