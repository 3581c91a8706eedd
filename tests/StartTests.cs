/*
 * Tests the program's start in two ways. Most tests launch the built executable under Mono as a
 * child process with its own home folder, steer its windows through xdotool and read the log it
 * writes. The StartupForm tests build the form inside this process and reach its private controls
 * by reflection. Each test makes a fresh ini folder through TestIni and, where needed, seeds the
 * database with Users and Settings rows through Sql before the child starts. Child and Hold are
 * disposables, so the process and any held keys are released even when an assertion throws.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.StartUp;
using Gartetix.GartetixX.Tools;
using Xunit;

namespace GartetixXui.Tests
{
    // The start of the program: the start as a user runs it in a child process driven with
    // xdotool (paths that end the process), the login and launch-type steps in-process on StartupForm.
    public class StartTests
    {
        /// <summary>
        /// The test assembly's folder; the child names the executable by a relative path, so it
        /// runs with this as its working directory.
        /// </summary>
        private static readonly string sOut = AppDomain.CurrentDomain.BaseDirectory;

        // An ini folder whose mobile database folder holds a database file: offline mode is checked out.
        private static string NewMobileIni()
        {
            // The appended line lands in the [Pfad] section, because TestIni.New writes that
            // section last.
            string lIni = TestIni.New();
            File.AppendAllText(Path.Combine(lIni, "GartetixX.ini"), "ProjektspfadMobil=mobile\n");
            Directory.CreateDirectory(Path.Combine(lIni, "mobile"));
            // A zero-byte file: the tests using this folder stop at the launch-type choice, before
            // the database is opened.
            File.WriteAllText(Path.Combine(lIni, "mobile", "GartetixX.sdf"), "");
            return lIni;
        }

        /// <summary>
        /// Opens a new connection for each statement against the database file beside the ini,
        /// which is where TestIni.New's default project path "." puts it. The Users and Settings
        /// tables must already exist, made either by an earlier child run or by
        /// TestIni.CreateDatabase. The connection is closed before returning, so a child started
        /// afterwards sees the row.
        /// </summary>
        private static void Sql(string aIni, string aSql)
        {
            using (var lConnection = new SQLiteConnection("Data Source=" + Path.Combine(aIni, "GartetixX.sdf")))
            {
                lConnection.Open();
                using (var lCommand = new SQLiteCommand(aSql, lConnection))
                {
                    lCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The arguments go into the SQL text as quoted literals, so none of them may hold an
        /// apostrophe. SettingName carries the key the caller chooses: the machine name for the
        /// remembered login, Version for the version check.
        /// </summary>
        private static void AddSetting(string aIni, string aCategory, string aGroup, string aName, string aValue) =>
            Sql(aIni, "INSERT INTO Settings (SettingType, SettingCategory, SettingGroup, SettingName, Value, IsVisible, isVisibleLaptop, isVisibleCollab, AdminSetting, CreationDate, LastModifiedDate) " +
                      $"VALUES (0, '{aCategory}', '{aGroup}', '{aName}', '{aValue}', 0, 0, 0, 0, '2024-01-01', '2024-01-01')");

        /// <summary>
        /// The defaults give an active, non-system user whose password is the same text the tests
        /// type at login.
        /// </summary>
        private static void AddUser(string aIni, string aName = "anna", string aPassword = "geheim", int aIsSystemUser = 0, int aIsActive = 1) =>
            Sql(aIni, "INSERT INTO Users (UserName, FullName, Password, IsDefault, IsActive, IsGroup, IsSystemUser) " +
                      $"VALUES ('{aName}', 'Anna', '{aPassword}', 0, {aIsActive}, 0, {aIsSystemUser})");

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field name ends in a
        /// NullReferenceException. A wrong T ends in an InvalidCastException.
        /// </summary>
        private static T Field<T>(object aObject, string aName) =>
            (T)aObject.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aObject);

        // Shows the form in a message loop (the logo timer floods DoEvents) and reads it after a while.
        private static void RunAndLook(Form aForm, int aMilliseconds, Action aLook)
        {
            // The tick runs on the form's own thread inside Application.Run, so aLook reads the
            // controls on their owning thread.
            var lTimer = new System.Windows.Forms.Timer { Interval = aMilliseconds };
            lTimer.Tick += (s, e) =>
            {
                // Stopping first keeps a second tick, which the DoEvents flood could deliver, from
                // running aLook again while the form closes.
                lTimer.Stop();
                aLook();
                aForm.Close();
            };
            lTimer.Start();
            // Blocks until the tick closes the form, which ends the message loop; with 1500 ms the
            // form is looked at after about 1.5 s of running.
            Application.Run(aForm);
            lTimer.Dispose();
        }

        // The built program in a child process on this test's display, with its own home folder.
        private sealed class Child : IDisposable
        {
            public readonly Process Process;
            public readonly string Home;

            public Child(params string[] aArgs)
            {
                Home = Path.Combine(Path.GetTempPath(), "start-home-" + Guid.NewGuid().ToString("N"));
                // Each argument is wrapped in quotes so that a path stays one argument. With no
                // arguments the command is only the executable, which the "Not enough Arguments"
                // case relies on.
                var lInfo = new ProcessStartInfo("mono", "GartetixXui.exe " + string.Join(" ", aArgs.Select(a => "\"" + a + "\"")))
                {
                    WorkingDirectory = sOut,
                    UseShellExecute = false,
                };
                // Mono's path mapping lets Windows-style paths (backslashes, differing letter
                // case) resolve on this file system.
                lInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
                // A fresh HOME and XDG_DATA_HOME for each child keep each run's early log, which
                // EarlyLog reads, apart from other runs.
                lInfo.EnvironmentVariables["HOME"] = Home;
                lInfo.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(Home, "data");
                Process = Process.Start(lInfo);
            }

            // Log written before the login (local application data of the child).
            public string EarlyLog => Read(Path.Combine(Home, "data", "Gartetix", "GartetixX", "Log", "GartetixX.log"));

            public void Dispose()
            {
                // The child can still be running here when an assertion failed earlier.
                if (!Process.HasExited)
                {
                    Process.Kill();
                }
                Process.WaitForExit(5000);
            }
        }

        /// <summary>
        /// A missing file reads as empty, so a log check fails as an assertion rather than
        /// throwing.
        /// </summary>
        private static string Read(string aFile) => File.Exists(aFile) ? File.ReadAllText(aFile) : "";

        private static string XDo(string aArgs)
        {
            // Standard output is read to the end before waiting, so a full pipe cannot hold
            // xdotool up.
            var lInfo = new ProcessStartInfo("xdotool", aArgs) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var lProcess = Process.Start(lInfo))
            {
                // When a search finds nothing this is empty, which WaitWindow treats as "not shown
                // yet".
                string lOut = lProcess.StandardOutput.ReadToEnd();
                lProcess.WaitForExit(5000);
                return lOut.Trim();
            }
        }

        // Keys held down on the display, as a user holds them, until disposed.
        private sealed class Hold : IDisposable
        {
            private readonly string _keys;
            private readonly Process _process;

            public Hold(string aKeys)
            {
                _keys = aKeys;
                // The server lets the keys go when this xdotool ends, so it waits while they are held.
                _process = Process.Start(new ProcessStartInfo("xdotool", $"keydown {aKeys} sleep 120 keyup {aKeys}") { UseShellExecute = false });
                // Gives the server time to register the keys as down before a child is started
                // that reads them.
                Thread.Sleep(300);
            }

            public void Dispose()
            {
                // Ending the waiting xdotool releases the keys; the keyup sent after it releases
                // them explicitly as well.
                _process.Kill();
                _process.WaitForExit(5000);
                XDo("keyup " + _keys);
            }
        }

        // The screen's colour under the mouse pointer.
        private static Color ColourAtPointer()
        {
            // "--shell" prints lines such as "X=412"; each splits at '=' into a name and a number,
            // so lAt["X"] is 412.
            var lAt = XDo("getmouselocation --shell").Split('\n').Select(l => l.Split('=')).ToDictionary(l => l[0], l => int.Parse(l[1]));
            using (var lBitmap = new Bitmap(1, 1))
            {
                using (var lGraphics = Graphics.FromImage(lBitmap))
                {
                    // Copies the single screen pixel at the pointer into the bitmap's corner.
                    lGraphics.CopyFromScreen(lAt["X"], lAt["Y"], 0, 0, new Size(1, 1));
                }
                return lBitmap.GetPixel(0, 0);
            }
        }

        // Waits for a visible window with this exact name; its id, or null after the timeout.
        private static string WaitWindow(string aName, int aSeconds = 40)
        {
            // The do-while always searches once, so a timeout of 0 is a single immediate check, as
            // the Assert.Null calls use it.
            var lEnd = DateTime.Now.AddSeconds(aSeconds);
            do
            {
                // "^" and "$" anchor the name, so "Login" does not also match a longer title. When
                // several windows match, the first id is taken.
                string lId = XDo($"search --onlyvisible --name \"^{aName}$\"").Split('\n')[0];
                if (lId != "")
                {
                    return lId;
                }
                Thread.Sleep(300);
            } while (DateTime.Now < lEnd);
            return null;
        }

        // Clicks a button that goes away when clicked. On a busy machine a click that comes before
        // the window takes input is lost, so it clicks again while the button still shows.
        private static void Click(string aName)
        {
            // The named window is the button itself, so clicking at 5,5 inside it presses it.
            string lId = WaitWindow(aName, 10);
            Assert.True(lId != null, "window " + aName);
            // At most five rounds: each waits, clicks, then polls for up to five seconds until the
            // button's window is gone.
            for (int i = 0; i < 5 && lId != null; i++)
            {
                Thread.Sleep(500);
                XDo($"mousemove --window {lId} 5 5 click 1");
                var lEnd = DateTime.Now.AddSeconds(5);
                while (lId != null && DateTime.Now < lEnd)
                {
                    Thread.Sleep(300);
                    // Only the same window id counts, so another window with the same name does
                    // not keep the loop going.
                    lId = XDo($"search --onlyvisible --name \"^{aName}$\"").Split('\n').Contains(lId) ? lId : null;
                }
            }
        }

        // Mono may take half a minute to end a process from a background thread.
        private static void Ends(Child aChild)
        {
            Assert.True(aChild.Process.WaitForExit(60000), "the process ends");
            // Error paths such as the licence error also have to end with code 0.
            Assert.Equal(0, aChild.Process.ExitCode);
        }

        [Fact]
        public void Start_FreshIni_CreatesDatabase_LoginWithRememberedName_ThenLicenceCheckEndsIt()
        {
            string lIni = TestIni.New();
            // The first run on a fresh ini creates the database; Users and Settings rows can only
            // be added after this run.
            using (var lFirst = new Child(lIni))
            {
                Assert.NotNull(WaitWindow("Login"));
                Assert.True(File.Exists(Path.Combine(lIni, "GartetixX.sdf")));
                Assert.Contains("Launch: Check App Version", lFirst.EarlyLog);
                Assert.Contains("Launch: Start Login", lFirst.EarlyLog);
                Click("Close");
                Ends(lFirst);
            }

            AddUser(lIni);
            // The setting's name is the machine name and its value is the user name that the login
            // form fills in.
            AddSetting(lIni, "Login", "RememberedLoginName", Environment.MachineName, "anna");
            using (var lSecond = new Child(lIni))
            {
                Assert.NotNull(WaitWindow("Login"));
                Thread.Sleep(500);
                // The remembered name is filled in and the password has the focus.
                XDo("type --delay 30 wrong");
                XDo("key Return");
                // A wrong password leaves the process running and the Login window open.
                Thread.Sleep(1500);
                Assert.False(lSecond.Process.HasExited);
                Assert.NotNull(WaitWindow("Login", 1));
                // Clears the wrong password before the right one is typed.
                XDo("key ctrl+a BackSpace");
                XDo("type --delay 30 geheim");
                XDo("key Return");
                // After a successful login the licence check shows this dialog, and the start ends
                // on it, as the log assertion below shows.
                Assert.NotNull(WaitWindow("Error"));
                Click("OK");
                Ends(lSecond);
                Assert.Contains("User anna logged in", lSecond.EarlyLog);
                // After the login the log goes to the Log folder of the ini folder.
                Assert.Contains("Application closing due to Licence insert error", Read(Directory.GetFiles(Path.Combine(lIni, "Log")).Single()));
            }
        }

        [Theory]
        [InlineData(false, "Launch Error: Not enough Arguments")]
        [InlineData(true, "Launch Error: Ini Path not found")]
        public void Start_WithoutUsableIniFolder_ShowsMessageAndEnds(bool aGiveMissingFolder, string aLogLine)
        {
            // The path is never created, so the true case passes a folder that does not exist.
            string lMissing = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            using (var lChild = aGiveMissingFolder ? new Child(lMissing) : new Child())
            {
                Assert.NotNull(WaitWindow("Start-up"));
                Assert.Contains(aLogLine, lChild.EarlyLog);
                Click("OK");
                Ends(lChild);
            }
        }

        [Fact]
        public void Start_NoDatabase_YesHandsOverToAdminToolWithIniPath()
        {
            // The project path points at a folder with no database, which leads to the no-database
            // question.
            string lIni = TestIni.New("missing");
            using (var lChild = new Child(lIni))
            {
                Assert.NotNull(WaitWindow("No database found"));
                Click("Yes");
                string lAdmin = null;
                var lEnd = DateTime.Now.AddSeconds(30);
                while (lAdmin == null && DateTime.Now < lEnd)
                {
                    // Each /proc entry's cmdline holds the arguments separated by NUL characters;
                    // the match needs the admin tool's executable and this ini path, which shows
                    // the path was handed over.
                    lAdmin = Directory.GetDirectories("/proc").FirstOrDefault(d =>
                    {
                        string lCmd = Read(Path.Combine(d, "cmdline")).Replace('\0', ' ');
                        return lCmd.Contains("GartetixXAdmin.exe") && lCmd.Contains(lIni);
                    });
                    Thread.Sleep(300);
                }
                Assert.NotNull(lAdmin);
                // The /proc directory's name is the process id; the admin tool is killed so that
                // it does not outlive the test.
                using (var lAdminProcess = Process.GetProcessById(int.Parse(Path.GetFileName(lAdmin))))
                {
                    lAdminProcess.Kill();
                }
                // Mono at times never returns from Environment.Exit called on the start's background
                // worker right after starting another program (seen by hand too, with every window
                // already closed); then only the closed dialog shows that the start ended.
                if (!lChild.Process.WaitForExit(60000))
                {
                    Assert.Null(WaitWindow("No database found", 0));
                    return;
                }
                // This is only reached when the child did end within the wait.
                Assert.Equal(0, lChild.Process.ExitCode);
            }
        }

        [Fact]
        public void Start_DatabaseOfNewerVersion_IsRefused()
        {
            string lIni = TestIni.New();
            TestIni.CreateDatabase(lIni);
            // A version higher than the running program makes the start refuse this database.
            AddSetting(lIni, "Application", "General", "Version", "99.0.0");
            using (var lChild = new Child(lIni))
            {
                Assert.NotNull(WaitWindow("Application not up to date"));
                Click("OK");
                Ends(lChild);
                Assert.Contains("Launch Error: Check App Version Failed", lChild.EarlyLog);
                // Refusal happens before the login starts.
                Assert.DoesNotContain("Launch: Start Login", lChild.EarlyLog);
            }
        }

        // Keys held from before the start: Left Alt+V skips the version check, Left Ctrl gives the
        // support login with the fields in the support colour, where only a system user logs in.
        [Fact]
        public void Start_HeldKeys_AltVSkipsVersionCheck_CtrlGivesSupportLogin()
        {
            string lIni = TestIni.New();
            TestIni.CreateDatabase(lIni);
            AddSetting(lIni, "Application", "General", "Version", "99.0.0");
            // The keys are held before the child starts. The using blocks dispose the child before
            // releasing the keys.
            using (new Hold("alt+v"))
            using (var lChild = new Child(lIni))
            {
                Assert.NotNull(WaitWindow("Login"));
                Assert.Contains("Application Version Check SKIPPED by KeyCombination", lChild.EarlyLog);
                Click("Close");
                Ends(lChild);
            }

            // With the version row gone, the second run passes the version check without Alt+V.
            Sql(lIni, "DELETE FROM Settings WHERE SettingName = 'Version'");
            AddUser(lIni);
            // The fifth argument 1 makes this a system user, the only kind accepted in the support
            // login.
            AddUser(lIni, "support", "hilfe", 1);
            using (var lChild = new Child(lIni))
            {
                // Ctrl is held only until the Login window shows, so the later typing is not
                // Ctrl-modified.
                using (new Hold("ctrl"))
                {
                    Assert.NotNull(WaitWindow("Login"));
                }
                Thread.Sleep(500);
                // The user name field lies 48 pixels above the login button.
                XDo($"mousemove --window {WaitWindow("Login")} 150 5 mousemove_relative -- 0 -48 click 1");
                // The user name field is painted in the support colour constant.
                Assert.Equal(GartetixConstant.GartetixBlue.ToArgb(), ColourAtPointer().ToArgb());
                XDo("type --delay 30 anna");
                XDo("key Tab");
                XDo("type --delay 30 geheim");
                XDo("key Return");
                // In the support login the ordinary user anna is refused, so the Login window
                // stays.
                Thread.Sleep(1500);
                Assert.NotNull(WaitWindow("Login", 1));
                // shift+Tab goes back to the user name field, and ctrl+a BackSpace empties it.
                XDo("key shift+Tab ctrl+a BackSpace");
                XDo("type --delay 30 support");
                XDo("key Tab ctrl+a BackSpace");
                XDo("type --delay 30 hilfe");
                XDo("key Return");
                // The support user gets through to the licence check, whose error dialog follows.
                Assert.NotNull(WaitWindow("Error"));
                Click("OK");
                Ends(lChild);
                Assert.Contains("Gartetix-Support Login activated", lChild.EarlyLog);
                Assert.DoesNotContain("User anna logged in", lChild.EarlyLog);
                Assert.Contains("User support logged in", lChild.EarlyLog);
            }
        }

        // Single sign-on (Security/General/SettingAdminLoginType = 1): the user named like the
        // Windows user logs in without the panel; with no such user the code's message ends the start,
        // and a locked-out (inactive) one ends it before the licence check.
        [Theory]
        [InlineData(1, "Error")]
        [InlineData(null, "Notice")]
        [InlineData(0, null)]
        public void Start_SingleSignOn_LogsInWindowsUserWithoutPanel(int? aUserActive, string aWindow)
        {
            string lIni = TestIni.New();
            TestIni.CreateDatabase(lIni);
            AddSetting(lIni, "Security", "General", "SettingAdminLoginType", "1");
            if (aUserActive != null)
            {
                AddUser(lIni, Environment.UserName, aIsActive: aUserActive.Value);
            }
            using (var lChild = new Child(lIni))
            {
                if (aWindow != null)
                {
                    Assert.NotNull(WaitWindow(aWindow));
                    // Single sign-on never shows the login panel.
                    Assert.Null(WaitWindow("Login", 0));
                    Click("OK");
                }
                Ends(lChild);
                // The log line may be in the early log or in the ini Log folder file; Single
                // requires exactly one file there.
                string lLog = lChild.EarlyLog + Read(Directory.GetFiles(Path.Combine(lIni, "Log")).Single());
                Assert.Contains(aUserActive == 1 ? $"Windows user {Environment.UserName} logged in" : "Launch Error: Login Failed", lLog);
            }
        }

        [Fact]
        public void Start_OfflineModeCheckedOut_OffersLaunchTypeChoice_CancelEnds()
        {
            string lIni = NewMobileIni();
            using (var lChild = new Child(lIni))
            {
                // The choice comes before any database work, so it shows while the login does not.
                Assert.True(WaitWindow("Continue", 20) != null, "launch-type choice shown");
                Assert.Null(WaitWindow("Login", 0));
                Click("Cancel");
                Ends(lChild);
            }
        }

        [Fact]
        public void StartupForm_ShowsLogoVersionAndStatus()
        {
            // IniTools.IniPath is static, so this sets it for the whole test process.
            IniTools.IniPath = TestIni.New();
            using (var lForm = new StartupForm(GartetixApplicationFamily.GartetixX))
            {
                bool lVisible = false;
                string lVersion = null, lStatus = null;
                System.Drawing.Image lLogo = null;
                RunAndLook(lForm, 1500, () =>
                {
                    lVisible = lForm.Visible;
                    lVersion = Field<Control>(lForm, "labelVersion").Text;
                    lStatus = Field<Control>(lForm, "labelStatus").Text;
                    lLogo = Field<DevExpress.XtraEditors.PictureEdit>(lForm, "pictureEdit").Image;
                });
                Assert.True(lVisible);
                Assert.Equal(" " + SystemTools.GetRunningVersion().ToString(3), lVersion);
                Assert.Equal(ProLocalization.resMan.GetString("LoadingApplication"), lStatus);
                Assert.NotNull(lLogo);
            }
        }

        [Fact]
        public void StartupForm_Login_RefusesEmptyAndWrongPasswordWithMark_AcceptsRightOne()
        {
            string lIni = TestIni.New();
            // CreateDatabase also points IniTools.IniPath at this folder.
            TestIni.CreateDatabase(lIni);
            AddUser(lIni);
            using (var lForm = new StartupForm(GartetixApplicationFamily.GartetixX))
            {
                bool? lProceed = null;
                // lProceed stays null until the form raises LoginHandler, which it does only after
                // an accepted login.
                lForm.LoginHandler += (s, e) => lProceed = e.Proceed;
                lForm.Show();
                lForm.ChangeLoginPanelVisibility(true, "anna");
                var lPassword = Field<Control>(lForm, "texteditPassword");
                var lLogin = Field<Button>(lForm, "buttonLogin");
                var lMarks = Field<ErrorProvider>(lForm, "dxErrorProvider");
                // An empty password and a wrong one are both refused with an error mark on the
                // password field and no LoginHandler call.
                foreach (string lWrong in new[] { "", "falsch" })
                {
                    lPassword.Text = lWrong;
                    lLogin.PerformClick();
                    Assert.NotEqual("", lMarks.GetError(lPassword));
                    Assert.Null(lProceed);
                }

                lPassword.Text = "geheim";
                lLogin.PerformClick();
                // An accepted login clears the mark and hides the login group.
                Assert.Equal("", lMarks.GetError(lPassword));
                Assert.True(lProceed);
                Assert.Equal(LayoutVisibility.Never, Field<DevExpress.XtraLayout.LayoutControlGroup>(lForm, "layoutControlGroupLogin").Visibility);
                lForm.Close();
            }
        }

        [Fact]
        public void StartupForm_OfflineModeCheckedOut_OffersLaunchTypeChoice()
        {
            IniTools.IniPath = NewMobileIni();
            try
            {
                using (var lForm = new StartupForm(GartetixApplicationFamily.GartetixX))
                {
                    bool? lProceed = null;
                    lForm.LoginHandler += (s, e) => lProceed = e.Proceed;
                    lForm.Show();
                    // Before a choice is made the launch mode is None.
                    Assert.Equal(LayoutVisibility.Always, Field<DevExpress.XtraLayout.LayoutControlGroup>(lForm, "layoutControlGroupLaunchType").Visibility);
                    Assert.Equal(InternalLicenceType.None, lForm.LaunchMode);

                    // Continuing with no value chosen selects offline (mobile) mode.
                    Field<DevExpress.XtraEditors.RadioGroup>(lForm, "radioGroupLaunchType").EditValue = null;
                    Field<Button>(lForm, "simpleButtonLaunchTypeContinue").PerformClick();
                    Assert.True(RightsManager.IsInOfflineMode);
                    Assert.Equal(InternalLicenceType.PROMANX_MOBILE, lForm.LaunchMode);
                    Assert.True(lProceed);
                    lForm.Close();
                }
            }
            finally
            {
                // The offline flag is static, so it is reset for the tests that run after this
                // one, even when an assertion fails.
                RightsManager.IsInOfflineMode = false;
            }
        }
    }
}
