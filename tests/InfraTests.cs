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
            Color lBack = Color.FromArgb(46, 46, 49);
            using (var lForm = new Form())
            {
                var lPicture = new PictureEdit { Width = 300, Height = 300 };
                lForm.Controls.Add(lPicture);
                lForm.Show();
                using (var lRender = new LogoRender(lPicture, aMode, lBack))
                {
                    for (int i = 0; i < 60; i++)
                    {
                        Assert.True(lRender.DrawLogo(false));
                    }

                    var lImage = (Bitmap)lPicture.Image;
                    int lBlue = 0;
                    for (int x = 0; x < lImage.Width; x += 3)
                    {
                        for (int y = 0; y < lImage.Height; y += 3)
                        {
                            Color lPixel = lImage.GetPixel(x, y);
                            if (lPixel.B > lPixel.R + 40)
                            {
                                lBlue++;
                            }
                        }
                    }
                    // The blue facets of the X cover a good part of the picture.
                    Assert.True(lBlue > 500, "blue pixels: " + lBlue);
                }
            }
        }

        [Fact]
        public void LogLinesReachTheLogFile()
        {
            string lFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ErrorLogger.StaticLogger.Init(ErrorLogLevel.Info, lFolder, 42);
            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "disk full", null);
            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "too detailed", null);

            string lLog = File.ReadAllText(Path.Combine(lFolder, "GartetixX_42.log"));
            Assert.Contains("disk full", lLog);
            Assert.DoesNotContain("too detailed", lLog);
        }

        [Fact]
        public void IniFolderGivesTheDatabaseAndLogPaths()
        {
            string lIni = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(lIni, "db"));
            File.WriteAllText(Path.Combine(lIni, "GartetixX.ini"), "[Datenbank]\r\nTyp=SqlCe\r\n[pfad]\r\nProjektspfadDefault = db\r\nLogPfad=Logs\r\n");
            IniTools.IniPath = lIni;
            Coop.InitializeInstance();

            Assert.Equal(ServerType.SqlCe, DataStore.GetDatabaseTypeFromIniFile());
            Assert.True(Coop.SetUpDefaultDatabaseConnection((int)ServerType.SqlCe, false, null));
            Assert.Equal(Path.Combine(lIni, "db"), Coop.Instance.GartetixXDatabasePath);
            Assert.Equal(Path.Combine(lIni, "Logs"), Coop.Instance.LoggingPath);

            Directory.Delete(Path.Combine(lIni, "db"));
            Assert.False(Coop.SetUpDefaultDatabaseConnection((int)ServerType.SqlCe, false, null));
        }
    }
}
