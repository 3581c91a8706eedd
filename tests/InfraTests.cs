/*
 * Covers three pieces of start-up infrastructure. LogoRender draws into a DevExpress PictureEdit
 * in each LogoRenderMode. ErrorLogger filters by level into a numbered log file. An ini file under
 * IniTools.IniPath supplies the database type and the database and log paths that Coop resolves.
 * The logger and ini tests each work in a fresh random folder in the temp directory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.StartUp;
using Gartetix.GartetixX.Tools;
using Xunit;
using Coop = Gartetix.GartetixX.Coop.Coop;

namespace GartetixXui.Tests
{
    public class InfraTests
    {
        [Theory]
        [InlineData(LogoRenderMode.RenderFlat)]
        [InlineData(LogoRenderMode.RenderFlatMoving)]
        [InlineData(LogoRenderMode.Render3D)]
        [InlineData(LogoRenderMode.Render3DMoving)]
        public void LogoRendersInEachMode(LogoRenderMode aMode)
        {
            // A dark background whose blue is only 3 above its red, so it counts as neither blue
            // nor warm in the checks below.
            Color lBack = Color.FromArgb(46, 46, 49);
            using (var lForm = new Form())
            {
                // Large enough that the lower facets' colour would pass 255 if not held there.
                var lPicture = new PictureEdit { Width = 500, Height = 500 };
                lForm.Controls.Add(lPicture);
                // The form is shown so that the picture has a handle and a place on screen for the
                // pointer step.
                lForm.Show();
                using (var lRender = new LogoRender(lPicture, aMode, lBack))
                {
                    // Sixty frames move the moving modes through a run of states, and every call
                    // must return true.
                    for (int i = 0; i < 60; i++)
                    {
                        Assert.True(lRender.DrawLogo(false));
                    }

                    var lImage = (Bitmap)lPicture.Image;
                    int Count(Func<Color, bool> aIs)
                    {
                        int lCount = 0;
                        // Samples every third pixel each way. A 500 x 500 image gives 167 x 167 =
                        // 27889 samples, so the threshold of 500 is about 1.8 % of them.
                        for (int x = 0; x < lImage.Width; x += 3)
                        {
                            for (int y = 0; y < lImage.Height; y += 3)
                            {
                                if (aIs(lImage.GetPixel(x, y)))
                                {
                                    lCount++;
                                }
                            }
                        }
                        return lCount;
                    }
                    // The blue facets of the X cover a good part of the picture.
                    int lBlue = Count(p => p.B > p.R + 40);
                    Assert.True(lBlue > 500, "blue pixels: " + lBlue);

                    // Day mode of the 3D modes with the pointer right on the logo's centre: the sun
                    // stands straight above, and the facets take the warm day colour.
                    if (aMode == LogoRenderMode.Render3D || aMode == LogoRenderMode.Render3DMoving)
                    {
                        // Screen point built from the form's and the picture's Left/Top plus half
                        // the picture's size.
                        Cursor.Position = new Point(lForm.Left + lPicture.Left + lPicture.Width / 2, lForm.Top + lPicture.Top + lPicture.Height / 2);
                        Assert.True(lRender.DrawLogo(true));
                        // Warm means red at least 21 above blue and above 150.
                        int lWarm = Count(p => p.R > p.B + 20 && p.R > 150);
                        Assert.True(lWarm > 500, "warm pixels: " + lWarm);
                    }
                }
            }
        }

        [Fact]
        public void LogLinesReachTheLogFile()
        {
            string lFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Threshold Info, the random folder, and the number 42, which appears in the file name
            // read below.
            ErrorLogger.StaticLogger.Init(ErrorLogLevel.Info, lFolder, 42);
            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "disk full", null);
            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "too detailed", null);

            // Under an Info threshold the Error line is written and the Verbose line is left out.
            string lLog = File.ReadAllText(Path.Combine(lFolder, "GartetixX_42.log"));
            Assert.Contains("disk full", lLog);
            Assert.DoesNotContain("too detailed", lLog);
        }

        [Fact]
        public void IniFolderGivesTheDatabaseAndLogPaths()
        {
            string lIni = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(lIni, "db"));
            // The ini sets database type SqlCe and the relative folders "db" and "Logs", which
            // come back resolved against the ini folder.
            File.WriteAllText(Path.Combine(lIni, "GartetixX.ini"), "[Datenbank]\r\nTyp=SqlCe\r\n[pfad]\r\nProjektspfadDefault = db\r\nLogPfad=Logs\r\n");
            IniTools.IniPath = lIni;
            Coop.InitializeInstance();

            Assert.Equal(ServerType.SqlCe, DataStore.GetDatabaseTypeFromIniFile());
            Assert.True(Coop.SetUpDefaultDatabaseConnection((int)ServerType.SqlCe, false, null));
            Assert.Equal(Path.Combine(lIni, "db"), Coop.Instance.GartetixXDatabasePath);
            Assert.Equal(Path.Combine(lIni, "Logs"), Coop.Instance.LoggingPath);

            // Once the database folder is gone, setting up the default connection returns false.
            Directory.Delete(Path.Combine(lIni, "db"));
            Assert.False(Coop.SetUpDefaultDatabaseConnection((int)ServerType.SqlCe, false, null));
        }
    }
}
