using System;
using System.IO;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Tools;
using Xunit;
using Coop = Gartetix.GartetixX.Coop.Coop;

namespace GartetixXui.Tests
{
    // The ini folder and database set-up the tests share.
    internal static class TestIni
    {
        // A fresh ini folder like sample/ini; aProjectPath is [Pfad] ProjektspfadDefault.
        internal static string New(string aProjectPath = ".")
        {
            string lDir = Path.Combine(Path.GetTempPath(), "gx-" + Guid.NewGuid().ToString("N"), "ini");
            Directory.CreateDirectory(lDir);
            File.WriteAllText(Path.Combine(lDir, "GartetixX.ini"), $"[Datenbank]\nTyp=SqlCe\n\n[Pfad]\nProjektspfadDefault={aProjectPath}\nLogPfad=Log\n");
            return lDir;
        }

        // Sets this process up on the ini folder and creates its database the way the launcher does.
        internal static void CreateDatabase(string aIni)
        {
            IniTools.IniPath = aIni;
            Coop.InitializeInstance();
            Assert.True(Coop.SetUpDefaultDatabaseConnection((int)ServerType.SqlCe, false, null));
            CurrentState.GetDefaultDataStore(true).InitializeDatabase(false);
        }
    }
}
