namespace Gartetix.GartetixX.StartUp
{
    partial class FormAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.timerAnim = new System.Windows.Forms.Timer(this.components);
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlLicenceInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicencedFor = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicence = new DevExpress.XtraEditors.LabelControl();
            this.checkButtonShowAGBs = new DevExpress.XtraEditors.CheckButton();
            this.richEditControlInfo = new DevExpress.XtraRichEdit.RichEditControl();
            this.richEditControlAGBs = new DevExpress.XtraRichEdit.RichEditControl();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAbout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAboutInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItemFillterLogo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupButtons = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemShowTCs = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPremium = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupImage = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemLogo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTCs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTCsPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureEditGartetixLogo = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlItemGartetixLogo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAboutInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemFillterLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowTCs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPremium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTCs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTCsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGartetixLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGartetixLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // timerAnim
            // 
            this.timerAnim.Enabled = true;
            this.timerAnim.Interval = 30;
            this.timerAnim.Tick += new System.EventHandler(this.timerAnim_Tick);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(467, 267);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(163, 22);
            this.buttonOk.StyleController = this.layoutControl1;
            this.buttonOk.TabIndex = 12;
            this.buttonOk.Text = "OK";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Controls.Add(this.pictureEditGartetixLogo);
            this.layoutControl1.Controls.Add(this.pictureEdit);
            this.layoutControl1.Controls.Add(this.labelControlLicenceInfo);
            this.layoutControl1.Controls.Add(this.labelControlLicencedFor);
            this.layoutControl1.Controls.Add(this.labelControlLicence);
            this.layoutControl1.Controls.Add(this.checkButtonShowAGBs);
            this.layoutControl1.Controls.Add(this.richEditControlInfo);
            this.layoutControl1.Controls.Add(this.richEditControlAGBs);
            this.layoutControl1.Controls.Add(this.buttonOk);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(1, 1);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(915, 186, 1005, 738);
            this.layoutControl1.Root = this.layoutControlGroupMain;
            this.layoutControl1.Size = new System.Drawing.Size(652, 799);
            this.layoutControl1.TabIndex = 24;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pictureEdit
            // 
            this.pictureEdit.Location = new System.Drawing.Point(22, 22);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Size = new System.Drawing.Size(272, 267);
            this.pictureEdit.StyleController = this.layoutControl1;
            this.pictureEdit.TabIndex = 30;
            // 
            // labelControlLicenceInfo
            // 
            this.labelControlLicenceInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.labelControlLicenceInfo.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlLicenceInfo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControlLicenceInfo.Appearance.Options.UseFont = true;
            this.labelControlLicenceInfo.Appearance.Options.UseForeColor = true;
            this.labelControlLicenceInfo.Appearance.Options.UseImageAlign = true;
            this.labelControlLicenceInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlLicenceInfo.IndentBetweenImageAndText = 6;
            this.labelControlLicenceInfo.Location = new System.Drawing.Point(308, 152);
            this.labelControlLicenceInfo.Name = "labelControlLicenceInfo";
            this.labelControlLicenceInfo.Size = new System.Drawing.Size(46, 11);
            this.labelControlLicenceInfo.StyleController = this.layoutControl1;
            this.labelControlLicenceInfo.TabIndex = 29;
            this.labelControlLicenceInfo.Text = "LicenceInfo";
            // 
            // labelControlLicencedFor
            // 
            this.labelControlLicencedFor.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.labelControlLicencedFor.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlLicencedFor.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControlLicencedFor.Appearance.Options.UseFont = true;
            this.labelControlLicencedFor.Appearance.Options.UseForeColor = true;
            this.labelControlLicencedFor.Appearance.Options.UseImageAlign = true;
            this.labelControlLicencedFor.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlLicencedFor.IndentBetweenImageAndText = 6;
            this.labelControlLicencedFor.Location = new System.Drawing.Point(308, 137);
            this.labelControlLicencedFor.Name = "labelControlLicencedFor";
            this.labelControlLicencedFor.Size = new System.Drawing.Size(57, 11);
            this.labelControlLicencedFor.StyleController = this.layoutControl1;
            this.labelControlLicencedFor.TabIndex = 28;
            this.labelControlLicencedFor.Text = " Licenced For:";
            // 
            // labelControlLicence
            // 
            this.labelControlLicence.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.labelControlLicence.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlLicence.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControlLicence.Appearance.Options.UseFont = true;
            this.labelControlLicence.Appearance.Options.UseForeColor = true;
            this.labelControlLicence.Appearance.Options.UseImageAlign = true;
            this.labelControlLicence.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlLicence.IndentBetweenImageAndText = 6;
            this.labelControlLicence.Location = new System.Drawing.Point(308, 122);
            this.labelControlLicence.Name = "labelControlLicence";
            this.labelControlLicence.Size = new System.Drawing.Size(74, 11);
            this.labelControlLicence.StyleController = this.layoutControl1;
            this.labelControlLicence.TabIndex = 27;
            this.labelControlLicence.Text = " Premium Version";
            // 
            // checkButtonShowAGBs
            // 
            this.checkButtonShowAGBs.Location = new System.Drawing.Point(308, 267);
            this.checkButtonShowAGBs.Name = "checkButtonShowAGBs";
            this.checkButtonShowAGBs.Size = new System.Drawing.Size(155, 22);
            this.checkButtonShowAGBs.StyleController = this.layoutControl1;
            this.checkButtonShowAGBs.TabIndex = 23;
            this.checkButtonShowAGBs.Text = "Show T&&Cs";
            this.checkButtonShowAGBs.CheckedChanged += new System.EventHandler(this.checkButtonShowAGBs_CheckedChanged);
            // 
            // richEditControlInfo
            // 
            this.richEditControlInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.richEditControlInfo.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlInfo.AcceptsEscape = false;
            this.richEditControlInfo.AcceptsReturn = false;
            this.richEditControlInfo.AcceptsTab = false;
            this.richEditControlInfo.Appearance.Text.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.richEditControlInfo.Appearance.Text.Options.UseFont = true;
            this.richEditControlInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richEditControlInfo.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditControlInfo.Location = new System.Drawing.Point(308, 167);
            this.richEditControlInfo.Name = "richEditControlInfo";
            this.richEditControlInfo.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlInfo.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlInfo.ReadOnly = true;
            this.richEditControlInfo.ShowCaretInReadOnly = false;
            this.richEditControlInfo.Size = new System.Drawing.Size(322, 96);
            this.richEditControlInfo.TabIndex = 23;
            // 
            // richEditControlAGBs
            // 
            this.richEditControlAGBs.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlAGBs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richEditControlAGBs.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditControlAGBs.Location = new System.Drawing.Point(22, 293);
            this.richEditControlAGBs.Name = "richEditControlAGBs";
            this.richEditControlAGBs.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlAGBs.ReadOnly = true;
            this.richEditControlAGBs.Size = new System.Drawing.Size(608, 494);
            this.richEditControlAGBs.TabIndex = 22;
            this.richEditControlAGBs.Visible = false;
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAbout,
            this.layoutControlGroupTCs});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 20, 10);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(652, 799);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlGroupAbout
            // 
            this.layoutControlGroupAbout.GroupBordersVisible = false;
            this.layoutControlGroupAbout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAboutInfo,
            this.layoutControlGroupImage});
            this.layoutControlGroupAbout.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAbout.Name = "layoutControlGroupAbout";
            this.layoutControlGroupAbout.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupAbout.Size = new System.Drawing.Size(612, 271);
            // 
            // layoutControlGroupAboutInfo
            // 
            this.layoutControlGroupAboutInfo.GroupBordersVisible = false;
            this.layoutControlGroupAboutInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItemFillterLogo,
            this.layoutControlItemInfo,
            this.layoutControlGroupButtons,
            this.layoutControlItemPremium,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItemGartetixLogo});
            this.layoutControlGroupAboutInfo.Location = new System.Drawing.Point(286, 0);
            this.layoutControlGroupAboutInfo.Name = "layoutControlGroupAboutInfo";
            this.layoutControlGroupAboutInfo.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupAboutInfo.Size = new System.Drawing.Size(326, 271);
            // 
            // emptySpaceItemFillterLogo
            // 
            this.emptySpaceItemFillterLogo.AllowHotTrack = false;
            this.emptySpaceItemFillterLogo.Location = new System.Drawing.Point(78, 100);
            this.emptySpaceItemFillterLogo.Name = "emptySpaceItemFillterLogo";
            this.emptySpaceItemFillterLogo.Size = new System.Drawing.Size(248, 45);
            this.emptySpaceItemFillterLogo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemInfo
            // 
            this.layoutControlItemInfo.Control = this.richEditControlInfo;
            this.layoutControlItemInfo.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItemInfo.MaxSize = new System.Drawing.Size(0, 100);
            this.layoutControlItemInfo.MinSize = new System.Drawing.Size(104, 100);
            this.layoutControlItemInfo.Name = "layoutControlItemInfo";
            this.layoutControlItemInfo.Size = new System.Drawing.Size(326, 100);
            this.layoutControlItemInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo.TextVisible = false;
            // 
            // layoutControlGroupButtons
            // 
            this.layoutControlGroupButtons.GroupBordersVisible = false;
            this.layoutControlGroupButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemShowTCs,
            this.layoutControlItemButtonOK});
            this.layoutControlGroupButtons.Location = new System.Drawing.Point(0, 245);
            this.layoutControlGroupButtons.Name = "layoutControlGroupButtons";
            this.layoutControlGroupButtons.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupButtons.Size = new System.Drawing.Size(326, 26);
            // 
            // layoutControlItemShowTCs
            // 
            this.layoutControlItemShowTCs.Control = this.checkButtonShowAGBs;
            this.layoutControlItemShowTCs.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemShowTCs.Name = "layoutControlItemShowTCs";
            this.layoutControlItemShowTCs.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemShowTCs.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemShowTCs.TextVisible = false;
            // 
            // layoutControlItemButtonOK
            // 
            this.layoutControlItemButtonOK.Control = this.buttonOk;
            this.layoutControlItemButtonOK.Location = new System.Drawing.Point(159, 0);
            this.layoutControlItemButtonOK.Name = "layoutControlItemButtonOK";
            this.layoutControlItemButtonOK.Size = new System.Drawing.Size(167, 26);
            this.layoutControlItemButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemButtonOK.TextVisible = false;
            // 
            // layoutControlItemPremium
            // 
            this.layoutControlItemPremium.Control = this.labelControlLicence;
            this.layoutControlItemPremium.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItemPremium.Name = "layoutControlItemPremium";
            this.layoutControlItemPremium.Size = new System.Drawing.Size(78, 15);
            this.layoutControlItemPremium.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPremium.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControlLicencedFor;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(78, 15);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControlLicenceInfo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(78, 15);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroupImage
            // 
            this.layoutControlGroupImage.GroupBordersVisible = false;
            this.layoutControlGroupImage.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItemLogo});
            this.layoutControlGroupImage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupImage.Name = "layoutControlGroupImage";
            this.layoutControlGroupImage.Size = new System.Drawing.Size(286, 271);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(276, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 271);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemLogo
            // 
            this.layoutControlItemLogo.Control = this.pictureEdit;
            this.layoutControlItemLogo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLogo.Name = "layoutControlItemLogo";
            this.layoutControlItemLogo.Size = new System.Drawing.Size(276, 271);
            this.layoutControlItemLogo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLogo.TextVisible = false;
            // 
            // layoutControlGroupTCs
            // 
            this.layoutControlGroupTCs.GroupBordersVisible = false;
            this.layoutControlGroupTCs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTCsPanel});
            this.layoutControlGroupTCs.Location = new System.Drawing.Point(0, 271);
            this.layoutControlGroupTCs.Name = "layoutControlGroupTCs";
            this.layoutControlGroupTCs.Size = new System.Drawing.Size(612, 498);
            // 
            // layoutControlItemTCsPanel
            // 
            this.layoutControlItemTCsPanel.Control = this.richEditControlAGBs;
            this.layoutControlItemTCsPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTCsPanel.Name = "layoutControlItemTCsPanel";
            this.layoutControlItemTCsPanel.Size = new System.Drawing.Size(612, 498);
            this.layoutControlItemTCsPanel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTCsPanel.TextVisible = false;
            // 
            // pictureEditGartetixLogo
            // 
            this.pictureEditGartetixLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEditGartetixLogo.EditValue = global::Gartetix.GartetixX.StartUp.Resources.Gartetix_Phenix_Logo;
            this.pictureEditGartetixLogo.Location = new System.Drawing.Point(308, 22);
            this.pictureEditGartetixLogo.Name = "pictureEditGartetixLogo";
            this.pictureEditGartetixLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditGartetixLogo.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditGartetixLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditGartetixLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditGartetixLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditGartetixLogo.Size = new System.Drawing.Size(322, 96);
            this.pictureEditGartetixLogo.StyleController = this.layoutControl1;
            this.pictureEditGartetixLogo.TabIndex = 31;
            // 
            // layoutControlItemGartetixLogo
            // 
            this.layoutControlItemGartetixLogo.Control = this.pictureEditGartetixLogo;
            this.layoutControlItemGartetixLogo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemGartetixLogo.MaxSize = new System.Drawing.Size(0, 100);
            this.layoutControlItemGartetixLogo.MinSize = new System.Drawing.Size(24, 100);
            this.layoutControlItemGartetixLogo.Name = "layoutControlItemGartetixLogo";
            this.layoutControlItemGartetixLogo.Size = new System.Drawing.Size(326, 100);
            this.layoutControlItemGartetixLogo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGartetixLogo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGartetixLogo.TextVisible = false;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOk;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(49)))));
            this.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(110)))), ((int)(((byte)(145)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(654, 801);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAbout";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAbout_FormClosed);
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.Shown += new System.EventHandler(this.FormAbout_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAboutInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemFillterLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShowTCs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPremium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTCs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTCsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGartetixLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGartetixLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Timer timerAnim;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlAGBs;
        private DevExpress.XtraEditors.CheckButton checkButtonShowAGBs;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTCsPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShowTCs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemButtonOK;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAboutInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemFillterLogo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAbout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTCs;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupButtons;
        private DevExpress.XtraEditors.LabelControl labelControlLicence;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPremium;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupImage;
        private DevExpress.XtraEditors.LabelControl labelControlLicenceInfo;
        private DevExpress.XtraEditors.LabelControl labelControlLicencedFor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLogo;
        private DevExpress.XtraEditors.PictureEdit pictureEditGartetixLogo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGartetixLogo;
    }
}
