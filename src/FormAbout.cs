/*
 * Builds the About dialog: the constructor fills in licence and version text, contact details and
 * the terms text, then starts an animated logo that a timer redraws every 30 ms. Ticking the terms
 * button grows or shrinks the form by a fixed 440 pixels to show or hide the terms panel. Closing
 * stops the timer before disposing the renderer, so no tick runs against a released renderer. The
 * form has no system border, so OnPaint draws a one-pixel frame in the border colour.
 */
using DevExpress.XtraEditors;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Tools;
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit.API.Native;
using System.Text;
using System.Drawing;

namespace Gartetix.GartetixX.StartUp
{
    public partial class FormAbout : XtraForm
    {
        /// <summary>
        /// Draws the animated logo into pictureEdit; it is created at the end of the constructor
        /// and disposed in FormAbout_FormClosed.
        /// </summary>
        private LogoRender _render;
        /// <summary>
        /// Set only in the premium branch of InitializeControls; otherwise it stays null and the
        /// licence label has no image.
        /// </summary>
        private Bitmap _licenceImage;

        public FormAbout()
        {
            InitializeComponent();
            InitializeControls();
            InitializeLanguage();
            // Created after the control setup, using the form's BackColor as the logo background.
            _render = new(pictureEdit, LogoRenderMode.Render3DMoving, this.BackColor);
            _render.DoSequentialX = false;
        }

        private void InitializeControls()
        {
            var lVersion = SystemTools.GetRunningVersion().ToString(3);

            string lLicenceUser = string.Empty;

            if (CurrentState.ApplicationMode == ApplicationMode.Light)
            {
                lLicenceUser = ProLocalization.resMan.GetString("LightVersion");
            }
            else
            {
                // Any remaining demo days mean a demo licence; zero or fewer days is treated as
                // premium.
                if (LicenceStaticTools.sLicenceXFile.AvailableDays > 0)
                {
                    using Entities lDbContext = CurrentState.GetDefaultEntities();
                    lLicenceUser = string.Format(ProLocalization.resMan.GetString("DemoVersionDaysRemaining"), LicenceRightManager.DemoDaysRemaining(LicenceStaticTools.sLicenceXFile.AvailableDays, LicenceRightManager.GetAppFirstLaunchDate(lDbContext)));
                }
                else
                {
                    lLicenceUser = ProLocalization.resMan.GetString("PremiumVersion");
                    _licenceImage = Resources.premium_16x16;
                    labelControlLicence.Appearance.Image = _licenceImage;
                }
            }
            // The label reads as "<licence text>: <version>", for example "Premium Version:
            // 2.4.1".
            labelControlLicence.Text = string.Format("{0}: {1}", lLicenceUser, lVersion);
            richEditControlInfo.HtmlText = "<b>© Contoso Software GmbH 2016</b> <br>Beispielgasse 1 <br>A-1000 Wien <br>Tel: +43 (1) 000 00 00 <br>Aus DE: 0800 000 0000 <br><a style=\"color:rgb(82,110,145)\" href=\"mailto:service@contoso.example\">service@contoso.example</a> <br><a style=\"color:rgb(82,110,145)\" href=\"http://www.contoso.example\">Contoso.example</a>";

            // Overwrites the font of the whole loaded HTML with the control's own font (Tahoma
            // 7.5), so inline HTML fonts don't change the look.
            CharacterProperties charProperties = richEditControlInfo.Document.BeginUpdateCharacters(richEditControlInfo.Document.Range);
            charProperties.FontName = richEditControlInfo.Appearance.Text.Font.Name;
            charProperties.FontSize = richEditControlInfo.Appearance.Text.Font.Size;
            richEditControlInfo.Document.EndUpdateCharacters(charProperties);
            richEditControlInfo.ActiveView.BackColor = BackColor;

            var lDpiScaling = DpiTools.DpiScaling;
            // The logo cell is square and scales with DPI: at a scaling of 1.5 it is 495 by 495
            // pixels.
            int lLogoSize = (int)Math.Round(330 * lDpiScaling);
            layoutControlItemLogo.MinSize = new Size(lLogoSize, lLogoSize);
            layoutControlItemLogo.MaxSize = new Size(lLogoSize, lLogoSize);

            // Starts collapsed: this subtracts 440 from the designer height, and every later
            // toggle adds or removes the same amount, so calls must alternate or the height
            // drifts.
            SetFormHeightForAgb(false);

            // With no modifier key, a plain click opens the mail and web links.
            richEditControlInfo.Options.Hyperlinks.ModifierKeys = DevExpress.Portable.Input.PortableKeys.None;

            string lCompany = LicenceStaticTools.sLicenceXFile.CompanyShort;

            // Five text lines: company, licence number, a blank line, light or premium depending
            // on LiteVersion == 1, then licence type, plus the activation count for network
            // licences only.
            var lLines = $" {lCompany}\n" +
                         $" {LicenceStaticTools.sLicenceXFile.LicenceNumber}\n\n" +
                         $" {(LicenceStaticTools.sLicenceXFile.LiteVersion == 1 ? ProLocalization.resMan.GetString("LightVersion") : ProLocalization.resMan.GetString("PremiumVersion"))}\n " +
                         $"{LicenceStaticTools.sLicenceXFile.LicenceType.GetDescription()} {(LicenceStaticTools.sLicenceXFile.LicenceType == LicenceTypes.Network ? "(" + LicenceStaticTools.sLicenceXFile.AvailableActivations.ToString() + " " + ProLocalization.resMan.GetString("LicenceActivations") + ")" : string.Empty)}";

            labelControlLicenceInfo.Text = lLines;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Get the default paint job done.
            base.OnPaint(e);
            // Create the pen using border's styles.
            Pen borderPen = new Pen(Appearance.BorderColor);
            // Draw the border using given style.
            e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            borderPen.Dispose();
        }

