/*
 * Runs the borderless startup window that animates a logo, shows load progress and, when asked,
 * takes a login before startup goes on. The constructor hides the login, progress and launch-type
 * groups, starts the logo timer and then decides the launch mode, so the central/mobile choice is
 * offered only after everything else is hidden. Startup moves forward only through the
 * SetLoginHandler setter, which raises LoginHandler; both a successful TryLogin and the Continue
 * button set it. Progress reaches the form through OnProgress and UpdateProgress, and callers can
 * close it through CloseDialogDelegate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.StartUp
{
    public partial class StartupForm : XtraForm
    {
        #region variables and constructor

        /// <summary>
        /// Set once by the constructor; chooses the window icon, whether the central/mobile choice
        /// is offered, and is passed to the login call.
        /// </summary>
        private GartetixApplicationFamily                 _applicationFamilyType;
        /// <summary>
        /// Draws the animated logo into pictureEdit on each timerAnim tick; disposed when the form
        /// closes or when CloseDialogMethod runs.
        /// </summary>
        private LogoRender                              _render;

        /// <summary>
        /// FormClosing cancels a close only while DialogResult is OK and this flag is false; the
        /// constructor sets it to true.
        /// </summary>
        private bool                                    _allowClose;
        /// <summary>
        /// Written only through SupportLogin; passed to the login call and, when set, tints both
        /// login fields blue.
        /// </summary>
        private bool                                    _supportLoginActivated;

        public delegate void                            CloseDialog();
        /// <summary>
        /// Bound to CloseDialogMethod in the constructor, so a caller can hold the close routine as
        /// a delegate.
        /// </summary>
        public CloseDialog                              CloseDialogDelegate;
        /// <summary>
        /// Stays at its default when the central/mobile choice is shown, until Continue sets it;
        /// otherwise HandleCentralOrMobileMode sets it to core during construction.
        /// </summary>
        public InternalLicenceType                      LaunchMode;

        /// <summary>
        /// Write-only; ChangeLoginPanelVisibility and TryLogin read the backing field, so set it
        /// before showing the login panel.
        /// </summary>
        public bool SupportLogin
        {
            set {_supportLoginActivated = value;}
        }

        /// <summary>
        /// Raised only through SetLoginHandler, with the string "LoginProceed" as sender and the
        /// set value in the event args.
        /// </summary>
        internal event EventHandler<LoginEventArgs> LoginHandler;

        /// <summary>
        /// Write-only trigger: assigning a value raises LoginHandler once with that value; with no
        /// subscriber the assignment does nothing.
        /// </summary>
        public bool SetLoginHandler {
            set
            {
                if (LoginHandler != null)
                {
                    LoginHandler.Invoke ("LoginProceed", new LoginEventArgs(value));
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run before InitializeLanguage, because the language step
        /// overwrites texts on controls the designer creates.
        /// </summary>
        public StartupForm(GartetixApplicationFamily aApplicationFamilyType)
        {
            _allowClose = true;
            InitializeComponent();
            InitializeLanguage();

            CloseDialogDelegate = new CloseDialog (CloseDialogMethod);
            _applicationFamilyType = aApplicationFamilyType;

            switch (_applicationFamilyType) {
                case GartetixApplicationFamily.GartetixX_Admin:
                    Icon = Resources.icon_v2_admintool;
                    break;

                default:
                    Icon = Resources.AppIcon;
                    break;
            }//switch

            // Overrides the designer's CenterScreen with manual centring on the primary screen,
            // e.g. bounds 1920x1080 at (0,0) and a 700x440 form give (610, 320).
            StartPosition = FormStartPosition.Manual;
            Rectangle primaryScreenBounds = Screen.PrimaryScreen.Bounds;
            Location = new Point (primaryScreenBounds.Left + ((primaryScreenBounds.Width - Width) / 2), primaryScreenBounds.Top + ((primaryScreenBounds.Height - Height) / 2));

            // Presetting OK means any close consults _allowClose in FormStartup_FormClosing.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            // All optional groups start hidden; ChangeLoginPanelVisibility, UpdateProgress or
            // HandleCentralOrMobileMode reveal them later.
            layoutControlGroupLogin.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupLaunchType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            _render = new LogoRender(this.pictureEdit, LogoRenderMode.Render3D, this.BackColor);
            // Replaces the designer interval of 30 ms; the timer runs until DrawLogo reports that
            // the animation is finished.
            timerAnim.Interval = 1;
            timerAnim.Enabled = true;

            IniTools.ParseArgumentsToCommandLineOptions(out _);

            // Version.ToString(3) keeps major.minor.build, e.g. " 1.2.35", with a leading space.
            this.labelVersion.Text = " " + SystemTools.GetRunningVersion().ToString(3);

            // Must follow the hiding above, since this call may show the launch-type group again.
            HandleCentralOrMobileMode();
        }
        #endregion

        #region private method

        /// <summary>
        /// Hides the window, frees the renderer, then closes with OK, so the close still passes
        /// through FormStartup_FormClosing.
        /// </summary>
        public void CloseDialogMethod()
        {
            this.Hide();
            _render.Dispose();
            DialogResult = DialogResult.OK;
            Close();
        }

        internal void HandleCentralOrMobileMode()
        {
            // The central/mobile choice is offered only to the GartetixX family when offline mode
            // is checked out. In that case LaunchMode stays unset until Continue is clicked.
            // Otherwise LaunchMode is fixed to core right away.
            if ((_applicationFamilyType == GartetixApplicationFamily.GartetixX) && (RightsManager.OfflineModeCheckedOut))
            {
                this.layoutControlGroupLaunchType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                this.labelStatus.Text = string.Empty;
                // Not visible yet until user made a choice
                this.layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            } else {
                LaunchMode = InternalLicenceType.PROMANX_CORE;
            }//if..else
        }

        /// <summary>
        /// Joins with one space at the chosen end, e.g. " 1.2.35" plus "Beta" at the end gives "
        /// 1.2.35 Beta", at the start "Beta  1.2.35" (the leading space stays). A null or empty
        /// text only refreshes the label.
        /// </summary>
        internal void AddToVersionLabelText(string aTextToAdd, bool aAddAtEnd)
        {
            if (!string.IsNullOrEmpty(aTextToAdd))
            {
                if (!string.IsNullOrEmpty(this.labelVersion.Text))
                {
                    if (aAddAtEnd)
                    {
                        this.labelVersion.Text = string.Format("{0} {1}", this.labelVersion.Text, aTextToAdd);
                    }
                    else
                    {
                        this.labelVersion.Text = string.Format("{0} {1}", aTextToAdd, this.labelVersion.Text);
                    }//if..else
                }else 
                {
                    this.labelVersion.Text = aTextToAdd;
                }//if..else
            }//if
            this.labelVersion.Refresh();
        }

        /// <summary>
        /// Showing the panel hides both progress groups and clears the status; hiding it does the
        /// reverse and shows the localized "StartUpLogin" status.
        /// </summary>
        internal void ChangeLoginPanelVisibility (bool aVisibility, string aPreEnteredLoginName)
        {
            if (aVisibility)
            {
                layoutControlGroupLogin.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.texteditUsername.EditValue = aPreEnteredLoginName;
                // Focus jumps to the password only when a non-blank name was pre-entered;
                // otherwise it stays where it was.
                if (!string.IsNullOrWhiteSpace(aPreEnteredLoginName))
                {
                    this.texteditPassword.Focus();
                }
                if (this._supportLoginActivated)
                {
                    //Change color for supporting Team
                    this.texteditUsername.BackColor = GartetixConstant.GartetixBlue;
                    this.texteditPassword.BackColor = GartetixConstant.GartetixBlue;
                }

                this.labelStatus.Text = string.Empty;
                // Not visible yet until user made a choice
                layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }else
            {
                layoutControlGroupLogin.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.labelStatus.Text = Localization.ProLocalization.resMan.GetString ("StartUpLogin");
                layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }//if..else
        }//function

        #endregion

        #region private event
        /// <summary>
        /// The form has no border style, so a one-pixel frame in Appearance.BorderColor is drawn
        /// along the outer edge (0 to Width-1, 0 to Height-1).
        /// </summary>
        protected override void OnPaint (PaintEventArgs e)
        {
            base.OnPaint (e);

            Pen borderPen = new Pen (this.Appearance.BorderColor);
            e.Graphics.DrawRectangle (borderPen, 0, 0, this.Width - 1, this.Height - 1);
            borderPen.Dispose();
        }
        #endregion

        #region language
        /// <summary>
        /// Replaces the designer texts with localized strings; the Cancel button shows "Close".
        /// </summary>
        private void InitializeLanguage()
        {
            this.buttonCancel.Text = Localization.ProLocalization.resMan.GetString("Close");
            this.layoutControlItemUsername.Text = Localization.ProLocalization.resMan.GetString("UserName");
            this.layoutControlItemPassword.Text = Localization.ProLocalization.resMan.GetString("Password");
            this.buttonLogin.Text  = Localization.ProLocalization.resMan.GetString("Login");
            this.labelStatus.Text = Localization.ProLocalization.resMan.GetString ("LoadingApplication");
        }

        #endregion

        #region event handler
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            TryLogin();
        }

        /// <summary>
        /// Shared by the Login button and Enter in the password field. The status starts as
        /// LoginValuesMissing and the login call updates it by ref. Old error icons are cleared
        /// first, and both inputs are trimmed, so a password of only spaces is sent as empty.
        /// </summary>
        private void TryLogin()
        {
            var loginStatus = Status_Login.LoginValuesMissing;
            this.dxErrorProvider.ClearErrors();

            string username = this.texteditUsername.Text.Trim();
            string userpassword = this.texteditPassword.Text.Trim();

            bool loginSuccessfull = LoginManager.Login_GartetixUserWithAuth (RightsManager.UserEnvironment, username, userpassword, this._applicationFamilyType, _supportLoginActivated, ref loginStatus);

            if (!loginSuccessfull)
            {
                //login label stays
                switch (loginStatus)
                {
                    case Status_Login.NoUserEnterd:
                        this.dxErrorProvider.SetError(this.texteditUsername, Localization.ProLocalization.resMan.GetString("Login_NoUserEntered"));
                        break;

                    case Status_Login.NoPasswordEnterd:
                        this.dxErrorProvider.SetError(this.texteditPassword, Localization.ProLocalization.resMan.GetString("Login_NoPasswordEntered"));
                        break;

                    case Status_Login.UserNotFound:
                        this.dxErrorProvider.SetError(this.texteditUsername, Localization.ProLocalization.resMan.GetString("Login_UserNotFound"));
                        break;
                    case Status_Login.PasswordInvalid:
                        this.dxErrorProvider.SetError(this.texteditPassword, Localization.ProLocalization.resMan.GetString("Login_UserPasswordMissmatch"));
                        break;

                    case Status_Login.UnSpecifiedError:
                        MessageNotify.Show(Localization.ProLocalization.resManError.GetString("Login_UnspecifiedError") + Localization.ProLocalization.resManError.GetString("GenericErrorEnding_StableConnection"), NotifyType.MessageError, this, 5000);
                        break;
                }//switch

            } else
            {
                // On success the panel is hidden and the handler below is raised with true.
                this.layoutControlGroupLogin.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }//if..else

            if (loginSuccessfull)
            {
                SetLoginHandler = loginSuccessfull;
            }        
        }
        #endregion

        private void texteditUserdata_EditValueChanged(object sender, EventArgs e)
        {
            // Only the username decides the button state; an empty password is left for the login
            // call to report.
            this.buttonLogin.Enabled = !string.IsNullOrWhiteSpace (this.texteditUsername.Text);
        }

        private void timerAnim_Tick(object sender, EventArgs e)
        {
            // DrawLogo returning false ends the animation by stopping the timer for good.
            if (!this._render.DrawLogo(false))
            {
                this.timerAnim.Enabled = false;
            }//if
        }

        private void FormStartup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Closes with a result other than OK are never cancelled here.
                e.Cancel = !_allowClose;
            }//if
        }

        private void texteditPassword_Enter(object sender, EventArgs e)
        {
            this.texteditPassword.SelectAll();
        }

        private void FormStartup_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerAnim.Enabled = false;
            _render.Dispose();
        }

        private void FormStartup_Load(object sender, EventArgs e)
        {
            // Scales only the height of the status row's minimum size for the current DPI; the
            // width is kept.
            this.layoutControlItemStatusText.MinSize = new Size (this.layoutControlItemStatusText.MinSize.Width, DpiTools.DpiS (this.layoutControlItemStatusText.MinSize.Height));
        }

        public void OnProgress(object aSender, long aCount, long aTotalNumber, string aProgressMessage, bool aShowMarquee = false)
        {
            // The percentage is rounded up, e.g. count 1 of 3 gives ceil(33.33) = 34. A total of 0
            // does not throw in double arithmetic, but the result is not a finite percentage
            // before the int cast.
            int progress = (int)Math.Ceiling (100.0 / aTotalNumber * aCount);
            UpdateProgress (progress, aProgressMessage, aShowMarquee);

        }

        /// <summary>
        /// -1 shows only the marquee. A value above 0 shows the bar at that position and runs or
        /// pauses the marquee by aShowMarquee, without changing its group's visibility. 0 or other
        /// negatives either reset the bar and show both groups (marquee flag set) or hide both.
        /// Each step is passed to SynchronizedInvoke on its own.
        /// </summary>
        internal void UpdateProgress(int aPercentage, string aMessage, bool aShowMarquee = false)
        {
            //Handle message label
            this.SynchronizedInvoke(() =>
            {
                this.labelStatus.Text = aMessage;
            });
            if (aPercentage == -1)
            {
                this.SynchronizedInvoke(() =>
                {
                    this.layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                });
                this.SynchronizedInvoke(() =>
                {
                    this.layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                });
            }else
            {
                if (aPercentage > 0)
                {
                    if (aShowMarquee)
                    {
                        this.SynchronizedInvoke(() =>
                        {
                            //Run Marquee
                            this.marqueeProgressBarControl.Properties.Paused = false;
                        });
                    }else
                    {
                        this.SynchronizedInvoke(() =>
                        {
                            //Pause Marquee
                            this.marqueeProgressBarControl.Properties.Paused = true;
                        });
                    }//if..else
                    
                    this.SynchronizedInvoke(() =>
                    {
                        this.layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    });
                    this.SynchronizedInvoke(() =>
                    {
                            this.progressBarControl.Position = aPercentage;
                    });

                }else
                {
                    if (aShowMarquee)
                    {
                        //Reset the progress, activate marquee
                        this.SynchronizedInvoke(() =>
                        {
                            this.progressBarControl.Position = 0;
                        });
                        this.SynchronizedInvoke(() =>
                        {
                            this.layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        });
                        this.SynchronizedInvoke(() =>
                        {
                            this.layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        });

                        
                    }else
                    {
                        this.SynchronizedInvoke(() =>
                        {
                            this.layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        });
                        this.SynchronizedInvoke(() =>
                        {
                            this.layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        });
                    }//if..else
                }//if..else
            }//if..else
        }

        private void texteditPassword_KeyDown (object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    TryLogin();
                    break;
            }//switch
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Both Cancel buttons are wired here; Environment.Exit ends the whole process at once,
            // so no close events or DialogResult handling run.
            Environment.Exit(0);
        }

        private void linkLabelSupportTeamViewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var status = Status_StartSupportTeamViewer.UnknownProgramIdType;
            // First try with false. A start ends the handler, and not-found or unknown shows an
            // error and stops. Only UnsupportedOperatingSystem or ProcessError fall through to the
            // second try with true.
            StaticAdminTools.StartSupportTeamViewer (false, ref status);
            switch (status)
            {
                case Status_StartSupportTeamViewer.TeamViewer15FoundAndStarted:
                case Status_StartSupportTeamViewer.TeamViewerFoundAndStarted:
                    return;
                case Status_StartSupportTeamViewer.TeamViewerNotFound:
                case Status_StartSupportTeamViewer.UnknownProgramIdType:
                    MessageNotify.Show(Localization.ProLocalization.resMan.GetString("ErrorNoTeamViewerFound"), NotifyType.MessageError, this, 5000);
                    return;
                case Status_StartSupportTeamViewer.UnsupportedOperatingSystem:
                case Status_StartSupportTeamViewer.ProcessError:
                    break;
            }//switch

            // Redirect to Admin Tool
            StaticAdminTools.StartSupportTeamViewer(true, ref status);
            switch (status)
            {
                case Status_StartSupportTeamViewer.TeamViewer15FoundAndStarted:
                case Status_StartSupportTeamViewer.TeamViewerFoundAndStarted:
                    return;
                case Status_StartSupportTeamViewer.TeamViewerNotFound:
                case Status_StartSupportTeamViewer.UnknownProgramIdType:
                    MessageNotify.Show(Localization.ProLocalization.resMan.GetString("ErrorNoTeamViewerFound"), NotifyType.MessageError, this, 5000);
                    break;
                case Status_StartSupportTeamViewer.UnsupportedOperatingSystem:
                case Status_StartSupportTeamViewer.ProcessError:
                    break;
            }//switch

        }

        private void radioGroupLaunchType_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void simpleButtonLaunchTypeContinue_Click(object sender, EventArgs e)
        {
            // The designer gives "Central" the value true and "Mobile" null, so a null or false
            // value both select mobile, offline mode.
            if ((this.radioGroupLaunchType.EditValue != null) && (bool)this.radioGroupLaunchType.EditValue)
            {
                RightsManager.IsInOfflineMode = false;
                this.LaunchMode = InternalLicenceType.PROMANX_CORE;
            }else
            {
                RightsManager.IsInOfflineMode = true;
                this.LaunchMode = InternalLicenceType.PROMANX_MOBILE;
            }//if..else

            // Hides the choice and shows both progress groups with the login status text, then
            // raises LoginHandler with true so startup continues.
            this.layoutControlGroupLaunchType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.labelStatus.Text = Localization.ProLocalization.resMan.GetString("StartUpLogin");
            this.layoutControlGroupProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlGroupMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            //trigger the following steps of the loadup
            this.SetLoginHandler = true;
        }
    }
}
