/*
 * Shows the available updates and their service contract status. The entries in
 * LicenceStaticTools.UpdateInfos feed two views: their patch notes are turned into one HTML
 * document for the rich text editor, and the list itself is bound to the card grid. Clicking the
 * grid's link editor or the service link calls OpenLinkToWebSite, which writes a work log entry
 * and then opens the path through explorer.exe. Tooltips for the grid come from a handler attached
 * to the shared ProLocalization.TTController, which shows hints directly and tracks the last hit
 * card in _lastHitInfo.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraRichEdit.API.Native;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.StartUp
{
    public partial class PatchNotesDialog : XtraDialogForm
    {
        /// <summary>
        /// Last grid hit that showed a hint. It is set only for the ServiceAvailable and UpdatePath
        /// fields and is used to hide the hint once the mouse reaches another card.
        /// </summary>
        private LayoutViewHitInfo _lastHitInfo;
        /// <summary>
        /// Set only outside Light mode, where the licence label shows the premium icon; stays null
        /// in Light mode.
        /// </summary>
        private Bitmap _licenceImage;

        public PatchNotesDialog()
        {
            // Must run first, because the three steps below work on controls that the designer
            // creates.
            InitializeComponent();
            InitializeLanguage();
            InitializeControls();
            InitializeData();
        }

        private void InitializeLanguage()
        {
            this.Text = ProLocalization.resMan.GetString("UpdateManager");
            layoutViewColumnVersion.Caption = ProLocalization.resMan.GetString("UpdateNewVersion");
            layoutViewColumnUpdateType.Caption = ProLocalization.resMan.GetString("UpdateType");
            layoutViewColumnUpdatePath.Caption = ProLocalization.resMan.GetString("UpdatePath");
            layoutViewColumnReleaseNotePath.Caption = ProLocalization.resMan.GetString("UpdateReleaseNotePath");
            layoutViewColumnPatchNotes.Caption = ProLocalization.resMan.GetString("UpdatePatchNotes");
            layoutViewColumnServiceAvailable.Caption = ProLocalization.resMan.GetString("UpdateServiceAvailable");

            string lVersionString = ProLocalization.resMan.GetString("VersionColon") + " " + SystemTools.GetRunningVersion().ToString(3);

            // Every mode other than Light is labelled Premium and gets the icon.
            if (CurrentState.ApplicationMode == ApplicationMode.Light)
            {
                this.labelControlLicence.Text = "Light" + " " + lVersionString;
            }
            else
            {
                this.labelControlLicence.Text = "Premium" + " " + lVersionString;
                _licenceImage = Resources.premium_16x16;
                this.labelControlLicence.Appearance.Image = _licenceImage;
            }

            // The controller is shared, so the handler checks SelectedControl and reacts only to
            // this grid.
            ProLocalization.TTController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(GetActiveObjectInfo_UpdateInfos);
            this.gridControlUpdateInfos.ToolTipController = ProLocalization.TTController;
        }

        private void InitializeControls()
        {
            richEditControlInfo.HtmlText = "<p><b>© Vendor Software GmbH 2016</b> <br>Example Street 1 <br>A-0000 Example City <br>Tel: +00 (0) 000 00 00 <br><a style=\"color:rgb(82,110,145)\" href=\"mailto:service@vendor.example\">service@vendor.example</a> <br><a style=\"color:rgb(82,110,145)\" href=\"http://www.vendor.example\">vendor.example</a></p>";

            CharacterProperties lProperties;
            // Applies the control's own appearance font to the whole document, so the inserted
            // HTML does not keep other fonts; each BeginUpdateCharacters must be closed by
            // EndUpdateCharacters.
            lProperties = richEditControlInfo.Document.BeginUpdateCharacters(richEditControlInfo.Document.Range);
            lProperties.FontName = richEditControlInfo.Appearance.Text.Font.Name;
            lProperties.FontSize = richEditControlInfo.Appearance.Text.Font.Size;
            richEditControlInfo.Document.EndUpdateCharacters(lProperties);

            richEditControlInfo.ActiveView.BackColor = this.BackColor;

            // With no modifier keys required, a plain click follows the mail and web links.
            richEditControlInfo.Options.Hyperlinks.ModifierKeys = DevExpress.Portable.Input.PortableKeys.None;

            richTextEditorPatchNotes.ViewModeIsDraft = true;
            // The patch notes editor is display only; InitializeData fills it.
            richTextEditorPatchNotes.ReadOnlyRichEditControl(true);

            this.hyperlinkLabelControlCloseAServiceDeal.Text = @"http://www.vendor.example/wartung/";
        }

        private void InitializeData()
        {
            string stringToWrite = String.Empty;

            // With a null or empty list nothing is filled: the service label keeps its designer
            // text and the grid gets no data source.
            if (LicenceStaticTools.UpdateInfos != null && LicenceStaticTools.UpdateInfos.Any())
            {
                // The contract status is read from the first entry only. No date gives "no
                // contract"; a date with ServiceAvailable gives "valid until"; a date without it
                // gives "no contract" plus "was valid until".
                if (!LicenceStaticTools.UpdateInfos.First().ServiceAvailableUntil.HasValue)
                {
                    labelControlServiceUntil.Text = ProLocalization.resMan.GetString("ServiceNoContract");
                }
                else
                {
                    if (LicenceStaticTools.UpdateInfos.First().ServiceAvailable)
                    {
                        labelControlServiceUntil.Text = String.Format("{0} {1}",
                            ProLocalization.resMan.GetString("ServiceValidUntil"),
                            LicenceStaticTools.UpdateInfos.First().ServiceAvailableUntil);
                    }
                    else
                    {
                        labelControlServiceUntil.Text = String.Format("{0} {1} {2}",
                        ProLocalization.resMan.GetString("ServiceNoContract"),
                        ProLocalization.resMan.GetString("SerciveWasValidUntil"),
                        LicenceStaticTools.UpdateInfos.First().ServiceAvailableUntil);
                    }
                }

                foreach (var lUpdateInfo in LicenceStaticTools.UpdateInfos)
                {
                    // Changes the shared entries themselves: without service, the grid's
                    // UpdatePath link opens the release notes instead of the update.
                    if (!lUpdateInfo.ServiceAvailable)
                    {
                        lUpdateInfo.UpdatePath = lUpdateInfo.ReleaseNotePath;
                    }

                    // Each entry becomes a heading such as "<version> - <update type
                    // description>", followed by an optional bullet list and a line break.
                    stringToWrite += String.Format("<h3>{0} - {1}</h3></br>",
                        lUpdateInfo.NewGartetixXVersion,
                        lUpdateInfo.UpdateType.GetDescription());

                    if (!string.IsNullOrWhiteSpace(lUpdateInfo.PatchNotes))
                    {
                        stringToWrite += "<ul style=\"list-style-type:disc\">";

                        // Lines are split on Environment.NewLine with empty entries dropped, so on
                        // Windows "Fix A\r\n\r\nFix B" yields two list items.
                        foreach (string lLine in lUpdateInfo.PatchNotes.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            stringToWrite += String.Format("<li>{0}</li>", lLine);
                        }

                        stringToWrite += "</ul>";
                    }

                    stringToWrite += "</br>";
                }

                richTextEditorPatchNotes.HtmlText = stringToWrite;
                gridControlUpdateInfos.DataSource = LicenceStaticTools.UpdateInfos;

                // Collapses every card except the first (index 0); with a single row nothing is
                // collapsed.
                for (int i = 0; i < layoutViewUpdateInfos.DataRowCount; i++)
                {
                    if (i > 0)
                    {
                        layoutViewUpdateInfos.CollapseCard(i);
                    }
                }
            }
        }

        private void PatchNotesDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog is disposed as it closes, so an instance cannot be shown again
            // afterwards.
            this.Dispose();
        }

        private void repositoryItemHyperLinkEdit_Click(object sender, EventArgs e)
        {
            // The focused row is taken as the clicked card; the type check guards the cast below.
            object lRow = layoutViewUpdateInfos.GetFocusedRow();

            if (lRow.GetType() == typeof(UpdateInfo))
            {
                // ServiceAvailable is passed as aIsUpdateLink, which decides the module the click
                // is logged under.
                OpenLinkToWebSite(RightsManager.UserEnvironment, ((UpdateInfo)lRow).UpdatePath, ((UpdateInfo)lRow).NewGartetixXVersion, ((UpdateInfo)lRow).ServiceAvailable);
            }
        }

        private void hyperlinkLabelControlCloseAServiceDeal_Click(object sender, EventArgs e)
        {
            // Always logged under the StartUpDialog module with the name "ServiceWebSite".
            OpenLinkToWebSite(RightsManager.UserEnvironment, @"http://www.vendor.example/wartung/", "ServiceWebSite", false);
        }

        private void OpenLinkToWebSite(CurrentUserEnvironment aEnvironment, string aPath, string aVersionName, bool aIsUpdateLink)
        {
            // An empty or whitespace path does nothing: no log entry and no process.
            if (!string.IsNullOrWhiteSpace(aPath))
            {
                // The log entry is written and its entity context disposed before the browser is
                // started.
                using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                {
                    if (aIsUpdateLink)
                    {
                        WorkLogger.Instance.Log(aEnvironment, lEntities, WorkLogModule.PatchNotesDialog, WorkLogMethod.Properties, "Go to " + aVersionName);
                    }
                    else
                    {
                        WorkLogger.Instance.Log(aEnvironment, lEntities, WorkLogModule.StartUpDialog, WorkLogMethod.Properties, "Go to " + aVersionName);
                    }
                }

                try
                {
                    // explorer.exe passes the URL on to the default handler; a failure is logged
                    // and shown to the user instead of being thrown.
                    Process.Start(@"C:\Windows\explorer.exe", aPath);
                }
                catch (Exception e)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Could not start explorer.exe process.", e);
                    MessageNotify.Show(ProLocalization.resManError.GetString("CouldNotStartBrowser"), NotifyType.MessageError, this);
                }
            }
        }

        private void GetActiveObjectInfo_UpdateInfos(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl == gridControlUpdateInfos)
            {
                ToolTipControlInfo info = null;

                try
                {
                    // The view under the mouse is found first; when it is not a LayoutView the
                    // method returns, and the finally block still sets e.Info.
                    LayoutView view = gridControlUpdateInfos.GetViewAt(e.ControlMousePosition) as LayoutView;

                    if (view == null)
                    {
                        return;
                    }

                    LayoutViewHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);

                    // Hides the hint that is still shown when the mouse moves to a different
                    // card's row handle.
                    if (_lastHitInfo != null && _lastHitInfo.RowHandle != hitInfo.RowHandle)
                    {
                        ProLocalization.TTController.HideHint();
                    }

                    if (hitInfo.HitField != null)
                    {
                        // Columns are matched by field name, and the hint text follows that card's
                        // ServiceAvailable value.
                        if (hitInfo.HitField.Column == view.Columns["ServiceAvailable"])
                        {
                            if (((UpdateInfo)layoutViewUpdateInfos.GetRow(hitInfo.RowHandle)).ServiceAvailable)
                            {
                                ProLocalization.TTController.ShowHint(ProLocalization.resMan.GetString("TTServiceAvailable"));
                            }
                            else
                            {
                                ProLocalization.TTController.ShowHint(ProLocalization.resMan.GetString("TTServiceNotAvailable"));
                            }

                            _lastHitInfo = hitInfo;
                        }
                        else if (hitInfo.HitField.Column == view.Columns["UpdatePath"])
                        {
                            ProLocalization.TTController.ShowHint(ProLocalization.resMan.GetString("TTUpgradePath"));

                            _lastHitInfo = hitInfo;
                        }
                    }
                }
                finally
                {
                    // e.Info is always null, so the controller builds no tooltip of its own; the
                    // hints above are shown through ShowHint.
                    e.Info = info;
                }
            }
        }
    }
}
