/*
 * Runs the application start-up: a BackgroundWorker walks through the launch steps while a modal
 * StartupForm shows progress and the login panel. InitializeInBackground runs the steps in a fixed
 * order: optional early login, Coop and ini checks, the default connection, culture, database
 * backup and migrations, the version check, login, licence, settings, table checks, template
 * migration, work-log cleanup and the Obterex trade sync. A failing step sets _launchState to
 * Abort and returns. When the worker finishes, BackgroundWorkDone either ends the process or shows
 * at most one data-integrity warning from flags set by CheckAndFixTables, then raises
 * LaunchStateUpdated. Each login step blocks the worker by polling _userLoginProceed, which the
 * form's LoginHandler event sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DocumentFormat.OpenXml.Presentation;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Controls;
using Gartetix.GartetixX.Coop;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Migration;
using Gartetix.GartetixX.Tools;
using Color = System.Drawing.Color;
using DataStore = Gartetix.GartetixX.Data.DataStore;
using ScrollBars = Gartetix.GartetixX.Data.ScrollBars;
using SystemInfo = Gartetix.GartetixX.Tools.SystemInfo;
using XControllerErrorHandling = Gartetix.GartetixX.Data.XControllerErrorHandling;

namespace Gartetix.GartetixX.StartUp
{
    using Coop = Gartetix.GartetixX.Coop.Coop;

    /// <summary>
    /// Owns the worker and the startup form. Call Init once to run the launch, CloseLauncher to
    /// close the form, and Dispose to release both. Most results of the launch are not return
    /// values: they are written into static state such as RightsManager, Coop, SettingsManager and
    /// LoginManager, which the rest of the application reads afterwards.
    /// </summary>
    public class Launcher : IDisposable
    {
        /// <summary>
        /// Seven data-integrity flags. CheckAndFixTables sets them, and only when Coop is enabled.
        /// BackgroundWorkDone reads them and reports only the first true one in this declaration
        /// order. None of them aborts the launch.
        /// </summary>
        private bool _foundItemsWithStatusInWrongCollection;
        private bool _foundItemsWithWrongSubItemCode;
        private bool _foundDuplicateItemsAndOrReports;
        private bool _foundItemWithParentInOtherReport;
        private bool _foundItemWithPredecessorInOtherChain;
        private bool _foundDuplicateCompaniesInCentralAddressbook;
        private bool _foundDuplicateEmployeesInCentralAddressbook;
        /// <summary>
        /// Family given to the constructor. It decides which dialog appears when no database is
        /// found and which families skip the offline check and the work-log entries. It also sets
        /// the flag passed when the licence is read.
        /// </summary>
        private readonly GartetixApplicationFamily _applicationFamilyType;

        /// <summary>
        /// Init sets it to Done before the worker starts. Each failure path in the background steps
        /// sets it to Abort, and BackgroundWorkDone ends the process when it is not Done.
        /// </summary>
        private LaunchState _launchState;              // holds state of the launch process
        /// <summary>
        /// A public delegate field rather than an event, so holders of the launcher can assign or
        /// invoke it directly. BackgroundWorkDone raises it with a string sender and the final
        /// state, and DoObterexSync raises it early with Abort. Dispose sets it to null.
        /// </summary>
        public EventHandler<LaunchStateEventArgs> LaunchStateUpdated;


        /// <summary>
        /// Init wires it up: DoWork runs InitializeInBackground, ProgressChanged updates the form
        /// and RunWorkerCompleted calls BackgroundWorkDone. Cancellation and progress reporting are
        /// switched on there as well.
        /// </summary>
        private BackgroundWorker _bgndWorker = new BackgroundWorker();
        private StartupForm _startUpUi;
        /// <summary>
        /// Start time of the launch. The constructor takes it again, and it is saved with the
        /// ProgramOpened measurement point once the database steps have succeeded.
        /// </summary>
        private DateTime _startUp = DateTime.Now;
        private bool _disposed;
        /// <summary>
        /// Running process name and version, filled by CheckApplicationVersion. CheckLicence later
        /// uses Item2 as the value it writes back into the version setting.
        /// </summary>
        private Tuple<string, Version> _appVersion = null;
        /// <summary>
        /// Stored version parsed from settings. It stays null when the setting is empty and is left
        /// unset or default when parsing fails.
        /// </summary>
        private Version _appVersionInDatabase;
        /// <summary>
        /// True when Left Alt and V were held during the version check. CheckLicence then writes a
        /// work-log entry that records the override.
        /// </summary>
        private bool _updateVersionOverwritten;
        /// <summary>
        /// CheckApplicationVersion sets it when the stored version is missing, lower than the
        /// running one, or overridden by the key combination. CheckLicence then saves the running
        /// version.
        /// </summary>
        private bool _updateVersionInDatabase;
        /// <summary>
        /// Either "Version" or "VersionAdmin". CheckApplicationVersion chooses it and CheckLicence
        /// reuses it, so the version setting that is read and the one that is written are the same
        /// row.
        /// </summary>
        private string _settingName;
        /// <summary>
        /// Starts as true. DoObterexSync reports 100 percent only while it is true.
        /// </summary>
        private bool _migrationAllowed = true;
        /// <summary>
        /// HandleLogin polls it once a second, and Ui_LoginHandler sets it from
        /// LoginEventArgs.Proceed.
        /// </summary>
        private bool _userLoginProceed;
        /// <summary>
        /// Set to DatabaseRecoverMode when the ProjektAdmin family confirms the no-database dialog.
        /// Callers read it through SpecialLaunchMode after Init has returned.
        /// </summary>
        private ApplicationSpecialLaunchMode _specialLaunchMode;

        public ApplicationSpecialLaunchMode SpecialLaunchMode => _specialLaunchMode;

        /// <summary>
        /// Sets the family on RightsManager before anything else, because later steps such as
        /// InitializeDatabase read it from there and not from this instance. The StartupForm is
        /// created here, on the calling thread, so that thread owns it when Init shows it.
        /// </summary>
        public Launcher(GartetixApplicationFamily aApplicationFamilyType)
        {
            _applicationFamilyType = aApplicationFamilyType;
            RightsManager.CurrentApplicationFamily = _applicationFamilyType;
            _startUpUi = new StartupForm(_applicationFamilyType);
            _startUp = DateTime.Now;
        }

        /// <summary>
        /// Call it once. A second call would subscribe the handlers again, and RunWorkerAsync
        /// throws while the worker is still busy.
        /// </summary>
        public void Init()
        {
            _bgndWorker.DoWork += InitializeInBackground;
            _bgndWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            _bgndWorker.RunWorkerCompleted += BackgroundWorkDone;
            _bgndWorker.WorkerSupportsCancellation = true;
            _bgndWorker.WorkerReportsProgress = true;

            // Success is the default, and only the failure paths change it, so a step that returns
            // without setting Abort counts as a successful launch.
            _launchState = LaunchState.Done;
            // The worker starts before the dialog is shown. Its progress and completion events go
            // through the synchronization context captured here, so they run on this thread once
            // the dialog's message loop is pumping.
            _bgndWorker.RunWorkerAsync();

            // Blocks the caller until the form is closed, for example through CloseLauncher.
            // Meanwhile the background steps run and use this form as the owner of their message
            // dialogs.
            _startUpUi.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread. Each step depends on the one before it: the connection must
        /// exist before migrations, and login must finish before licence and dependencies. Failures
        /// either set Abort and return, or end the process directly with Environment.Exit from a
        /// dialog or a helper. Any exception that reaches the outer catch also sets Abort.
        /// </summary>
        private void InitializeInBackground(object sender, DoWorkEventArgs e)
        {
            try
            {
                // When the form starts with LaunchMode None, the worker waits here until the user
                // proceeds on the form before doing anything else. Afterwards the handler is
                // detached again, so later waits in StartLogin subscribe afresh.
                if (_startUpUi.LaunchMode == InternalLicenceType.None)
                {
                    _startUpUi.LoginHandler += Ui_LoginHandler;
                    HandleLogin().GetAwaiter().GetResult();
                    _startUpUi.SetLoginHandler = false;
                    _startUpUi.LoginHandler -= Ui_LoginHandler;
                }

                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Coop InitializeInstance", null);
                // Coop is initialised before the connection set-up below, which is a Coop call.
                Coop.InitializeInstance();

                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Checking Parameter", null);
                // Three nested checks in a row: parameters complete, ini directory present, and
                // default connection set up. Each else-branch logs the problem, shows a message
                // and aborts.
                if (IniTools.CheckParameterComplete())
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Checking Ini Directory" + IniTools.IniPath, null);
                    if (Directory.Exists(IniTools.IniPath))
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Setting up Default Database Connection", null);
                        // The set-up uses the database type read from the ini file, the current
                        // offline flag and the server version held by DataStore. When it succeeds
                        // the branch is empty and the launch continues.
                        if (Coop.SetUpDefaultDatabaseConnection((int)DataStore.GetDatabaseTypeFromIniFile(),
                            RightsManager.IsInOfflineMode, DataStore.ServerVersion))
                        {
                            // Continue as intendet
                        }
                        else
                        {
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Database Issue", null);
                            bool lErrorHappened = true;

                            // In offline mode the warning is shown and control falls through to
                            // the abort below, because lErrorHappened stays true.
                            if (RightsManager.IsInOfflineMode)
                            {
                                MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("MobileDatabaseNotFound"),
                                   ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                            }
                            else
                            {
                                // If the ProjektAdmin family confirms with OK, the method returns
                                // with _launchState still Done. BackgroundWorkDone then treats the
                                // launch as finished, and none of the later steps run, so callers
                                // must check SpecialLaunchMode. Cancel falls through to the abort.
                                if (_applicationFamilyType == GartetixApplicationFamily.ProjektAdmin)
                                {
                                    if (MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("NoDatabaseFoundStartingAdminDbTool"), ProLocalization.resManError.GetString("NoDatabaseFound"), MessageBoxButtons.OKCancel, MessageDialogIcon.Warning) == DialogResult.OK)
                                    {
                                        _specialLaunchMode = ApplicationSpecialLaunchMode.DatabaseRecoverMode;
                                        lErrorHappened = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    // For other families, Yes starts GartetixXAdmin.exe, given
                                    // only as a file name, with the ini path as its sole argument,
                                    // and then ends this process at once. No falls through to the
                                    // abort.
                                    if (MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("NoDatabaseFoundOptions"), ProLocalization.resManError.GetString("NoDatabaseFound"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning) == DialogResult.Yes)
                                    {
                                        var startInfo = new ProcessStartInfo();
                                        startInfo.FileName = "GartetixXAdmin.exe";
                                        startInfo.Arguments = IniTools.IniPath; //this is the argument

                                        var exeProcess = new Process();
                                        exeProcess.StartInfo = startInfo;
                                        exeProcess.Start();  //Start the process

                                        Environment.Exit(0);
                                    }
                                }
                            }

                            // Start end the whole Launcher
                            if (lErrorHappened)
                            {
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Parameter check failed", null);
                                MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("ArgumentCheckFailed"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                                _launchState = LaunchState.Abort;
                                return;
                            }
                        }
                    }
                    else
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Ini Path not found", null);
                        MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("CouldNotFindIniPath"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                        _launchState = LaunchState.Abort;
                        return;
                    }
                }
                else
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Not enough Arguments", null);
                    MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("NotEnoughApplicationArguments"), ProLocalization.resManError.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                    _launchState = LaunchState.Abort;
                    return;
                }

                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Getting GartetixX TempFolderName", null);
                // The temp folder is a gartetixX subfolder of the user's temp path. If it cannot
                // be created, the failure is only logged and the launch goes on.
                string lTempFolderName = Path.Combine(Path.GetTempPath(), "gartetixX");
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: GartetixX TempFolderName: " + lTempFolderName, null);

                try
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Checking if Temp Directory exists", null);
                    if (!Directory.Exists(lTempFolderName))
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Creating Temp Directory", null);
                        Directory.CreateDirectory(lTempFolderName);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, $"Could not verify and create TempFolder at {lTempFolderName}", ex);
                }

                // Percentages reported here and in the helpers rise as 0, 3, 6, 10, 12 to 16, 20,
                // 26, 30, 40, 50, 55, 70, 75, 80, 90, 99 and 100. Values from 30 to 39 make
                // BackgroundWorker_ProgressChanged call the form differently.
                _bgndWorker.ReportProgress(0, ProLocalization.resMan.GetString("StartupInitMainForm"));

                // Apply local-specific Language-Settings early to display everything right & enable translation-routines
                _bgndWorker.ReportProgress(3, ProLocalization.resMan.GetString("StartupLocalization"));
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Set Thread Language", null);
                // Switches this worker thread and the thread defaults to the installed UI culture.
                // Resource lookups made by later steps therefore use that culture.
                SetThreadLanguage();

                // Startup work
                _bgndWorker.ReportProgress(6, ProLocalization.resMan.GetString("StartupCollectSystemInfo"));
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Log System Info", null);
                ErrorLogger.StaticLogger.LogSystemInformation();

                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Check Databasetype: " + AdminSettings.DatabaseType, null);
                // An empty database type skips every database step, including login, licence and
                // dependencies, and goes straight to the Obterex sync.
                if (AdminSettings.DatabaseType != "")
                {
                    // Initialize Database
                    _bgndWorker.ReportProgress(10, ProLocalization.resMan.GetString("StartupInitDatabase"));
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Initializing Database", null);
                    // InitializeDatabase shows its own dialog for most of its failures, so a false
                    // result can be followed by this second message.
                    if (InitializeDatabase(_bgndWorker) == false)
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Initialize Database failed", null);
                        MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("CouldNotInitializeDatabase"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                        _launchState = LaunchState.Abort;
                        return;
                    }
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Database Initialized", null);

                    // Get and Cache settings values which are to be used application wide later
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Load Settings", null);
                    // Any() is called only to force the Settings collection to be enumerated. Its
                    // result is discarded.
                    SettingsManager.Settings.Any();

                    // IniTools.CheckParameterComplete() check is done before database has been launched if something is wrong with the connection.
                    if (_applicationFamilyType != GartetixApplicationFamily.GarteTixXtra && _applicationFamilyType != GartetixApplicationFamily.Mob_Smarty && _applicationFamilyType != GartetixApplicationFamily.AdminTools)
                    {
                        using (var lEntities = CurrentState.GetDefaultEntities(false))
                        {
                            RightsManager.CheckForOfflineMode(lEntities);
                        }
                    }

                    // log system information again to have OfflineMode properly logged
                    ErrorLogger.StaticLogger.LogSystemInformation(IniTools.IniFilePath, RightsManager.UserEnvironment.OfflineModeAvailable, RightsManager.IsInOfflineMode);

                    // Check App Version
                    _bgndWorker.ReportProgress(20, ProLocalization.resMan.GetString("StartupCheckVersion"));
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Check App Version", null);
                    // Version check, login and licence are nested, so each one runs only when the
                    // one before it returned true. CheckLicence can also end the process itself.
                    if (CheckApplicationVersion(_bgndWorker))
                    {
                        // Login
                        _bgndWorker.ReportProgress(30, ProLocalization.resMan.GetString("StartUpLogin"));
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Start Login", null);
                        if (StartLogin())
                        {
                            _bgndWorker.ReportProgress(40, ProLocalization.resMan.GetString("StartUpCheckLicence"));
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Check Licence", null);
                            if (!CheckLicence())
                            {
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Check Licence Failed", null);
                                _launchState = LaunchState.Abort;
                                return;
                            }
                        }
                        else
                        {
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Login Failed", null);
                            _launchState = LaunchState.Abort;
                            return;
                        }
                    }
                    else
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Check App Version Failed", null);
                        _launchState = LaunchState.Abort;
                        return;
                    }

                    _bgndWorker.ReportProgress(50, ProLocalization.resMan.GetString("StartupLoadUserSettings"));
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Initialize Dependencies", null);
                    // InitializeDependencies needs the logged-in user and the loaded rights, so it
                    // has to come after StartLogin and CheckLicence.
                    if (!InitializeDependencies(_bgndWorker))
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Initialize Dependencies failed", null);
                        MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("ErrorInitializingDependencies"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                        _launchState = LaunchState.Abort;
                        return;
                    }

                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "FormStartup.FileTools.ClearOutTempFolder()", "Clearing Temp.", null);
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Clear out TempFolder", null);
                    // Only a result whose first item is "Info" is logged, with the second item as
                    // sender and the third as message. Any other result is ignored.
                    var lClearTempResult = FileTools.ClearOutTempFolder();
                    if (lClearTempResult.Item1 == "Info")
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, lClearTempResult.Item2, lClearTempResult.Item3, null);
                    }

                    _bgndWorker.ReportProgress(70, ProLocalization.resMan.GetString("StartupDoFixes"));
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Check and Fix Tables", null);
                    // 75 is the percentage CheckAndFixTables reports for its consistency step. The
                    // inconsistency flags it sets do not abort the launch; BackgroundWorkDone
                    // shows them later.
                    if (!CheckAndFixTables(_bgndWorker, 75))
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Check and Fix Tables failed", null);
                        MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("ErrorCheckAndFixTables"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                        _launchState = LaunchState.Abort;
                        return;
                    }

                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Initialize Fonts and Brushes", null);
                    ReportPaintingTools.ClearAllRememberedFontsAndBrushes();

                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Check Template Migration", null);
                    // Template migration runs once per database. Its key is stored in TableUpgrade
                    // only after a fully successful run.
                    const string MigrationKeyName = "MigrationOfTemplatesCompleted_v3";

                    if (!TableUpgrade.KeyExists(MigrationKeyName))
                    {
                        Status_TemplateMigration lTemplateMigrationStatus = default;
                        _bgndWorker.ReportProgress(80, ProLocalization.resMan.GetString("MigratingTemplates"));
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Start Template Migration", null);

                        // A false return aborts the launch. A true return with a status other than
                        // Success shows the status message but leaves the key unset, so the
                        // migration runs again at the next start.
                        if (!MigrateGartetix7.MigrateGartetix7Templates(RightsManager.UserEnvironment, ref lTemplateMigrationStatus))
                        {
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Gartetix7 Template Migration failed", null);
                            MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("ErrorMigratingGartetix7Templates"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                            _launchState = LaunchState.Abort;
                            return;
                        }

                        if (lTemplateMigrationStatus != Status_TemplateMigration.Success)
                        {
                            MessageBoxButtons lStatusButtons = default;
                            string lStatusMessage = default;
                            XControllerErrorHandling.CheckForTemplateMigrationStatus(lTemplateMigrationStatus, ref lStatusButtons, ref lStatusMessage);

                            MessageDialog.Show(lStatusMessage, ProLocalization.resMan.GetString("Warning"), lStatusButtons, MessageDialogIcon.Info);
                        }
                        else
                        {
                            // The key is checked again before it is added, so it is not added
                            // twice.
                            if (!TableUpgrade.KeyExists(MigrationKeyName))
                            {
                                TableUpgrade.AddKey(MigrationKeyName);
                            }
                        }
                    }

                    // The work-log cleanup gets its own short-lived context, which is disposed
                    // right after the cleanup.
                    using (var lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        // Cleanup and compressing Worklogger
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Clean Worklogger", null);
                        WorkLogger.Instance.CleanUpOldEntries(lEntities);
                    }

                    // Records that the program opened, using the time taken in the constructor as
                    // its start.
                    XControllerSave.SaveMeasurementPoint(RightsManager.UserEnvironment, MeasurementPointType.ProgramOpened, _startUp, null, MeasurementPointSubType.None, null);
                }

                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: Do additional Sync", null);
                // Also runs when the database type is empty. Its failures are caught inside it and
                // set Abort there.
                DoObterexSync(_bgndWorker);
            }
            catch (Exception ex)
            {
                // Only exceptions reach this point. Steps that set Abort themselves have already
                // returned.
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Initializing in Background failed", ex);
                MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("ErrorInitializingLaunchInBackground"), ProLocalization.resMan.GetString("Startup"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                _launchState = LaunchState.Abort;
            }
        }

        /// <summary>
        /// Runs only when an OBTEREX folder next to the executing assembly holds
        /// Gewerkezuordnung.xls or Gewerkezuordnung.xlsx. When both exist, the .xls file is used,
        /// and the bool passed to DoSync is true only for .xlsx. If DoSync returns duplicates, they
        /// are shown in a dialog and the launch is aborted.
        /// </summary>
        private void DoObterexSync(BackgroundWorker aBackgroundWorker)
        {
            try
            {
                if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBTEREX\\Gewerkezuordnung.xls") ||
                    File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBTEREX\\Gewerkezuordnung.xlsx"))
                {
                    // The sync is reported at 90 percent, and at 99 once DoSync has returned.
                    aBackgroundWorker.ReportProgress(90, ProLocalization.resMan.GetString("ObterexTradesMigration"));

                    List<string> lDuplicateItems = new List<string>();
                    string lTradeMigrationFile = null;
                    if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBTEREX\\Gewerkezuordnung.xls"))
                    {
                        lTradeMigrationFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBTEREX\\Gewerkezuordnung.xls";
                        if (lTradeMigrationFile != null)
                        {
                            lDuplicateItems = ObterexFunctionsSync.DoSync(lTradeMigrationFile, false, _startUpUi);
                            _bgndWorker.ReportProgress(99, ProLocalization.resMan.GetString("ObterexTradesMigration"));
                        }
                    }
                    else if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBTEREX\\Gewerkezuordnung.xlsx"))
                    {
                        lTradeMigrationFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBTEREX\\Gewerkezuordnung.xlsx";
                        if (lTradeMigrationFile != null)
                        {
                            lDuplicateItems = ObterexFunctionsSync.DoSync(lTradeMigrationFile, true, _startUpUi);
                            _bgndWorker.ReportProgress(99, ProLocalization.resMan.GetString("ObterexTradesMigration"));
                        }
                    }

                    // A null list and an empty list both count as no duplicates, and the launch
                    // continues.
                    if (lDuplicateItems != null)
                    {
                        if (lDuplicateItems.Any())
                        {
                            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Obterex Sync Duplicates", null);
                            ObterexDuplicateDialog lDuplicateTradesForm = new ObterexDuplicateDialog();
                            lDuplicateTradesForm.SetListBoxContent = lDuplicateItems;
                            // The dialog is modal over the startup form and is disposed as soon as
                            // it closes.
                            lDuplicateTradesForm.ShowDialog(_startUpUi);
                            lDuplicateTradesForm.Dispose();
                            // The abort is raised straight to subscribers, and BackgroundWorkDone
                            // then ends the process.
                            _launchState = LaunchState.Abort;
                            LaunchStateUpdated?.Invoke("StartUp.Launcher.Init", new LaunchStateEventArgs(LaunchState.Abort));
                            return;
                        }
                    }

                    if (_migrationAllowed)
                    {
                        _bgndWorker.ReportProgress(100, ProLocalization.resMan.GetString("StartupLoadPlugins"));
                    }
                    else
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Obterex migration disallowed", null);
                        LaunchStateUpdated?.Invoke("StartUp.Launcher.Init", new LaunchStateEventArgs(LaunchState.Abort));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the launch in the same way as duplicates do: the state is set
                // to Abort and subscribers are told straight away.
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, ErrorLogLevel.Error, "StartUp.DoObterexSync", ex);
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Launch Error: Obterex Sync Exception", null);
                _launchState = LaunchState.Abort;
                LaunchStateUpdated?.Invoke("StartUp.Launcher.Init", new LaunchStateEventArgs(LaunchState.Abort));
            }
        }

        /// <summary>
        /// Runs after InitializeInBackground returns, through the context captured by
        /// RunWorkerAsync. Any state other than Done ends the process here, so the event at the end
        /// is raised only with Done. With Done, the else-if chain shows at most one inconsistency.
        /// For example, if both the status-collection flag and the duplicate-company flag are set,
        /// only the status-collection message is logged and shown.
        /// </summary>
        private void BackgroundWorkDone(object sender, RunWorkerCompletedEventArgs e)
        {
            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Backgroundworker WrapUp: " + _launchState, null);
            if (_launchState == LaunchState.Done)
            {
                if (_foundItemsWithStatusInWrongCollection)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.ReportItems_StatusMissCollection) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetected") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.ReportItems_StatusMissCollection),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
                else if (_foundItemsWithWrongSubItemCode)
                {
                    // Unlike the other branches, this one uses the low-priority message text.
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.ReportItems_WrongSubItemCode) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetectedLowPriority") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.ReportItems_WrongSubItemCode),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
                else if (_foundDuplicateItemsAndOrReports)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.DuplicateReportsDetected) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetected") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.DuplicateReportsDetected),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
                else if (_foundItemWithParentInOtherReport)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.Reports_Wrong_Parent_Found) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetected") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.Reports_Wrong_Parent_Found),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
                else if (_foundItemWithPredecessorInOtherChain)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.Reports_Wrong_Predecessor_Found) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetected") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.Reports_Wrong_Predecessor_Found),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
                else if (_foundDuplicateCompaniesInCentralAddressbook)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.AddressBookDoubleCompanyShort) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetected") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.AddressBookDoubleCompanyShort),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
                else if (_foundDuplicateEmployeesInCentralAddressbook)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "StartUp.Launcher.BackgroundWorkDone",
                        Log.ErrorLogger.ErrorCode(ErrorCodes.AddressBookDoubleEmployeeShort) + "Minor inconsistencies found.");
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("MinorInconsistencyInDataIntegrityDetected") +
                        Log.ErrorLogger.ErrorCode(ProLocalization.resMan.GetString("ErrorCode"), ErrorCodes.AddressBookDoubleEmployeeShort),
                        ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                }
            }
            else
            {
                Environment.Exit(0);
            }

            // Raised with the sender string "Launcher.Init". Other states have already ended the
            // process above, so in practice this carries Done.
            LaunchStateUpdated?.Invoke("Launcher.Init", new LaunchStateEventArgs(_launchState));
        }

        /// <summary>
        /// Progress from 30 to 39, the login step, passes false as the third argument to
        /// UpdateProgress, and every other value passes true. The state object is shown as text, or
        /// as an empty string when it is null.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 30 && e.ProgressPercentage < 40)
            {
                _startUpUi.UpdateProgress(e.ProgressPercentage, e.UserState == null ? "" : e.UserState.ToString(), false);
            }
            else
            {
                _startUpUi.UpdateProgress(e.ProgressPercentage, e.UserState == null ? "" : e.UserState.ToString(), true);
            }
        }

        /// <summary>
        /// Asks a running worker to cancel, which only sets CancellationPending. It then closes the
        /// form by invoking its CloseDialogDelegate on the form's thread; Invoke blocks until that
        /// delegate has run.
        /// </summary>
        public void CloseLauncher()
        {
            if (_bgndWorker != null)
            {
                if (_bgndWorker.IsBusy)
                {
                    _bgndWorker.CancelAsync();
                }
            }

            if (_startUpUi != null)
            {
                _startUpUi.Invoke(_startUpUi.CloseDialogDelegate);
            }
        }

        /// <summary>
        /// Standard dispose pattern: releases the worker and the form, and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call returns at once. With disposing true, it disposes the worker and the form.
        /// In both cases it clears the fields and LaunchStateUpdated, so subscribers are released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                // Service managed resources.
                if (_bgndWorker != null)
                {
                    _bgndWorker.Dispose();
                }
                if (_startUpUi != null)
                {
                    _startUpUi.Dispose();
                }
            }
            // Define large local objects with mo scope as null ...
            if (_appVersion != null)
            {
                _appVersion = null;
            }
            // ...and large members
            _bgndWorker = null;
            _startUpUi = null;
            LaunchStateUpdated = null;
            _disposed = true;
        }


        /// <summary>
        /// Initializes the database by running specific checks,
        /// creating a backup of a local database file
        /// and applying the pending migrations.
        /// </summary>
        public bool InitializeDatabase(BackgroundWorker aBackgroundWorker = null, bool forceInitialize = false, DataStore aDataStore = null)
        {
            // Counters filled by CheckMigrations: migrations declared in the assembly, migrations
            // applied in the database, and migrations still pending.
            int lMigrationsDeclared = 0;
            int lMigrationsAppliedInDatabase = 0;
            int lMigrationsMissing = 0;

            // Pre-check to migrate at least to 4.2.12
            VerifyDatabaseVersionAndMigration();

            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "Get the default datastore by registry settings", null);
            DataStore lDataStore = null;
            // A DataStore passed in is used as it is, and the SQL Server version check at the end
            // is then skipped. Without one, the default store is used.
            if (aDataStore != null)
            {
                lDataStore = aDataStore;
            }
            else
            {
                lDataStore = CurrentState.GetDefaultDataStore(false);
            }

            // Runs before the Coop backup and the migration check, whatever the database type.
            CurrentState.BackupSdfAndLogState(true);

            if (Coop.Instance.Enabled)
            {
                // The file backup applies only when Coop reports a local SQL Server Compact file.
                // Other types skip straight to the migration check.
                if (Coop.Instance.GartetixXDatabaseType == (int)ServerType.SqlCe)
                {
                    aBackgroundWorker?.ReportProgress(12, ProLocalization.resMan.GetString("StartupCreatingBackup"));

                    string lSdfFolderPath = Coop.Instance.GartetixXDatabasePath;

                    if (Directory.Exists(lSdfFolderPath))
                    {
                        string lSdfFilePath = Path.Combine(lSdfFolderPath, "GartetixX.sdf");

                        if (File.Exists(lSdfFilePath))
                        {
                            // The database counts as local when its path is rooted, not a UNC path
                            // and on a fixed drive. Network or removable locations leave
                            // IsLocalDatabase unchanged.
                            DirectoryInfo lSdfFile = new DirectoryInfo(lSdfFilePath);

                            if (Path.IsPathRooted(lSdfFile.FullName) && !Tools.FileTools.IsUNCPath(lSdfFile.FullName))
                            {
                                if (new DriveInfo(Path.GetPathRoot(lSdfFile.FullName)).DriveType == DriveType.Fixed)
                                {
                                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Database is Local.", null);
                                    RightsManager.IsLocalDatabase = true;
                                }
                            }

                            string lBackupFilePath = Path.Combine(lSdfFolderPath, "backup");

                            // One backup per calendar day: the file name carries the date as
                            // yyyyMMdd, so a second start on the same day finds the file and skips
                            // the copy.
                            string lFileName = Path.Combine(lBackupFilePath, "GartetixX.sdf." + DateTime.Now.ToString("yyyyMMdd") + ".bak");

                            // Create directories to save backups
                            if (!Directory.Exists(lBackupFilePath))
                            {
                                Directory.CreateDirectory(lBackupFilePath);
                            }

                            // Make a backup copy if not done yet
                            if (!File.Exists(lFileName))
                            {
                                File.Copy(lSdfFilePath, lFileName);
                            }

                            // Starts cleaning if are 'keepfile=7' times already backup in the folder only keeps 7 sdf backup archives
                            int lKeepFiles = 7;

                            // Backup names differ only in their yyyyMMdd part, so a descending
                            // string sort puts the newest first. With nine backups, indexes 7 and
                            // 8, the two oldest, are deleted and seven remain.
                            string[] lFiles = Directory.EnumerateFiles(lBackupFilePath, "GartetixX.sdf.*.bak").OrderByDescending(s => s).ToArray();

                            if (lFiles.Count() > lKeepFiles)
                            {
                                for (int i = lKeepFiles; i < lFiles.Count(); i++)
                                {
                                    File.Delete(lFiles[i]);
                                }
                            }
                        }
                    }
                }
            }

            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "Get database migration status", null);
            try
            {
                aBackgroundWorker?.ReportProgress(14, ProLocalization.resMan.GetString("StartupCheckDatabaseVersion"));
                // A false result means the migration status could not be read; a dialog is shown
                // and the method returns false.
                if (lDataStore.CheckMigrations(ref lMigrationsDeclared, ref lMigrationsAppliedInDatabase, ref lMigrationsMissing) == false)
                {
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("NotificProblemInitializingDB"),
                        ProLocalization.resMan.GetString("NotificDatabaseError"), MessageBoxButtons.OK);
                    return false;
                }

                //Show Migration Messages
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "Migrations defined in the assembly: " + lMigrationsDeclared.ToString(), null);
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "Migrations applied to the database: " + lMigrationsAppliedInDatabase.ToString(), null);
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "Migrations pending to migrate the database: " + lMigrationsMissing.ToString(), null);

                // More migrations applied than this build declares means a newer application has
                // upgraded the database, so this one stops. For example, 120 declared and 125
                // applied returns false.
                if (lMigrationsDeclared < lMigrationsAppliedInDatabase)
                {
                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("NotificApplicationNotUpToDate"),
                        ProLocalization.resMan.GetString("NotificApplicationError"), MessageBoxButtons.OK);
                    return false;
                }

                // Initialise/Seed database
                if (lMigrationsAppliedInDatabase == 0)
                {
                    aBackgroundWorker?.ReportProgress(16, ProLocalization.resMan.GetString("StartupCreatingDB"));
                }
                else if (lMigrationsMissing > 0)
                {
                    aBackgroundWorker?.ReportProgress(16, ProLocalization.resMan.GetString("StartupUpdatingDB"));
                }

                lDataStore.InitializeDatabase(forceInitialize);
            }
            catch (Exception ex)
            {
                MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("NotificCreateDatabaseError_1")
                    + ex.Message + ProLocalization.resMan.GetString("NotificCreateDatabaseError_2"),
                    ProLocalization.resMan.GetString("NotificDatabaseError"), MessageBoxButtons.OK);
                return false;
            }

            Tuple<string, string> lSQLServerVersion = null;

            // Only for the default store: DatabaseType is set from the connection class, where
            // SqlConnection means SQLServer and anything else SQLServerCE, and the server version
            // is checked. A failed version check returns false for every family except
            // ProjektAdmin.
            if (aDataStore is null)
            {
                try
                {
                    using (var lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        RightsManager.DatabaseType = lEntities.Database.Connection.GetType() == typeof(SqlConnection) ? DatabaseType.SQLServer : DatabaseType.SQLServerCE;
                        if ((Data.DataStore.CheckSqlServerVersion(lEntities, ref lSQLServerVersion, forceCheck: true) == false) && (RightsManager.CurrentApplicationFamily != GartetixApplicationFamily.ProjektAdmin))
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "RunPrepare()", "Could not fix BB-Int-Bool-Columns.", ex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns hidden settings of category Migration into TableUpgrade keys, then deletes them
        /// from Settings. When the last four characters of a name form an integer, the name is
        /// split: "FixAbc_1012" gives the key "FixAbc", that is everything but the last five
        /// characters, with version 1012. Names containing FixReportCollectionDefaultsForReport are
        /// marked as depending on report item defaults.
        /// </summary>
        private void MoveFixSettings()
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {

                // Project numbers are loaded first, because one legacy setting becomes a separate
                // key for each project.
                var lProjectNumberCollection = lEntities.Projects.Select(p => p.ProjectNumber).ToList();

                var lSql = "SELECT SettingName FROM Settings WHERE IsVisible = 0 AND SettingCategory = 'Migration'";
                var lFixSettingsNameTable = lEntities.Database.SqlQuery<string>(lSql).ToList();

                foreach (var lRow in lFixSettingsNameTable)
                {
                    // version number is always with 3 decimals like v1.012
                    var lKeyName = lRow.Substring(0, lRow.Length - 5);
                    var lKeyVersion = lRow.Substring(lRow.Length - 4);
                    var lKeyVersionInt = 0;
                    var lKeyDependendOnReportItemDefaults = false;

                    if (int.TryParse(lKeyVersion, out lKeyVersionInt))
                    {
                        if (lRow.Contains("FixReportCollectionDefaultsForReport"))
                        {
                            lKeyDependendOnReportItemDefaults = true;
                        }

                        TableUpgrade.AddKey(lKeyName, lKeyVersionInt, lKeyDependendOnReportItemDefaults);
                    }
                    else
                    {
                        // That name ends in "_SQL", which does not parse as a number, so it lands
                        // here. It is stored without the suffix, once for each project number, and
                        // marked as dependent. Any other name that is not numeric becomes a key
                        // unchanged.
                        if (lRow == "SettingReportItemChanges_Updated_V4_SQL")
                        {
                            var lKeyNameFinal = lRow;

                            if (lRow == "SettingReportItemChanges_Updated_V4_SQL")
                            {
                                lKeyNameFinal = "SettingReportItemChanges_Updated_V4";
                                lKeyDependendOnReportItemDefaults = true;
                            }

                            foreach (var lProjectNumber in lProjectNumberCollection)
                            {
                                TableUpgrade.AddKey(lKeyNameFinal, lProjectNumber, lKeyDependendOnReportItemDefaults);
                            }
                        }
                        else
                        {
                            TableUpgrade.AddKey(lRow);
                        }
                    }
                }

                // Delete settings from the Setting table itself
                lSql = "DELETE FROM Settings WHERE IsVisible = 0 AND SettingCategory = 'Migration'";
                // The delete comes after the loop, so an exception while adding keys leaves the
                // settings in place for the next start.
                lEntities.Database.ExecuteSqlCommand(lSql);
            }
        }

        /// <summary>
        /// Pre-check before the migrations. It opens a raw connection of the type named in the ini
        /// file, reads the newest MigrationId from __MigrationHistory, and ends the process when
        /// the numeric tail of that id is below 49. Any exception is logged and returns false. The
        /// finally block disposes the command and the connection in either case.
        /// </summary>
        private bool VerifyDatabaseVersionAndMigration()
        {
            bool lReturnValue = true;

            DbConnection lDbConnection = null;
            DbCommand lDbCommand = null;

            ServerType lServerType = Data.DataStore.GetDatabaseTypeFromIniFile();

            try
            {
                switch (lServerType)
                {
                    case ServerType.MsSql:
                        string lConStr = string.Empty;
                        // For MsSql, the connection string is the whole pmxdb.ini file with its
                        // lines joined without separators, then decrypted with the
                        // connection-string passphrase and cleaned. A missing file leaves host,
                        // database, user and password empty.
                        string lConStrFile = Path.Combine(IniTools.DbIniPath, "pmxdb.ini");

                        if (File.Exists(lConStrFile))
                        {
                            using (StreamReader lReader = File.OpenText(lConStrFile))
                            {
                                string lLine = string.Empty;
                                string lEncrypted = string.Empty;

                                while ((lLine = lReader.ReadLine()) != null)
                                {
                                    lEncrypted = lEncrypted + lLine;
                                }
                                lConStr = Data.DataStore.CleanMsSqlConnectionString(StringCipher.Decrypt(lEncrypted, CryptoTools.GetConnectionStringPassPhrase()));
                            }
                        }

                        string lHost = string.Empty;
                        string lDatabase = string.Empty;
                        string lUser = string.Empty;
                        string lPassword = string.Empty;

                        if (!string.IsNullOrWhiteSpace(lConStr))
                        {
                            lHost = Data.DataStore.GetMsSqlHost(lConStr);
                            lDatabase = Data.DataStore.GetMsSqlDatabaseName(lConStr);
                            lUser = Data.DataStore.GetMsSqlUser(lConStr);
                            lPassword = Data.DataStore.GetMsSqlPassword(lConStr);
                        }

                        lReturnValue = DatabaseTools.CreateMsSqlConnectionAndCommand(lHost, lDatabase, lUser, lPassword, false, ref lDbConnection, ref lDbCommand);
                        break;
                    case ServerType.SqlCe:
                        // SqlCe uses the default project path from the Pfad section of the ini
                        // file and the sdf password held by DataStore.
                        lReturnValue = DatabaseTools.CreateSdfConnectionAndCommand(IniTools.INIRead("Pfad", "ProjektspfadDefault", "", IniTools.IniFilePath), false, Data.DataStore.GartetixXDatabasePasswordForSdf, ref lDbConnection, ref lDbCommand);
                        break;
                    // The Sql and Oracle types open no connection here.
                    case ServerType.Sql:
                        break;
                    case ServerType.Oracle:
                        break;
                }

                if (lReturnValue)
                {
                    var lMigrationVersion = 0;
                    // Descending order on MigrationId returns the newest id, because migration ids
                    // begin with their timestamp.
                    lDbCommand.CommandText = "SELECT TOP 1 MigrationId FROM __MigrationHistory ORDER BY MigrationId DESC;";
                    var lResult = lDbCommand.ExecuteScalar();

                    if (lResult is not null)
                    {
                        // Takes the text after the last underscore. For an id whose last part is
                        // "048", TryParse gives 48, which is below 49, so the process ends. When
                        // the last part is not numeric, the version stays 0 and no check happens.
                        var lArr = lResult.ToString()?.Split('_');
                        if (lArr.Any())
                        {
                            if (int.TryParse(lArr.Last(), out lMigrationVersion))
                            {
                                // mininal migration date: 20230504141929_V049_BeginMigration
                                if (lMigrationVersion < 49)
                                {
                                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Major Version below 4.2.12. App has to be upgraded to at leasat 4.2.12+ before proceeding to 5.x+", null);
                                    MessageDialog.Show(_startUpUi, ProLocalization.resMan.GetString("NoticeUpgradeTo4Before5"),
                                   ProLocalization.resMan.GetString("UpgradeFromOlderVersion"), MessageBoxButtons.OK);
                                    Environment.Exit(0);
                                }
                            }
                        }
                    }

                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, $"StartUp PreCheck Migration: {lMigrationVersion}", null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Could not establish DBConnection to Check for Version and Migration.", ex);
                lReturnValue = false;
            }
            finally
            {
                lDbCommand?.Dispose();

                if (lDbConnection is not null)
                {
                    lDbConnection.Close();
                    lDbConnection.Dispose();
                }
            }
            return lReturnValue;
        }

        /// <summary>
        /// Makes sure a current user exists, applies the global fixes and, when Coop is enabled,
        /// runs read-only consistency queries whose flags BackgroundWorkDone shows later. It
        /// returns false only when the fixes fail or an exception is thrown; inconsistencies that
        /// are found still return true.
        /// </summary>
        public bool CheckAndFixTables(BackgroundWorker aBackgroundWorker, int progressPercentage)
        {
            try
            {
                using (var lEntities = CurrentState.GetDefaultEntities(false))
                {
                    // UserID 0 means nobody has logged in yet, which is the case when
                    // CheckApplicationVersion calls this before StartLogin. The default user is
                    // taken or created with the name DefaultUser and saved, so it gets an id.
                    if (RightsManager.UserEnvironment.CurrentUser.UserID == 0)
                    {
                        var lCurrentUser = lEntities.Users.FirstOrDefault(s => s.IsDefault);
                        if (lCurrentUser is null)
                        {
                            lCurrentUser = new User();
                            lCurrentUser.IsDefault = true;
                            lCurrentUser.IsActive = true;
                            lCurrentUser.UserName = "DefaultUser";

                            lEntities.Users.Add(lCurrentUser);
                            lEntities.SaveChanges();
                        }

                        RightsManager.UserEnvironment.CurrentUser = lCurrentUser;
                    }


                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Verbose, this, "CheckAndFixTables", null);
                    aBackgroundWorker.ReportProgress(progressPercentage, ProLocalization.resMan.GetString("StartupCheckingConsistency"));

                    List<ErrorCodes> lErrorCode;

                    // Called with lAction false and both fix permissions true. The error codes
                    // returned through the out parameter are not used here.
                    if (XControllerFixes.ApplyGlobalFixesAndUpdates(lEntities, lAction: false, errorCodes: out lErrorCode, allowNewestDbFixes: true, allowFixesVersionSpecific: true) == false)
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error during ApplyGlobalFixesAndUpdates.", null);
                        return false;
                    }

                    if (Coop.Instance.Enabled)
                    {
                        // One round trip first: six counts are combined with UNION and MAX, and
                        // the detailed queries below run only when the maximum is above zero.
                        // UNION drops equal values, but never the largest one. Grouped parts
                        // return counts of at least two because of HAVING.
                        string lSql = "SELECT MAX(Result) " +
                                        "FROM(" +
                                        "SELECT COUNT(*) AS Result " +
                                        "FROM(ReportItems AS ri " +
                                        "LEFT JOIN ReportItemStatus AS ris ON ri.ItemStatusID = ris.ItemStatusID) " +
                                        "LEFT JOIN Reports AS r ON ri.ReportID = r.ReportID " +
                                        "WHERE r.ReportCollectionID <> ris.ReportCollectionID " +
                                    "UNION " +
                                        "SELECT COUNT(*) AS Result " +
                                        "FROM ReportItems AS child " +
                                        "LEFT JOIN ReportItems AS parent ON child.ParentReportItemID = parent.ReportItemID " +
                                        "WHERE child.IsDeleted = 'false' AND child.ParentReportItemID IS NOT NULL " +
                                        "AND child.ReportItemCode NOT LIKE parent.ReportItemCode + '%' " +
                                        "AND child.ReportItemCode LIKE '%.%' " +
                                    "UNION " +
                                        "SELECT COUNT(*) AS Result " +
                                        "FROM  Reports AS r " +
                                        "WHERE r.IsDeleted = 0 " +
                                        "GROUP BY r.ReportCode, r.ReportCollectionID " +
                                        "HAVING COUNT(*) > 1 " +
                                    "UNION " +
                                        "SELECT COUNT(*) AS Result " +
                                        "FROM ReportItems AS ri " +
                                        "LEFT JOIN Reports AS r ON ri.ReportID = r.ReportID " +
                                        "WHERE ri.IsDeleted = 0 AND ri.IsRoot = 1 AND ri.ReportItemCode NOT LIKE '%.%' " +
                                        "GROUP BY ri.ReportItemCode, r.ReportCode, r.ReportCollectionID HAVING COUNT(*) > 1 " +
                                    "UNION " +
                                        "SELECT COUNT(*) AS Result " +
                                        "FROM ReportItems AS ri " +
                                        "JOIN ReportItems AS rip ON ri.ParentReportItemID = rip.ReportItemID AND ri.ReportID <> rip.ReportID " +
                                    "UNION " +
                                        "SELECT COUNT(*) AS Result " +
                                        "FROM ReportItems AS ri " +
                                        "JOIN ReportItems AS rip ON ri.PredecessorID = rip.ReportItemID " +
                                        "WHERE rip.isRoot = 0 AND ri.RootID <> rip.RootID" +
                                    ") as Result";
                        if (lEntities.Database.SqlQuery<int>(lSql).Single() > 0)
                        {
                            // check Projekt Status of ReportItems
                            lSql = "Select count(*) From (ReportItems as ri left join ReportItemStatus as ris on ri.ItemStatusID = ris.ItemStatusID) left join reports as r on ri.ReportID = r.ReportID where r.ReportCollectionID <> ris.ReportCollectionID";
                            if (lEntities.Database.SqlQuery<int>(lSql).Single() > 0)
                            {
                                _foundItemsWithStatusInWrongCollection = true;
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.ReportItems_StatusMissCollection)
                                                                + "ReportItems exist with ItemStatus in wrong collection.", null);
                            }

                            // check Report Items with wrong Chapter (Sub Item) Number
                            lSql = "SELECT count(*) FROM ReportItems AS child LEFT JOIN ReportItems AS parent ON child.ParentReportItemID = parent.ReportItemID WHERE child.IsDeleted = 'false' AND child.ParentReportItemID IS NOT NULL AND child.ReportItemCode NOT LIKE parent.ReportItemCode +'%'  AND child.ReportItemCode LIKE '%.%'";
                            if (lEntities.Database.SqlQuery<int>(lSql).Single() > 0)
                            {
                                _foundItemsWithWrongSubItemCode = true;
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.ReportItems_WrongSubItemCode)
                                                                + "SubReportItems exist with wrong ReportItemCode.", null);
                            }

                            // With GROUP BY, each row is one duplicate group. FirstOrDefault gives
                            // 0 when there are no groups and otherwise the first group's count.
                            // Item duplicates are checked only when no report duplicates were
                            // found, and both cases set the same flag.
                            lSql = "SELECT Count(*) FROM  Reports as r  where r.IsDeleted = 0 GROUP BY r.ReportCode, r.ReportCollectionID HAVING COUNT(*) > 1";
                            if (lEntities.Database.SqlQuery<int>(lSql).FirstOrDefault() > 0)
                            {
                                _foundDuplicateItemsAndOrReports = true;
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.DuplicateReportsDetected)
                                                                + "Duplicate items and/or reports exist"
                                                                , null);
                            }
                            else
                            {
                                lSql = "SELECT COUNT(*) FROM ReportItems as ri left join Reports as r on ri.ReportID = r.ReportID where ri.IsDeleted = 0 AND ri.IsRoot = 1 AND ri.ReportItemCode NOT LIKE '%.%' GROUP BY ri.ReportItemCode, r.ReportCode, r.ReportCollectionID HAVING COUNT(*) > 1";
                                if (lEntities.Database.SqlQuery<int>(lSql).FirstOrDefault() > 0)
                                {
                                    _foundDuplicateItemsAndOrReports = true;
                                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.DuplicateReportsDetected)
                                                                + "Duplicate items and/or reports exist"
                                                                , null);
                                }
                            }

                            lSql = "select count(*) from ReportItems as ri join ReportItems as rip on ri.ParentReportItemID = rip.ReportItemID AND ri.ReportID <> rip.ReportID";
                            if (lEntities.Database.SqlQuery<int>(lSql).FirstOrDefault() > 0)
                            {
                                _foundItemWithParentInOtherReport = true;
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.Reports_Wrong_Parent_Found)
                                                                + "Duplicate items and/or reports exist"
                                                                , null);
                            }

                            lSql = "select count(*) from ReportItems as ri join ReportItems as rip on ri.PredecessorID = rip.ReportItemID where rip.isRoot = 0 AND ri.RootID <> rip.RootID";
                            if (lEntities.Database.SqlQuery<int>(lSql).FirstOrDefault() > 0)
                            {
                                _foundItemWithPredecessorInOtherChain = true;
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.Reports_Wrong_Predecessor_Found)
                                                                + "Duplicate items and/or reports exist"
                                                                , null);
                            }
                        }

                        // The company and employee checks run whenever Coop is enabled, whatever
                        // the combined count above.
                        lSql = "select count(*) from companies as c where IsDeleted =0 and exists(select count(*) as [count], CompanyShort from Companies where IsDeleted =0 and CompanyShort = c.CompanyShort group by CompanyShort having count(*)>1);";
                        // Check Double Companies
                        if (lEntities.Database.SqlQuery<int>(lSql).FirstOrDefault() > 0)
                        {
                            _foundDuplicateCompaniesInCentralAddressbook = true;
                            lSql = "select CompanyID, CompanyShort, CompanyLong from companies as c where exists(select count(*) as [count], CompanyShort from Companies where IsDeleted =0 and CompanyShort = c.CompanyShort group by CompanyShort having count(*)>1);";
                            // Rows are loaded into a DataTable through a command on the context's
                            // own connection, which is opened here if it is closed. Each row is
                            // written to the error log as its values joined by " ; ", one row per
                            // line.
                            using (var lDataTable = new DataTable())
                            {
                                using (var lCommand = lEntities.Database.Connection.CreateCommand())
                                {
                                    if (lCommand.Connection.State != ConnectionState.Open)
                                    {
                                        lCommand.Connection.Open();
                                    }
                                    lCommand.CommandText = lSql;
                                    lDataTable.Load(lCommand.ExecuteReader());
                                }
                                var lContent = string.Join(Environment.NewLine, lDataTable.Rows.OfType<DataRow>().Select(x => string.Join(" ; ", x.ItemArray)));
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.AddressBookDoubleCompanyShort) + " Duplicate cantral companies exist: " + lContent, null);
                            }
                        }

                        lSql = "select count(*) from employees as e where IsDeleted =0 and exists(select count(*) as [count], EmployeeShort, CompanyID from Employees where IsDeleted =0 and EmployeeShort=e.EmployeeShort and CompanyID=e.CompanyID group by EmployeeShort, CompanyID having count(*)>1);";
                        // Check Double Employees
                        if (lEntities.Database.SqlQuery<int>(lSql).FirstOrDefault() > 0)
                        {
                            _foundDuplicateEmployeesInCentralAddressbook = true;
                            lSql = "select CompanyProjectDataID, CompanyShort, CompanyLong, p.ProjectID, p.ProjectShort, p.ProjectLong from CompanyProjectDatas as c left join Projects as p on c.ProjectID=p.ProjectID where exists(select count(*) as [count], CompanyShort, ProjectID from CompanyProjectDatas where IsDeleted =0 and CompanyShort = c.CompanyShort and ProjectID = c.ProjectID group by CompanyShort, ProjectID having count(*)>1);";
                            // The rows of the query above are loaded and logged the same way,
                            // under the employee error code.
                            using (var lDataTable = new DataTable())
                            {
                                using (var lCommand = lEntities.Database.Connection.CreateCommand())
                                {
                                    if (lCommand.Connection.State != ConnectionState.Open)
                                    {
                                        lCommand.Connection.Open();
                                    }
                                    lCommand.CommandText = lSql;
                                    lDataTable.Load(lCommand.ExecuteReader());
                                }
                                string lContent = string.Join(Environment.NewLine, lDataTable.Rows.OfType<DataRow>().Select(x => string.Join(" ; ", x.ItemArray)));
                                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.AddressBookDoubleEmployeeShort) + " Duplicate central employees exist: " + lContent, null);
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error during CheckAndFixTables.", ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the installed operating-system UI culture for both formatting and resources: as the
        /// default for threads and for the current worker thread.
        /// </summary>
        private void SetThreadLanguage()
        {
            CultureInfo lCulture = CultureInfo.InstalledUICulture;
            CultureInfo.DefaultThreadCurrentCulture = lCulture;
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.DefaultThreadCurrentCulture;

            Thread.CurrentThread.CurrentCulture = lCulture;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Compares the running version with the stored one and returns false only when the running
        /// version is lower. It also moves legacy settings and checks tables when neither milestone
        /// key exists yet.
        /// </summary>
        private bool CheckApplicationVersion(BackgroundWorker aBackgroundWorker)
        {
            _appVersion = SystemTools.GetRunningVersionAndName();
            _updateVersionInDatabase = false;

            // Only the process named GartetixXui uses the "Version" setting; every other process
            // stores its version under "VersionAdmin", so the two products track their versions
            // separately.
            _settingName = _appVersion.Item1 == "GartetixXui" ? "Version" : "VersionAdmin";
            // An empty value, as on the first run after installation, takes the else branch below.
            string lAppVersionStored = SettingsManager.GetSettingsValueAsString("Application", "General", _settingName);

            //First run after installation no Version defined so update to actual

            if (!string.IsNullOrEmpty(lAppVersionStored))
            {
                _updateVersionInDatabase = false;
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Launch: App start with Version " + _appVersion.Item2, null);

                if (Version.TryParse(lAppVersionStored, out _appVersionInDatabase))
                {
                    // Keyboard state is read on the form's thread through SynchronizedInvoke.
                    // Holding Left Alt and V skips the comparison and forces the running version
                    // to be written.
                    _startUpUi.SynchronizedInvoke(() =>
                    {
                        if (Keyboard.IsKeyDown(Key.LeftAlt) && Keyboard.IsKeyDown(Key.V))
                        {
                            _updateVersionOverwritten = true;
                            _updateVersionInDatabase = true;
                            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this,
                                $"Application Version Check SKIPPED by KeyCombination. VersionByDatabase: {_appVersionInDatabase?.ToString() ?? "NULL"} - StartUpVersion: {_appVersion.Item2}");
                        }
                    });

                    if (!_updateVersionInDatabase)
                    {
                        // A lower running version shows the stored version in a message and
                        // returns false, which aborts the launch. A higher one marks the setting
                        // for update, and equal versions change nothing. A stored value that does
                        // not parse skips the comparison and leaves the flag false.
                        if (_appVersion.Item2 < _appVersionInDatabase)
                        {
                            MessageDialog.Show(_startUpUi,
                                string.Format(ProLocalization.resMan.GetString("FoSt_AppVerionNotUpToDate_Text"), _appVersionInDatabase),
                                ProLocalization.resMan.GetString("FoSt_AppVerionNotUpToDate_Title"),
                                MessageBoxButtons.OK, MessageDialogIcon.Info);
                            return false;
                        }

                        if (_appVersion.Item2 > _appVersionInDatabase)
                        {
                            _updateVersionInDatabase = true;
                        }
                    }
                }
            }
            else
            {
                // With no stored value, the running version will be written by CheckLicence.
                _updateVersionInDatabase = true;
            }

            // Always check and fix the tables at startup till al Version up to 4.0
            if (!TableUpgrade.KeyExists("milestone_2"))
            {
                // Only when neither milestone_1 nor milestone_2 exists are the legacy settings
                // moved and the tables checked, at 26 percent. The result of CheckAndFixTables is
                // not used here.
                if (!TableUpgrade.KeyExists("milestone_1"))
                {
                    MoveFixSettings();

                    CheckAndFixTables(aBackgroundWorker, 26);
                }
            }

            return true;
        }

        /// <summary>
        /// Loads user rights, reads and sends the licence, and shows the licence type on the form.
        /// It ends the process on a licence error, a finished demo period or all licences in use.
        /// Otherwise it stores version information and returns true; it never returns false.
        /// </summary>
        private bool CheckLicence()
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                RightsManager.LoadCurrentUserRights(RightsManager.UserEnvironment, lAction: true);

                // .Result blocks the worker thread until the asynchronous call completes. The last
                // argument is true for every family except ProjektAdmin.
                var lLicenceUsageStatus = LicenceStaticTools.ReadAndSendLicenceToServerAsync(RightsManager.UserEnvironment, lEntities, _applicationFamilyType != GartetixApplicationFamily.ProjektAdmin).Result;

                var lLicenceType = string.Empty;
                // Light mode comes first. Otherwise a positive AvailableDays shows the demo days
                // remaining, counted from the first launch date, and anything else shows the
                // premium text.
                if (CurrentState.ApplicationMode == ApplicationMode.Light)
                {
                    lLicenceType = ProLocalization.resMan.GetString("LightVersion");
                }
                else if (LicenceStaticTools.sLicenceXFile.AvailableDays > 0)
                {
                    lLicenceType = String.Format(ProLocalization.resMan.GetString("DemoVersionDaysRemaining"), LicenceRightManager.DemoDaysRemaining(LicenceStaticTools.sLicenceXFile.AvailableDays, LicenceRightManager.GetAppFirstLaunchDate(lEntities)));
                }
                else
                {
                    lLicenceType = ProLocalization.resMan.GetString("PremiumVersion");
                }



                // The label update is marshalled to the form's thread.
                this._startUpUi.SynchronizedInvoke(() =>
                    {
                        this._startUpUi.AddToVersionLabelText(lLicenceType, false);
                    });


                if (lLicenceUsageStatus == LicenceUsageStatus.Error)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.LicenceXAppClosedDueToLicenceCheckError) + "Application closing due to Licence insert error.", null);
                    MessageDialog.Show(ProLocalization.resManError.GetString("ErrorCouldNotReadLicence"), ProLocalization.resManError.GetString("Error"), MessageBoxButtons.OK, MessageDialogIcon.Info);
                    Environment.Exit(0);
                }
                else if (lLicenceUsageStatus == LicenceUsageStatus.DemoPeriodFinished)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.LicenceXAppClosedDueToLicenceCheckError) + "Application closing due to Licence demo period over.", null);
                    MessageDialog.Show(ProLocalization.resMan.GetString("NoticeDemoPeriodOver"), ProLocalization.resMan.GetString("Notice"), MessageBoxButtons.OK, MessageDialogIcon.Question);
                    Environment.Exit(0);
                }
                else if (lLicenceUsageStatus == LicenceUsageStatus.AllUsed)
                {
                    Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, Log.ErrorLogger.ErrorCode(ErrorCodes.LicenceXAppClosedDueToLicenceCheckError) + "Application closing due to Licence all in use.", null);

                    string lMessage = string.Empty;

                    if (RightsManager.UserEnvironment.IsCollabMode)
                    {
                        lMessage = ProLocalization.resMan.GetString("ErrorCollabLicencesAllInUse");
                    }
                    else
                    {
                        lMessage = ProLocalization.resMan.GetString("ErrorLicencesAllInUse");
                    }

                    MessageDialog.Show(lMessage, ProLocalization.resMan.GetString("Notice"), MessageBoxButtons.OK, MessageDialogIcon.Question);

                    // The usage list is shown only when the setting
                    // LicenceUsageMessageUponFailedLogin parses as true. A missing or unparsable
                    // value keeps it off.
                    bool lShowLicenceUsageMessage = false;
                    var lLogOnLicenceFailed = lEntities.Settings.FirstOrDefault(s => s.SettingCategory == "Users"
                                                                                     && s.SettingGroup == "Workflow"
                                                                                     && s.SettingName == "LicenceUsageMessageUponFailedLogin");
                    if (lLogOnLicenceFailed != null)
                    {
                        bool.TryParse(lLogOnLicenceFailed.Value, out lShowLicenceUsageMessage);
                    }

                    if (lShowLicenceUsageMessage == true)
                    {
                        var lLicenceUsagesToShow = new List<string>();
                        var lLicenceUsages = lEntities.LicenceUsages.ToList();
                        var lUsers = lEntities.Users.Where(s => s.IsActive && !s.IsGroup && !s.IsDefault && !s.IsSystemUser).ToList();

                        // Each usage is matched by user name: first against active regular users,
                        // then against any user, shown with an inactive label, and otherwise
                        // against an unknown-user placeholder. An unknown placeholder keeps the
                        // raw name, so a repeated unknown name is found in the first lookup. Every
                        // usage ends with one line giving name, licence type and last check-in.
                        foreach (var lLicenceUsage in lLicenceUsages)
                        {
                            User lUser = lUsers.FirstOrDefault(s => s.UserName == lLicenceUsage.GartetixUserName);
                            if (lUser is null)
                            {
                                // Inactive user to display ...
                                var lInactiveUser = lEntities.Users.FirstOrDefault(s => s.UserName == lLicenceUsage.GartetixUserName);
                                if (lInactiveUser is not null)
                                {
                                    lUser = new User()
                                    {
                                        UserName = $"{lInactiveUser.UserName} ({lInactiveUser.FullName})",
                                        FullName = ProLocalization.resMan.GetString("InActiveUser"),
                                    };
                                    lUsers.Add(lUser);
                                }
                            }


                            if (lUser is null)
                            {
                                // Unknown user ...
                                lUser = new User()
                                {
                                    UserName = lLicenceUsage.GartetixUserName,
                                    FullName = ProLocalization.resMan.GetString("UnknownUser"),
                                };
                                lUsers.Add(lUser);
                            }

                            if (lUser is not null)
                            {
                                string lFullname = string.Empty;
                                if (!String.IsNullOrWhiteSpace(lUser.FullName))
                                {
                                    lFullname = $" ({lUser.FullName})";
                                }
                                lLicenceUsagesToShow.Add($"{lUser.UserName}{lFullname}: {lLicenceUsage.InternalLicenceType.GetDescription()} Last CheckIn: {lLicenceUsage.ClientLastConnectionDate.ToString()}");
                            }
                        }

                        if (lLicenceUsagesToShow.Any())
                        {
                            MessageDialog.Show(String.Join("\n", lLicenceUsagesToShow), ProLocalization.resMan.GetString("LicenceUsageUponFailedLogin"),
                                MessageBoxButtons.OK, MessageDialogIcon.Question);
                        }
                    }
                    // The process ends whether or not the list was shown.
                    Environment.Exit(0);
                }

                // Reads the "Version" setting before the update below, so VersionAtStartup holds
                // the value stored by the last start, or "0". InitializeDependencies compares it
                // with the running version. This always reads "Version", not _settingName.
                Setting lAppVersionInDatabase = lEntities.Settings.FirstOrDefault(s => s.SettingCategory == "Application" && s.SettingGroup == "General" && s.SettingName == "Version");
                if (lAppVersionInDatabase != null)
                {
                    RightsManager.VersionAtStartup = lAppVersionInDatabase.Value;
                } else
                {
                    RightsManager.VersionAtStartup = "0";
                }

                //Resets Computed Columns on Sdf due to new Application version
                XControllerFixes.CheckAndFixSQLServerCompatibility(lEntities);

                // Update Version and LastDatabaseConnection
                if (_updateVersionInDatabase == true)
                {
                    // An Alt+V override is recorded in the work log, except for the GarteTixXtra
                    // and Mob_Smarty families.
                    if (_updateVersionOverwritten)
                    {
                        if (RightsManager.CurrentApplicationFamily != GartetixApplicationFamily.GarteTixXtra && RightsManager.CurrentApplicationFamily != GartetixApplicationFamily.Mob_Smarty)
                        {
                            WorkLogger.Instance.Log(RightsManager.UserEnvironment, lEntities, WorkLogModule.Settings, WorkLogMethod.Save, $"AppVersion Check skipped by Service. Set Version from {_appVersionInDatabase?.ToString() ?? "NULL"} to {_appVersion.Item2}", null, true);
                        }
                    }

                    // A new hidden Setting carries the running version. It is written under
                    // _settingName, so it matches the setting CheckApplicationVersion read.
                    Setting lItem = new Setting();
                    lItem.SettingType = SettingType.Hidden;
                    lItem.SettingCategory = "Application";
                    lItem.SettingGroup = "General";
                    lItem.SettingName = _settingName;
                    lItem.isVisible = false;
                    lItem.CreationDate = DateTime.Now;
                    lItem.LastModifiedDate = DateTime.Now;
                    lItem.Value = _appVersion.Item2.ToString();
                    SettingsManager.AddOrUpdateSetting(lItem, lEntities);
                }
            }

            return true;
        }

        /// <summary>
        /// Runs after login. It sets the milestone flags and many RightsManager values from
        /// settings, checks the read right on the start project, normalises the user settings, and
        /// loads per-user settings, territory data and dictionaries. It returns false for a missing
        /// project right or a user-settings error.
        /// </summary>
        private bool InitializeDependencies(BackgroundWorker aBackgroundWorker)
        {
            // Makes it possible to localize a few log messages in the log-database,
            // which is only available after login
            string[] lLocalisedLanguageDictionary = null;

            // Continue with Workflow of Startup
            using (Entities lEntities = CurrentState.GetDefaultEntities(false))
            {
                // Four separate queries, one per milestone key present in TableUpgrades.
                RightsManager.Application_MilestoneOne = lEntities.TableUpgrades.Any(s => s.TableUpgradeKey == "milestone_1");
                RightsManager.Application_MilestoneTwo = lEntities.TableUpgrades.Any(s => s.TableUpgradeKey == "milestone_2");
                RightsManager.Application_MilestoneThree = lEntities.TableUpgrades.Any(s => s.TableUpgradeKey == "milestone_3");
                RightsManager.Application_MilestoneFour = lEntities.TableUpgrades.Any(s => s.TableUpgradeKey == "milestone_4");

                ProLocalization.TTController.SuperTipMaxWidth = 175;

                // Write information if the application is in a local or network path
                DirectoryInfo lDirectoryInfo = new DirectoryInfo(Application.StartupPath);
                // The application counts as local when its start path is rooted, does not start
                // with \\, and is on a fixed drive. A DriveInfo failure is only logged.
                if (Path.IsPathRooted(lDirectoryInfo.FullName)
                    && !lDirectoryInfo.FullName.StartsWith(@"\\"))
                {
                    try
                    {
                        DriveInfo lDriveInfo = new DriveInfo(Path.GetPathRoot(lDirectoryInfo.FullName));
                        if (lDriveInfo.DriveType == DriveType.Fixed)
                        {
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Application is Local.", null);
                            RightsManager.AppIsLocallyInstalled = true;
                        }
                    }
                    catch (Exception)
                    {
                        Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Could not find root of application StartUpPath: " + Application.StartupPath, null);
                    }
                }

                RightsManager.AutomaticallyOpenCreatedFile = SettingsManager.GetSettingsValueAsBool("Application", "Application", "OpenCreatedFile", true);
                RightsManager.AlwaysSaveAttachmentsToDatabase = SettingsManager.GetSettingsValueAsBool("Database", "Storing", "SaveAttachmentInDB", false);

                RightsManager.IsHostingUser = SettingsManager.GetSettingsValueAsBool("Application", "Application", "PmHostingUser", false);
                if (RightsManager.IsHostingUser)
                {
                    // This does not wait. CheckIfUserIsWebRemoteUser is async void, so the flags
                    // it sets may arrive after this method has moved on.
                    CheckIfUserIsWebRemoteUser();
                }

                // Only the bool result is used; all eight out values are discarded.
                RightsManager.IsMIGUser = Data.XControllerDataLoad.LoadMigSettings(RightsManager.UserEnvironment, lEntities, out _, out _, out _, out _, out _, out _, out _, out _);

                RightsManager.IsHostingUserWithOutlook = SettingsManager.GetSettingsValueAsBool("Application", "Application", "PmHostingWithOutlook", false);
                RightsManager.EnableWebUpload = SettingsManager.GetSettingsValueAsBool("Database", "Storing", "ClipboardUseWebCopyOption", false);
                // Image quality defaults to Medium, and an unparsable value keeps the current
                // quality.
                string lImageQualityAsString = Data.SettingsManager.GetSettingsValueAsString("Database", "Storing", "ImageQuality", Data.ImageQualitySetting.Medium.ToString());
                if (!String.IsNullOrWhiteSpace(lImageQualityAsString))
                {
                    if (Enum.TryParse(lImageQualityAsString, out ImageQualitySetting lImageQualitySetting))
                    {
                        RightsManager.UserEnvironment.ImageQuality = lImageQualitySetting;
                    }
                }

                string lPrintModeAsString = Data.SettingsManager.GetSettingsValueAsString("Database", "Storing", "StorePrintsSetting", "");
                // A valid enum name wins. Otherwise the older bool SaveReportPdfInDB maps true to
                // LegacyPdf and false to DoNotStore.
                if (!String.IsNullOrWhiteSpace(lPrintModeAsString) && Enum.TryParse(lPrintModeAsString, out PrintStoreSetting lPrintModeSetting))
                {
                    RightsManager.PrintStoreSetting = lPrintModeSetting;
                }
                else
                {
                    RightsManager.PrintStoreSetting = SettingsManager.GetSettingsValueAsBool("Database", "Storing", "SaveReportPdfInDB", false) ? PrintStoreSetting.LegacyPdf : PrintStoreSetting.DoNotStore;
                }

                // Remote compatibility defaults to the hosting flag. When it is on, DevExpress
                // animations are set to EnableNoRemoting, popups are forced into remoting
                // compatibility, and remote connection performance is optimised.
                if (SettingsManager.GetSettingsValueAsBool("Application", "General", "RemoteCompatibilityMode", RightsManager.IsHostingUser))
                {
                    WindowsFormsSettings.AnimationMode = AnimationMode.EnableNoRemoting;
                    DevExpress.XtraEditors.Popup.SimplePopupBaseForm.ForceRemotingCompatibilityMode = true;
                    WindowsFormsSettings.OptimizeRemoteConnectionPerformance = DefaultBoolean.True;
                }

                // DirectX drawing defaults to the opposite of the hosting flag.
                RightsManager.UserEnvironment.UseDirectXDrawing = SettingsManager.GetSettingsValueAsBool("Application", "General", "UseDirectXDrawing", !RightsManager.UserEnvironment.IsHostingUser);

                RightsManager.CustomAppTitleSuffix = SettingsManager.GetSettingsValueAsString("Application", "General", "AppSuffix");
                var lCustomAppBorderColorAsString = SettingsManager.GetSettingsValueAsString("Application", "General", "AppCustomBorderColor");
                Color? lCustomColor = null;
                // Border colour is stored as "A,R,G,B": "255,200,0,0" gives alpha 255 and red 200.
                // Any other number of parts leaves the colour null. A part outside 0 to 255 makes
                // Color.FromArgb throw.
                if (!string.IsNullOrWhiteSpace(lCustomAppBorderColorAsString))
                {
                    var lValues = lCustomAppBorderColorAsString.Split(',');
                    if (lValues.Length == 4)
                    {
                        lCustomColor = Color.FromArgb(lValues[0].ToInt32Def(0), lValues[1].ToInt32Def(0), lValues[2].ToInt32Def(0), lValues[3].ToInt32Def(0));
                    }
                }
                RightsManager.CustomAppBorderColor = lCustomColor;




                FileTools.ClearOutTempImageFolder();

                RightsManager.IsLiteVersion = LicenceRightManager.Instance.GetFunctionMode(LicenceRights.LiteModeActive) == FunctionMode.On;

                // Work-log entries are written for every family except GarteTixXtra and
                // Mob_Smarty. A version-change entry is added when the version stored at startup
                // differs from the running one.
                if (RightsManager.CurrentApplicationFamily != GartetixApplicationFamily.GarteTixXtra && RightsManager.CurrentApplicationFamily != GartetixApplicationFamily.Mob_Smarty)
                {
                    if (RightsManager.VersionAtStartup != SystemTools.GetRunningVersion().ToString())
                    {
                        WorkLogger.Instance.Log(RightsManager.UserEnvironment, lEntities, WorkLogModule.Application, WorkLogMethod.Save, $"Updating Version {RightsManager.VersionAtStartup} -> {SystemTools.GetRunningVersion().ToString()}");
                    }

                    WorkLogger.Instance.Log(RightsManager.UserEnvironment, lEntities, WorkLogModule.Application, WorkLogMethod.Save, "Starting up GartetixX Version: " + SystemTools.GetRunningVersion());
                }
            }

            // Rights are loaded again here, after the settings above have been applied.
            RightsManager.LoadCurrentUserRights(RightsManager.UserEnvironment, lAction: true);

            // Only a positive start project id is checked. Without read rights on it, the launch
            // fails.
            if (Coop.Instance.GartetixXCurrentProjectID > 0
                && !RightsManager.GetCurrentUserRight(RightsManager.UserEnvironment, Coop.Instance.GartetixXCurrentProjectID, EntityForRights.Project, UserProjectRight.Read, Coop.Instance.OldProjectId, null, LicenceRights.None, false, true, null))
            {
                Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "User has no Rights to see the Project to start in!", null);
                return false;
            }

            // remove xml and compress json configuration
            XControllerFixes.CompressAllUserSettings();

            try
            {
                // Settings that begin with {" are uncompressed JSON. They are compressed in place
                // and the cached user settings are cleared. If CheckUserSettingsOnStartUp reports
                // changes, the corrected settings are saved.
                if (RightsManager.UserEnvironment.CurrentUser.Settings is not null && RightsManager.UserEnvironment.CurrentUser.Settings.StartsWith("{\""))
                {
                    RightsManager.UserEnvironment.CurrentUser.Settings = StringTools.CompressString(RightsManager.UserEnvironment.CurrentUser.Settings);
                    RightsManager.ClearUserSettings();
                }
                if (SettingsManager.CheckUserSettingsOnStartUp(RightsManager.CurrentUserSettings, out var lUserSettings) == true)
                {
                    LoginManager.SaveUserSettings(lUserSettings);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, _startUpUi, Log.ErrorLogger.ErrorCode(ErrorCodes.ErrorWhileCheckingForCompressedUserSettings)
                    + string.Format("Error while checking for Compressed UserSettings for UserID: {0} - UserName: {1} ",
                       RightsManager.UserEnvironment.CurrentUser.UserID,
                       RightsManager.UserEnvironment.CurrentUser.UserName),
                    ex);
                MessageDialog.Show(_startUpUi, ProLocalization.resManError.GetString("Error_ReadingUserSettings") + Log.ErrorLogger.ErrorCode(ProLocalization.resManError.GetString("ErrorCode"), ErrorCodes.ErrorWhileCheckingForCompressedUserSettings),
                    ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.OK, MessageDialogIcon.Info);
                return false;
            }

            // Per-user settings are appended to LoginManager.UserSettings and then cached for
            // application-wide use.
            foreach (var lSetting in SettingsManager.GetCurrentUserSettings(RightsManager.UserEnvironment, RightsManager.CurrentUserSettings))
            {
                LoginManager.UserSettings.Add(lSetting);
            }

            // Cache settings values which are to be used application wide later
            SettingsManager.LoadStartUpSettings(LoginManager.UserSettings);

            ProLocalization.GetLocalTerritory();

            ProLocalization.GenderResMan.IgnoreCase = true;

            aBackgroundWorker.ReportProgress(55, ProLocalization.resMan.GetString("InitializeTerritorySettings"));

            ProLocalization.CreatePostCodeCityList();

            // Load the localised language dictionaries
            lLocalisedLanguageDictionary = DictionaryManager.InitData(false);

            // The dictionary is loaded only when InitData returns a non-empty array.
            if (lLocalisedLanguageDictionary != null && lLocalisedLanguageDictionary.Any())
            {
                SettingsManager.LoadLocalisedLanguageDictionary(lLocalisedLanguageDictionary);
            }

            return true;
        }

        /// <summary>
        /// async void, so callers cannot await it and it runs detached. Task.Run moves the check
        /// off the calling thread. Download and upload paths are set only when the check reports a
        /// web remote user.
        /// </summary>
        private static async void CheckIfUserIsWebRemoteUser()
        {
            var lCheck = await Task.Run(() => SystemInfo.CheckOnWebRemoteDesktopPath());
            RightsManager.IsWebRemoteUser = lCheck.Item1;
            if (RightsManager.IsWebRemoteUser)
            {
                RightsManager.WebRemoteDownloadPath = lCheck.Item2;
                RightsManager.WebRemoteUploadPath = lCheck.Item3;
            }
        }

        /// <summary>
        /// Reads the login type, which holding Ctrl can override, and runs the chosen login. It
        /// then initialises logging with the user id and flushes buffered messages. It returns
        /// false for a failed single sign-on, an unknown type or an exception. Windows and support
        /// logins return true once the user proceeds.
        /// </summary>
        private bool StartLogin()
        {
            var lReturnValue = true;
            try
            {
                using (var lEntities = CurrentState.GetDefaultEntities(false))
                {
                    var lLoginType = LoginType.WindowsLoginOnly;
                    var lLoginTypeSetting = lEntities.Settings.FirstOrDefault(s => s.SettingCategory == "Security"
                                                                                   && s.SettingGroup == "General"
                                                                                   && s.SettingName == "SettingAdminLoginType");
                    // A missing or unparsable login type is replaced by WindowsLoginOnly, and the
                    // row, new or existing, is saved with value "0".
                    if (lLoginTypeSetting is null || (lLoginTypeSetting is not null && Enum.TryParse(lLoginTypeSetting.Value, out lLoginType) == false))
                    {
                        lLoginType = LoginType.WindowsLoginOnly;

                        lLoginTypeSetting ??= lEntities.Settings.Add(new Setting());
                        lLoginTypeSetting.AdminSetting = true;
                        lLoginTypeSetting.isVisibleLaptop = false;
                        lLoginTypeSetting.isVisibleCollab = false;
                        lLoginTypeSetting.SettingCategory = "Security";
                        lLoginTypeSetting.SettingGroup = "General";
                        lLoginTypeSetting.SettingName = "SettingAdminLoginType";
                        lLoginTypeSetting.Value = "0";
                        lEntities.SaveChanges();
                    }

                    _startUpUi.SynchronizedInvoke(() =>
                    {
                        // Holding Left Ctrl when this runs turns on support login on the form and
                        // overrides the stored type.
                        if (Keyboard.IsKeyDown(Key.LeftCtrl))
                        {
                            _startUpUi.SupportLogin = true;
                            lLoginType = LoginType.GarteTixSupportLogin;
                        }
                    });


                    switch (lLoginType)
                    {
                        case LoginType.WindowsLoginOnly:
                            string lRememberedLogin = string.Empty;

                            var lUserSetting = lEntities.Settings.FirstOrDefault(s => s.SettingCategory == "Login"
                                                                                     && s.SettingGroup == "RememberedLoginName"
                                                                                     && s.SettingName == Environment.MachineName);
                            if (lUserSetting is not null && !string.IsNullOrWhiteSpace(lUserSetting.Value))
                            {
                                lRememberedLogin = lUserSetting.Value;
                            }

                            // Shows the login panel prefilled with the name remembered for this
                            // machine, then blocks until the user proceeds.
                            _startUpUi.SynchronizedInvoke(() => {_startUpUi.ChangeLoginPanelVisibility(true, lRememberedLogin);});

                            _startUpUi.LoginHandler += Ui_LoginHandler;
                            HandleLogin().GetAwaiter().GetResult();
                            _startUpUi.LoginHandler -= Ui_LoginHandler;
                            break;
                        case LoginType.WindowsSingleSignOn:
                            Status_Login lStatusLogin = default;
                            LoginManager.LoginWindowsSingleSignOn(RightsManager.UserEnvironment, lEntities, _applicationFamilyType, null, ref lStatusLogin);
                            // Lockout and missing or invalid passwords fail without a message
                            // here. Other statuses, including success, fall to default and keep
                            // true.
                            switch (lStatusLogin)
                            {
                                case Status_Login.UserNameOrMachineLockedOut:
                                case Status_Login.NoPasswordEnterd:
                                case Status_Login.PasswordInvalid:
                                    lReturnValue = false;
                                    break;
                                case Status_Login.UserNotFound:
                                    MessageDialog.Show(ProLocalization.resMan.GetString("StartupForm_LoginSSOUserNotFound"), ProLocalization.resManError.GetString("Notice"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                                    lReturnValue = false;
                                    break;
                                case Status_Login.WindowsUserNotFound:
                                    MessageDialog.Show(ProLocalization.resMan.GetString("StartupForm_LoginSSOWindowsUserNotFound"), ProLocalization.resManError.GetString("Notice"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                                    lReturnValue = false;
                                    break;
                                case Status_Login.UnSpecifiedError:
                                    MessageDialog.Show(ProLocalization.resManError.GetString("StartupForm_LoginSSOUnspecifiedError"), ProLocalization.resManError.GetString("Error"), MessageBoxButtons.OK, MessageDialogIcon.Info);
                                    lReturnValue = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case LoginType.GarteTixSupportLogin:
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, this, "Gartetix-Support Login activated.", null);

                            _startUpUi.SynchronizedInvoke(() => { _startUpUi.ChangeLoginPanelVisibility(true, string.Empty); });

                            _startUpUi.LoginHandler += Ui_LoginHandler;

                            HandleLogin().GetAwaiter().GetResult();
                            _startUpUi.LoginHandler -= Ui_LoginHandler;
                            break;
                        default:
                            Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Failed to read Login-Setting.", null);

                            MessageDialog.Show(ProLocalization.resManError.GetString("StartupForm_LoginCriticalError"), ProLocalization.resManError.GetString("Error"),
                                MessageBoxButtons.OK, MessageDialogIcon.Info);

                            lReturnValue = false;
                            break;
                    }


                    // Set up Logging with UserID
                    Log.ErrorLogger.StaticLogger.Init(ErrorLogLevel.Verbose, Coop.Instance.LoggingPath, RightsManager.UserEnvironment.CurrentUser.UserID);

                    // Log information from before User was defined
                    Log.ErrorLogger.StaticLogger.LogBulk(Coop.BulkLoggingMessages);
                    Coop.BulkLoggingMessages = new List<Tuple<string, string, Exception>>();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Exception during StartUp.", ex);
                lReturnValue = false;
            }

            return lReturnValue;
        }

        /// <summary>
        /// Passes the form's decision on. A false Proceed keeps HandleLogin waiting.
        /// </summary>
        private void Ui_LoginHandler(object sender, LoginEventArgs e)
        {
            _userLoginProceed = e.Proceed;
        }

        /// <summary>
        /// Waits on a pool thread by polling _userLoginProceed once a second; callers block on it
        /// with GetAwaiter().GetResult(). There is no timeout. This class never sets the flag back
        /// to false itself, so after one login has proceeded, a later wait returns at once unless
        /// the handler received false in between.
        /// </summary>
        private async Task HandleLogin()
        {
            var lTask = Task.Run(async () => {
                while (!_userLoginProceed)
                {
                    await Task.Delay(1000);
                }
            });

            await Task.WhenAny(lTask);
        }
    }
}