        private void InitializeLanguage()
        {
            checkButtonShowAGBs.Text = ProLocalization.resMan.GetString("ShowTCs");
            richEditControlAGBs.RtfText = ProLocalization.resMan.GetString("AGBTCs");
            labelControlLicencedFor.Text = ProLocalization.resMan.GetString("LicencedFor");
        }

        /// <summary>
        /// Passes whether Ctrl is held to the renderer; if drawing reports an error, the timer
        /// stops and the logo stays on its last frame.
        /// </summary>
        private void timerAnim_Tick(object sender, EventArgs e)
        {
            bool lNoErrors = _render.DrawLogo(ModifierKeys.HasFlag(Keys.Control));
            if (!lNoErrors)
            {
                timerAnim.Enabled = false;
            }
        }

        private void FormAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer first keeps a pending tick from drawing with the disposed
            // renderer.
            timerAnim.Enabled = false;
            _render.Dispose();
        }

        private void FormAbout_Shown(object sender, EventArgs e)
        {
            timerAnim.Enabled = true;
        }

        private void checkButtonShowAGBs_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires only on a real change, so the height changes strictly alternate
            // between +440 and -440.
            SetFormHeightForAgb(checkButtonShowAGBs.Checked);
        }

        private void SetFormHeightForAgb(bool aShowControls)
        {
            if (!aShowControls)
            {
                layoutControlGroupTCs.Visibility = LayoutVisibility.Never;
                this.Height -= 440;
                checkButtonShowAGBs.Text = ProLocalization.resMan.GetString("ShowTCs");
            }
            else
            {
                this.Height += 440;
                layoutControlGroupTCs.Visibility = LayoutVisibility.Always;
                checkButtonShowAGBs.Text = ProLocalization.resMan.GetString("HideTCs");
            }
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Moves the window 200 pixels up from where it is at Load, leaving room below for the
            // 440-pixel terms panel.
            this.Location = new Point(this.Location.X, this.Location.Y - 200);
        }
    }
}
