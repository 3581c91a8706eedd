using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraRichEdit.API.Native;

namespace Gartetix.GartetixX.StartUp
{
    partial class PatchNotesDialog
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControlLicence;
        private DevExpress.XtraEditors.LabelControl labelControlGartetix;
        private DevExpress.XtraEditors.LabelControl labelControlBelowLogo;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRoman;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPhenix;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPremium;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemFillterLogo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemVersionBelow;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAboutInfo;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupButtons;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPatchNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRichTextPatchNotes;
        private Gartetix.GartetixX.Controls.RichTextEditorRibbon richTextEditorPatchNotes;
        private GridControl gridControlUpdateInfos;
        private LayoutView layoutViewUpdateInfos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpdateInfos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnReleaseNotePath;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnUpdatePath;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnUpdateType;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnVersion;
        private LayoutViewField layoutViewField_layoutViewColumn1;
        private LayoutViewField layoutViewField_layoutViewColumn2;
        private LayoutViewField layoutViewField_layoutViewColumn3;
        private LayoutViewField layoutViewField_layoutViewColumn4;
        private LayoutViewCard layoutViewCard1;
        private DevExpress.XtraLayout.SimpleSeparator item1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnPatchNotes;
        private LayoutViewField layoutViewField_layoutViewColumn5;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnServiceAvailable;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditPatchNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemServiceValid;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemService;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupService;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemServiceHyperlink;
        private DevExpress.XtraEditors.LabelControl labelControlServiceUntil;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlCloseAServiceDeal;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditAvailable;
        private LayoutViewField layoutViewField_layoutViewColumn1_1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchNotesDialog));
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.hyperlinkLabelControlCloseAServiceDeal = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControlServiceUntil = new DevExpress.XtraEditors.LabelControl();
            this.gridControlUpdateInfos = new DevExpress.XtraGrid.GridControl();
            this.layoutViewUpdateInfos = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.layoutViewColumnVersion = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnUpdateType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnUpdatePath = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.layoutViewField_layoutViewColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnReleaseNotePath = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnPatchNotes = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemMemoEditPatchNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.layoutViewField_layoutViewColumn5 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnServiceAvailable = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemCheckEditAvailable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.item1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.richTextEditorPatchNotes = new Gartetix.GartetixX.Controls.RichTextEditorRibbon();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGartetix = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBelowLogo = new DevExpress.XtraEditors.LabelControl();
            this.richEditControlInfo = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelControlLicence = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupPatchNotes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemRichTextPatchNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAboutInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemRoman = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPhenix = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemFillterLogo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemVersionBelow = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupButtons = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPremium = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupUpdate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemUpdateInfos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupService = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemServiceValid = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemService = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemServiceHyperlink = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUpdateInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewUpdateInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditPatchNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPatchNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRichTextPatchNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAboutInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRoman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhenix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemFillterLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemVersionBelow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPremium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdateInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemServiceValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemServiceHyperlink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.hyperlinkLabelControlCloseAServiceDeal);
            this.layoutControlMain.Controls.Add(this.labelControlServiceUntil);
            this.layoutControlMain.Controls.Add(this.gridControlUpdateInfos);
            this.layoutControlMain.Controls.Add(this.richTextEditorPatchNotes);
            this.layoutControlMain.Controls.Add(this.labelControl4);
            this.layoutControlMain.Controls.Add(this.labelControlGartetix);
            this.layoutControlMain.Controls.Add(this.labelControlBelowLogo);
            this.layoutControlMain.Controls.Add(this.richEditControlInfo);
            this.layoutControlMain.Controls.Add(this.labelControlLicence);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.MaximumSize = new System.Drawing.Size(0, 600);
            this.layoutControlMain.MinimumSize = new System.Drawing.Size(0, 600);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1476, 199, 650, 400);
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(644, 600);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // hyperlinkLabelControlCloseAServiceDeal
            // 
            this.hyperlinkLabelControlCloseAServiceDeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControlCloseAServiceDeal.Location = new System.Drawing.Point(245, 275);
            this.hyperlinkLabelControlCloseAServiceDeal.Name = "hyperlinkLabelControlCloseAServiceDeal";
            this.hyperlinkLabelControlCloseAServiceDeal.Size = new System.Drawing.Size(158, 13);
            this.hyperlinkLabelControlCloseAServiceDeal.StyleController = this.layoutControlMain;
            this.hyperlinkLabelControlCloseAServiceDeal.TabIndex = 5;
            this.hyperlinkLabelControlCloseAServiceDeal.Text = "http://www.vendor.example/wartung/";
            this.hyperlinkLabelControlCloseAServiceDeal.Click += new System.EventHandler(this.hyperlinkLabelControlCloseAServiceDeal_Click);
            // 
            // labelControlServiceUntil
            // 
            this.labelControlServiceUntil.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlServiceUntil.Appearance.Options.UseFont = true;
            this.labelControlServiceUntil.Location = new System.Drawing.Point(245, 258);
            this.labelControlServiceUntil.Name = "labelControlServiceUntil";
            this.labelControlServiceUntil.Size = new System.Drawing.Size(141, 13);
            this.labelControlServiceUntil.StyleController = this.layoutControlMain;
            this.labelControlServiceUntil.TabIndex = 4;
            this.labelControlServiceUntil.Text = "Your Service is valid until";
            // 
            // gridControlUpdateInfos
            // 
            this.gridControlUpdateInfos.Location = new System.Drawing.Point(245, 12);
            this.gridControlUpdateInfos.MainView = this.layoutViewUpdateInfos;
            this.gridControlUpdateInfos.Name = "gridControlUpdateInfos";
            this.gridControlUpdateInfos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEditPatchNotes,
            this.repositoryItemCheckEditAvailable,
            this.repositoryItemHyperLinkEdit});
            this.gridControlUpdateInfos.Size = new System.Drawing.Size(387, 242);
            this.gridControlUpdateInfos.TabIndex = 2;
            this.gridControlUpdateInfos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutViewUpdateInfos});
            // 
            // layoutViewUpdateInfos
            // 
            this.layoutViewUpdateInfos.CardCaptionFormat = "Update {2} - {3}";
            this.layoutViewUpdateInfos.CardHorzInterval = 0;
            this.layoutViewUpdateInfos.CardMinSize = new System.Drawing.Size(354, 128);
            this.layoutViewUpdateInfos.CardVertInterval = 6;
            this.layoutViewUpdateInfos.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.layoutViewColumnVersion,
            this.layoutViewColumnUpdateType,
            this.layoutViewColumnUpdatePath,
            this.layoutViewColumnReleaseNotePath,
            this.layoutViewColumnPatchNotes,
            this.layoutViewColumnServiceAvailable});
            this.layoutViewUpdateInfos.GridControl = this.gridControlUpdateInfos;
            this.layoutViewUpdateInfos.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn4});
            this.layoutViewUpdateInfos.Name = "layoutViewUpdateInfos";
            this.layoutViewUpdateInfos.OptionsBehavior.AllowSwitchViewModes = false;
            this.layoutViewUpdateInfos.OptionsCustomization.AllowFilter = false;
            this.layoutViewUpdateInfos.OptionsCustomization.AllowSort = false;
            this.layoutViewUpdateInfos.OptionsCustomization.ShowGroupLayout = false;
            this.layoutViewUpdateInfos.OptionsFind.AllowFindPanel = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowCarouselModeButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowColumnModeButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowCustomizeButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowMultiColumnModeButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowMultiRowModeButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowPanButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowRowModeButton = false;
            this.layoutViewUpdateInfos.OptionsHeaderPanel.ShowSingleModeButton = false;
            this.layoutViewUpdateInfos.OptionsItemText.TextToControlDistance = 9;
            this.layoutViewUpdateInfos.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutViewUpdateInfos.OptionsView.CardsAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Near;
            this.layoutViewUpdateInfos.OptionsView.ShowCardLines = false;
            this.layoutViewUpdateInfos.OptionsView.ShowFieldHints = false;
            this.layoutViewUpdateInfos.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.layoutViewUpdateInfos.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.layoutViewUpdateInfos.TemplateCard = this.layoutViewCard1;
            // 
            // layoutViewColumnVersion
            // 
            this.layoutViewColumnVersion.Caption = "Version";
            this.layoutViewColumnVersion.FieldName = "NewGartetixXVersion";
            this.layoutViewColumnVersion.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.layoutViewColumnVersion.Name = "layoutViewColumnVersion";
            this.layoutViewColumnVersion.OptionsColumn.ReadOnly = true;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 235;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(313, 26);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutViewColumnUpdateType
            // 
            this.layoutViewColumnUpdateType.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutViewColumnUpdateType.AppearanceCell.Options.UseFont = true;
            this.layoutViewColumnUpdateType.Caption = "UpdateType";
            this.layoutViewColumnUpdateType.FieldName = "UpdateType";
            this.layoutViewColumnUpdateType.LayoutViewField = this.layoutViewField_layoutViewColumn2;
            this.layoutViewColumnUpdateType.Name = "layoutViewColumnUpdateType";
            this.layoutViewColumnUpdateType.OptionsColumn.AllowEdit = false;
            this.layoutViewColumnUpdateType.OptionsColumn.ReadOnly = true;
            // 
            // layoutViewField_layoutViewColumn2
            // 
            this.layoutViewField_layoutViewColumn2.EditorPreferredWidth = 268;
            this.layoutViewField_layoutViewColumn2.Location = new System.Drawing.Point(0, 26);
            this.layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
            this.layoutViewField_layoutViewColumn2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_layoutViewColumn2.Size = new System.Drawing.Size(346, 26);
            this.layoutViewField_layoutViewColumn2.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutViewColumnUpdatePath
            // 
            this.layoutViewColumnUpdatePath.Caption = "UpdatePath";
            this.layoutViewColumnUpdatePath.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.layoutViewColumnUpdatePath.FieldName = "UpdatePath";
            this.layoutViewColumnUpdatePath.LayoutViewField = this.layoutViewField_layoutViewColumn3;
            this.layoutViewColumnUpdatePath.Name = "layoutViewColumnUpdatePath";
            // 
            // repositoryItemHyperLinkEdit
            // 
            this.repositoryItemHyperLinkEdit.AutoHeight = false;
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            this.repositoryItemHyperLinkEdit.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit_Click);
            // 
            // layoutViewField_layoutViewColumn3
            // 
            this.layoutViewField_layoutViewColumn3.EditorPreferredWidth = 268;
            this.layoutViewField_layoutViewColumn3.Location = new System.Drawing.Point(0, 52);
            this.layoutViewField_layoutViewColumn3.Name = "layoutViewField_layoutViewColumn3";
            this.layoutViewField_layoutViewColumn3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_layoutViewColumn3.Size = new System.Drawing.Size(346, 26);
            this.layoutViewField_layoutViewColumn3.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutViewColumnReleaseNotePath
            // 
            this.layoutViewColumnReleaseNotePath.Caption = "ReleaseNotePath";
            this.layoutViewColumnReleaseNotePath.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.layoutViewColumnReleaseNotePath.FieldName = "ReleaseNotePath";
            this.layoutViewColumnReleaseNotePath.LayoutViewField = this.layoutViewField_layoutViewColumn4;
            this.layoutViewColumnReleaseNotePath.Name = "layoutViewColumnReleaseNotePath";
            this.layoutViewColumnReleaseNotePath.OptionsColumn.AllowEdit = false;
            // 
            // layoutViewField_layoutViewColumn4
            // 
            this.layoutViewField_layoutViewColumn4.EditorPreferredWidth = 20;
            this.layoutViewField_layoutViewColumn4.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn4.Name = "layoutViewField_layoutViewColumn4";
            this.layoutViewField_layoutViewColumn4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_layoutViewColumn4.Size = new System.Drawing.Size(286, 101);
            this.layoutViewField_layoutViewColumn4.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutViewColumnPatchNotes
            // 
            this.layoutViewColumnPatchNotes.Caption = "PatchNotes";
            this.layoutViewColumnPatchNotes.ColumnEdit = this.repositoryItemMemoEditPatchNotes;
            this.layoutViewColumnPatchNotes.FieldName = "PatchNotes";
            this.layoutViewColumnPatchNotes.LayoutViewField = this.layoutViewField_layoutViewColumn5;
            this.layoutViewColumnPatchNotes.Name = "layoutViewColumnPatchNotes";
            this.layoutViewColumnPatchNotes.OptionsColumn.AllowEdit = false;
            this.layoutViewColumnPatchNotes.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemMemoEditPatchNotes
            // 
            this.repositoryItemMemoEditPatchNotes.Name = "repositoryItemMemoEditPatchNotes";
            this.repositoryItemMemoEditPatchNotes.ReadOnly = true;
            // 
            // layoutViewField_layoutViewColumn5
            // 
            this.layoutViewField_layoutViewColumn5.EditorPreferredWidth = 268;
            this.layoutViewField_layoutViewColumn5.Location = new System.Drawing.Point(0, 78);
            this.layoutViewField_layoutViewColumn5.Name = "layoutViewField_layoutViewColumn5";
            this.layoutViewField_layoutViewColumn5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_layoutViewColumn5.Size = new System.Drawing.Size(346, 23);
            this.layoutViewField_layoutViewColumn5.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutViewColumnServiceAvailable
            // 
            this.layoutViewColumnServiceAvailable.Caption = " ";
            this.layoutViewColumnServiceAvailable.ColumnEdit = this.repositoryItemCheckEditAvailable;
            this.layoutViewColumnServiceAvailable.FieldName = "ServiceAvailable";
            this.layoutViewColumnServiceAvailable.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.layoutViewColumnServiceAvailable.Name = "layoutViewColumnServiceAvailable";
            this.layoutViewColumnServiceAvailable.OptionsColumn.AllowEdit = false;
            this.layoutViewColumnServiceAvailable.OptionsColumn.ReadOnly = true;
            this.layoutViewColumnServiceAvailable.OptionsColumn.ShowCaption = false;
            // 
            // repositoryItemCheckEditAvailable
            // 
            this.repositoryItemCheckEditAvailable.AutoHeight = false;
            this.repositoryItemCheckEditAvailable.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEditAvailable.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEditAvailable.ImageOptions.ImageChecked")));
            this.repositoryItemCheckEditAvailable.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEditAvailable.ImageOptions.ImageUnchecked")));
            this.repositoryItemCheckEditAvailable.Name = "repositoryItemCheckEditAvailable";
            this.repositoryItemCheckEditAvailable.ReadOnly = true;
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 26;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(314, 0);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(32, 26);
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1_1.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn2,
            this.layoutViewField_layoutViewColumn3,
            this.layoutViewField_layoutViewColumn5,
            this.layoutViewField_layoutViewColumn1_1,
            this.item1});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 9;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutViewCard1.Text = "TemplateCard";
            this.layoutViewCard1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // item1
            // 
            this.item1.AllowHotTrack = false;
            this.item1.CustomizationFormText = "item1";
            this.item1.Location = new System.Drawing.Point(313, 0);
            this.item1.Name = "item1";
            this.item1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.item1.Size = new System.Drawing.Size(1, 26);
            // 
            // richTextEditorPatchNotes
            // 
            this.richTextEditorPatchNotes.AutomaticSpellCheck = false;
            this.richTextEditorPatchNotes.BarTextBlocksVisibility = true;
            this.richTextEditorPatchNotes.HtmlText = resources.GetString("richTextEditorPatchNotes.HtmlText");
            this.richTextEditorPatchNotes.Location = new System.Drawing.Point(12, 292);
            this.richTextEditorPatchNotes.Name = "richTextEditorPatchNotes";
            this.richTextEditorPatchNotes.PageWidth = 21.59F;
            this.richTextEditorPatchNotes.RtfText = resources.GetString("richTextEditorPatchNotes.RtfText");
            this.richTextEditorPatchNotes.Size = new System.Drawing.Size(620, 296);
            this.richTextEditorPatchNotes.StandardFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.richTextEditorPatchNotes.TabIndex = 3;
            this.richTextEditorPatchNotes.ViewModeIsDraft = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Arial", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(110)))), ((int)(((byte)(145)))));
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(51, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(149, 45);
            this.labelControl4.StyleController = this.layoutControlMain;
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "ROMAN";
            // 
            // labelControlGartetix
            // 
            this.labelControlGartetix.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlGartetix.Appearance.Font = new System.Drawing.Font("Arial", 46F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlGartetix.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(110)))), ((int)(((byte)(145)))));
            this.labelControlGartetix.Appearance.Options.UseBackColor = true;
            this.labelControlGartetix.Appearance.Options.UseFont = true;
            this.labelControlGartetix.Appearance.Options.UseForeColor = true;
            this.labelControlGartetix.Location = new System.Drawing.Point(12, 12);
            this.labelControlGartetix.Name = "labelControlGartetix";
            this.labelControlGartetix.Size = new System.Drawing.Size(41, 68);
            this.labelControlGartetix.StyleController = this.layoutControlMain;
            this.labelControlGartetix.TabIndex = 1;
            this.labelControlGartetix.Text = "P";
            // 
            // labelControlBelowLogo
            // 
            this.labelControlBelowLogo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlBelowLogo.Appearance.Font = new System.Drawing.Font("Arial", 38F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlBelowLogo.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControlBelowLogo.Appearance.Options.UseBackColor = true;
            this.labelControlBelowLogo.Appearance.Options.UseFont = true;
            this.labelControlBelowLogo.Appearance.Options.UseForeColor = true;
            this.labelControlBelowLogo.Location = new System.Drawing.Point(12, 71);
            this.labelControlBelowLogo.Name = "labelControlBelowLogo";
            this.labelControlBelowLogo.Size = new System.Drawing.Size(188, 58);
            this.labelControlBelowLogo.StyleController = this.layoutControlMain;
            this.labelControlBelowLogo.TabIndex = 1;
            this.labelControlBelowLogo.Text = "PHENIX";
            // 
            // richEditControlInfo
            // 
            this.richEditControlInfo.AcceptsEscape = false;
            this.richEditControlInfo.AcceptsReturn = false;
            this.richEditControlInfo.AcceptsTab = false;
            this.richEditControlInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.richEditControlInfo.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richEditControlInfo.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditControlInfo.Location = new System.Drawing.Point(12, 160);
            this.richEditControlInfo.Name = "richEditControlInfo";
            this.richEditControlInfo.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.OfficeScrolling = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.OvertypeAllowed = false;
            this.richEditControlInfo.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.Behavior.Touch = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlInfo.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlInfo.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlInfo.ReadOnly = true;
            this.richEditControlInfo.ShowCaretInReadOnly = false;
            this.richEditControlInfo.Size = new System.Drawing.Size(219, 126);
            this.richEditControlInfo.TabIndex = 0;
            this.richEditControlInfo.Views.SimpleView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richEditControlInfo.Views.SimpleView.Padding = new DevExpress.Portable.PortablePadding(4);
            // 
            // labelControlLicence
            // 
            this.labelControlLicence.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControlLicence.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControlLicence.Appearance.Options.UseForeColor = true;
            this.labelControlLicence.Appearance.Options.UseImageAlign = true;
            this.labelControlLicence.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlLicence.IndentBetweenImageAndText = 6;
            this.labelControlLicence.Location = new System.Drawing.Point(12, 133);
            this.labelControlLicence.Name = "labelControlLicence";
            this.labelControlLicence.Size = new System.Drawing.Size(81, 13);
            this.labelControlLicence.StyleController = this.layoutControlMain;
            this.labelControlLicence.TabIndex = 1;
            this.labelControlLicence.Text = " Premium Version";
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPatchNotes,
            this.layoutControlGroupAboutInfo,
            this.emptySpaceItem3,
            this.layoutControlGroupUpdate});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(644, 600);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlGroupPatchNotes
            // 
            this.layoutControlGroupPatchNotes.GroupBordersVisible = false;
            this.layoutControlGroupPatchNotes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemRichTextPatchNotes});
            this.layoutControlGroupPatchNotes.Location = new System.Drawing.Point(0, 280);
            this.layoutControlGroupPatchNotes.Name = "layoutControlGroupPatchNotes";
            this.layoutControlGroupPatchNotes.Size = new System.Drawing.Size(624, 300);
            // 
            // layoutControlItemRichTextPatchNotes
            // 
            this.layoutControlItemRichTextPatchNotes.Control = this.richTextEditorPatchNotes;
            this.layoutControlItemRichTextPatchNotes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemRichTextPatchNotes.MaxSize = new System.Drawing.Size(0, 300);
            this.layoutControlItemRichTextPatchNotes.MinSize = new System.Drawing.Size(5, 300);
            this.layoutControlItemRichTextPatchNotes.Name = "layoutControlItemRichTextPatchNotes";
            this.layoutControlItemRichTextPatchNotes.Size = new System.Drawing.Size(624, 300);
            this.layoutControlItemRichTextPatchNotes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemRichTextPatchNotes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRichTextPatchNotes.TextVisible = false;
            // 
            // layoutControlGroupAboutInfo
            // 
            this.layoutControlGroupAboutInfo.CustomizationFormText = "layoutControlGroupAboutInfo";
            this.layoutControlGroupAboutInfo.GroupBordersVisible = false;
            this.layoutControlGroupAboutInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemRoman,
            this.layoutControlItemP,
            this.layoutControlItemPhenix,
            this.emptySpaceItemFillterLogo,
            this.layoutControlItemInfo,
            this.emptySpaceItemVersionBelow,
            this.layoutControlGroupButtons,
            this.layoutControlItemPremium});
            this.layoutControlGroupAboutInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAboutInfo.Name = "layoutControlGroupAboutInfo";
            this.layoutControlGroupAboutInfo.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupAboutInfo.Size = new System.Drawing.Size(223, 280);
            // 
            // layoutControlItemRoman
            // 
            this.layoutControlItemRoman.Control = this.labelControl4;
            this.layoutControlItemRoman.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItemRoman.CustomizationFormText = "layoutControlItemRoman";
            this.layoutControlItemRoman.Location = new System.Drawing.Point(45, 0);
            this.layoutControlItemRoman.Name = "layoutControlItemRoman";
            this.layoutControlItemRoman.Size = new System.Drawing.Size(147, 70);
            this.layoutControlItemRoman.Spacing = new DevExpress.XtraLayout.Utils.Padding(-6, 0, 20, 0);
            this.layoutControlItemRoman.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRoman.TextVisible = false;
            // 
            // layoutControlItemP
            // 
            this.layoutControlItemP.Control = this.labelControlGartetix;
            this.layoutControlItemP.CustomizationFormText = "layoutControlItemP";
            this.layoutControlItemP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemP.Name = "layoutControlItemP";
            this.layoutControlItemP.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this.layoutControlItemP.Size = new System.Drawing.Size(45, 70);
            this.layoutControlItemP.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemP.TextVisible = false;
            // 
            // layoutControlItemPhenix
            // 
            this.layoutControlItemPhenix.Control = this.labelControlBelowLogo;
            this.layoutControlItemPhenix.CustomizationFormText = "layoutControlItemPhenix";
            this.layoutControlItemPhenix.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItemPhenix.Name = "layoutControlItemPhenix";
            this.layoutControlItemPhenix.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItemPhenix.Size = new System.Drawing.Size(192, 51);
            this.layoutControlItemPhenix.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, -9, 0);
            this.layoutControlItemPhenix.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPhenix.TextVisible = false;
            // 
            // emptySpaceItemFillterLogo
            // 
            this.emptySpaceItemFillterLogo.AllowHotTrack = false;
            this.emptySpaceItemFillterLogo.CustomizationFormText = "emptySpaceItemFillterLogo";
            this.emptySpaceItemFillterLogo.Location = new System.Drawing.Point(192, 0);
            this.emptySpaceItemFillterLogo.Name = "emptySpaceItemFillterLogo";
            this.emptySpaceItemFillterLogo.Size = new System.Drawing.Size(31, 148);
            this.emptySpaceItemFillterLogo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemInfo
            // 
            this.layoutControlItemInfo.Control = this.richEditControlInfo;
            this.layoutControlItemInfo.CustomizationFormText = "layoutControlItemInfo";
            this.layoutControlItemInfo.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItemInfo.Name = "layoutControlItemInfo";
            this.layoutControlItemInfo.Size = new System.Drawing.Size(223, 130);
            this.layoutControlItemInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo.TextVisible = false;
            // 
            // emptySpaceItemVersionBelow
            // 
            this.emptySpaceItemVersionBelow.AllowHotTrack = false;
            this.emptySpaceItemVersionBelow.CustomizationFormText = "emptySpaceItemVersionBelow";
            this.emptySpaceItemVersionBelow.Location = new System.Drawing.Point(0, 138);
            this.emptySpaceItemVersionBelow.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItemVersionBelow.MinSize = new System.Drawing.Size(104, 10);
            this.emptySpaceItemVersionBelow.Name = "emptySpaceItemVersionBelow";
            this.emptySpaceItemVersionBelow.Size = new System.Drawing.Size(192, 10);
            this.emptySpaceItemVersionBelow.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemVersionBelow.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupButtons
            // 
            this.layoutControlGroupButtons.CustomizationFormText = "layoutControlGroupButtons";
            this.layoutControlGroupButtons.GroupBordersVisible = false;
            this.layoutControlGroupButtons.Location = new System.Drawing.Point(0, 278);
            this.layoutControlGroupButtons.Name = "layoutControlGroupButtons";
            this.layoutControlGroupButtons.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupButtons.Size = new System.Drawing.Size(223, 2);
            // 
            // layoutControlItemPremium
            // 
            this.layoutControlItemPremium.Control = this.labelControlLicence;
            this.layoutControlItemPremium.CustomizationFormText = "layoutControlItemPremium";
            this.layoutControlItemPremium.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItemPremium.Name = "layoutControlItemPremium";
            this.layoutControlItemPremium.Size = new System.Drawing.Size(192, 17);
            this.layoutControlItemPremium.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPremium.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(223, 0);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(10, 280);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 280);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 280);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupUpdate
            // 
            this.layoutControlGroupUpdate.GroupBordersVisible = false;
            this.layoutControlGroupUpdate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemUpdateInfos,
            this.layoutControlGroupService});
            this.layoutControlGroupUpdate.Location = new System.Drawing.Point(233, 0);
            this.layoutControlGroupUpdate.Name = "layoutControlGroupUpdate";
            this.layoutControlGroupUpdate.Size = new System.Drawing.Size(391, 280);
            // 
            // layoutControlItemUpdateInfos
            // 
            this.layoutControlItemUpdateInfos.Control = this.gridControlUpdateInfos;
            this.layoutControlItemUpdateInfos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUpdateInfos.Name = "layoutControlItemUpdateInfos";
            this.layoutControlItemUpdateInfos.Size = new System.Drawing.Size(391, 246);
            this.layoutControlItemUpdateInfos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUpdateInfos.TextVisible = false;
            // 
            // layoutControlGroupService
            // 
            this.layoutControlGroupService.GroupBordersVisible = false;
            this.layoutControlGroupService.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemServiceValid,
            this.emptySpaceItemService,
            this.layoutControlItemServiceHyperlink,
            this.emptySpaceItem1});
            this.layoutControlGroupService.Location = new System.Drawing.Point(0, 246);
            this.layoutControlGroupService.Name = "layoutControlGroupService";
            this.layoutControlGroupService.Size = new System.Drawing.Size(391, 34);
            this.layoutControlGroupService.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemServiceValid
            // 
            this.layoutControlItemServiceValid.Control = this.labelControlServiceUntil;
            this.layoutControlItemServiceValid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemServiceValid.Name = "layoutControlItemServiceValid";
            this.layoutControlItemServiceValid.Size = new System.Drawing.Size(145, 17);
            this.layoutControlItemServiceValid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemServiceValid.TextVisible = false;
            // 
            // emptySpaceItemService
            // 
            this.emptySpaceItemService.AllowHotTrack = false;
            this.emptySpaceItemService.Location = new System.Drawing.Point(145, 0);
            this.emptySpaceItemService.Name = "emptySpaceItemService";
            this.emptySpaceItemService.Size = new System.Drawing.Size(246, 17);
            this.emptySpaceItemService.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemServiceHyperlink
            // 
            this.layoutControlItemServiceHyperlink.Control = this.hyperlinkLabelControlCloseAServiceDeal;
            this.layoutControlItemServiceHyperlink.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItemServiceHyperlink.Name = "layoutControlItemServiceHyperlink";
            this.layoutControlItemServiceHyperlink.Size = new System.Drawing.Size(162, 17);
            this.layoutControlItemServiceHyperlink.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemServiceHyperlink.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(162, 17);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(229, 17);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PatchNotesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 603);
            this.Controls.Add(this.layoutControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PatchNotesDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PatchNotesDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PatchNotesDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUpdateInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewUpdateInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditPatchNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPatchNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRichTextPatchNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAboutInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRoman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhenix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemFillterLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemVersionBelow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPremium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdateInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemServiceValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemServiceHyperlink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
