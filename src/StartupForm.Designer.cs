namespace Gartetix.GartetixX.StartUp
{
    partial class StartupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerAnim = new System.Windows.Forms.Timer(this.components);
            this.layoutControllerGroupMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonLaunchTypeCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLaunchTypeContinue = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupLaunchType = new DevExpress.XtraEditors.RadioGroup();
            this.pictureEditPhenix = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.linkLabelSupportTeamViewer = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonLogin = new DevExpress.XtraEditors.SimpleButton();
            this.texteditPassword = new DevExpress.XtraEditors.TextEdit();
            this.texteditUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAbout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItemMainBodyRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupLogin = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLoginButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUsername = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupStatus = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemStatusText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupProgress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupMarquee = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMarquee = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemMarquee = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemMainBody = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemLogo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHyperlink = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemHyperlink = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemHyperlink = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupLaunchType = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLaunchTypeContinue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLaunchTypeCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemLaunchType = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupPhenix = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGartetixPhenix = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemVersionLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemProgress = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureboxLogo = new System.Windows.Forms.PictureBox();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControllerGroupMain)).BeginInit();
            this.layoutControllerGroupMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupLaunchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditPhenix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.texteditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.texteditUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMainBodyRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLoginButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatusText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMainBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHyperlink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHyperlink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemHyperlink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLaunchType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaunchTypeContinue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaunchTypeCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemLaunchType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPhenix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGartetixPhenix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemVersionLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // timerAnim
            // 
            this.timerAnim.Interval = 30;
            this.timerAnim.Tick += new System.EventHandler(this.timerAnim_Tick);
            // 
            // layoutControllerGroupMain
            // 
            this.layoutControllerGroupMain.Controls.Add(this.layoutControlMain);
            this.layoutControllerGroupMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControllerGroupMain.Location = new System.Drawing.Point(1, 1);
            this.layoutControllerGroupMain.Name = "layoutControllerGroupMain";
            this.layoutControllerGroupMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1328, 169, 1252, 1044);
            this.layoutControllerGroupMain.OptionsView.DrawItemBorders = true;
            this.layoutControllerGroupMain.Root = this.layoutControlGroup1;
            this.layoutControllerGroupMain.Size = new System.Drawing.Size(638, 398);
            this.layoutControllerGroupMain.TabIndex = 14;
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.simpleButtonLaunchTypeCancel);
            this.layoutControlMain.Controls.Add(this.simpleButtonLaunchTypeContinue);
            this.layoutControlMain.Controls.Add(this.radioGroupLaunchType);
            this.layoutControlMain.Controls.Add(this.pictureEditPhenix);
            this.layoutControlMain.Controls.Add(this.pictureEdit);
            this.layoutControlMain.Controls.Add(this.linkLabelSupportTeamViewer);
            this.layoutControlMain.Controls.Add(this.buttonCancel);
            this.layoutControlMain.Controls.Add(this.buttonLogin);
            this.layoutControlMain.Controls.Add(this.texteditPassword);
            this.layoutControlMain.Controls.Add(this.texteditUsername);
            this.layoutControlMain.Controls.Add(this.labelStatus);
            this.layoutControlMain.Controls.Add(this.progressBarControl);
            this.layoutControlMain.Controls.Add(this.marqueeProgressBarControl);
            this.layoutControlMain.Controls.Add(this.labelVersion);
            this.layoutControlMain.Location = new System.Drawing.Point(8, 8);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(514, 496, 1898, 1093);
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(622, 382);
            this.layoutControlMain.TabIndex = 14;
            // 
            // simpleButtonLaunchTypeCancel
            // 
            this.simpleButtonLaunchTypeCancel.Location = new System.Drawing.Point(526, 274);
            this.simpleButtonLaunchTypeCancel.Name = "simpleButtonLaunchTypeCancel";
            this.simpleButtonLaunchTypeCancel.Size = new System.Drawing.Size(91, 22);
            this.simpleButtonLaunchTypeCancel.StyleController = this.layoutControlMain;
            this.simpleButtonLaunchTypeCancel.TabIndex = 29;
            this.simpleButtonLaunchTypeCancel.Text = "Cancel";
            this.simpleButtonLaunchTypeCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // simpleButtonLaunchTypeContinue
            // 
            this.simpleButtonLaunchTypeContinue.Location = new System.Drawing.Point(363, 274);
            this.simpleButtonLaunchTypeContinue.Name = "simpleButtonLaunchTypeContinue";
            this.simpleButtonLaunchTypeContinue.Size = new System.Drawing.Size(147, 22);
            this.simpleButtonLaunchTypeContinue.StyleController = this.layoutControlMain;
            this.simpleButtonLaunchTypeContinue.TabIndex = 28;
            this.simpleButtonLaunchTypeContinue.Text = "Continue";
            this.simpleButtonLaunchTypeContinue.Click += new System.EventHandler(this.simpleButtonLaunchTypeContinue_Click);
            // 
            // radioGroupLaunchType
            // 
            this.radioGroupLaunchType.EditValue = true;
            this.radioGroupLaunchType.Location = new System.Drawing.Point(363, 247);
            this.radioGroupLaunchType.Name = "radioGroupLaunchType";
            this.radioGroupLaunchType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupLaunchType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupLaunchType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupLaunchType.Properties.Columns = 2;
            this.radioGroupLaunchType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Central"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Mobile", true, false)});
            this.radioGroupLaunchType.Size = new System.Drawing.Size(254, 23);
            this.radioGroupLaunchType.StyleController = this.layoutControlMain;
            this.radioGroupLaunchType.TabIndex = 27;
            this.radioGroupLaunchType.EditValueChanged += new System.EventHandler(this.radioGroupLaunchType_EditValueChanged);
            // 
            // pictureEditPhenix
            // 
            this.pictureEditPhenix.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEditPhenix.EditValue = Resources.Gartetix_Phenix_Logo;
            this.pictureEditPhenix.Location = new System.Drawing.Point(358, 0);
            this.pictureEditPhenix.Name = "pictureEditPhenix";
            this.pictureEditPhenix.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditPhenix.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditPhenix.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditPhenix.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.pictureEditPhenix.Properties.ReadOnly = true;
            this.pictureEditPhenix.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditPhenix.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditPhenix.Size = new System.Drawing.Size(234, 125);
            this.pictureEditPhenix.StyleController = this.layoutControlMain;
            this.pictureEditPhenix.TabIndex = 26;
            this.pictureEditPhenix.Properties.AllowFocused = false;
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ReadOnly = true;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Size = new System.Drawing.Size(347, 358);
            this.pictureEdit.StyleController = this.layoutControlMain;
            this.pictureEdit.TabIndex = 25;
            this.pictureEdit.Properties.AllowFocused = false;
            // 
            // linkLabelSupportTeamViewer
            // 
            this.linkLabelSupportTeamViewer.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabelSupportTeamViewer.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.linkLabelSupportTeamViewer.Location = new System.Drawing.Point(2, 360);
            this.linkLabelSupportTeamViewer.Name = "linkLabelSupportTeamViewer";
            this.linkLabelSupportTeamViewer.Size = new System.Drawing.Size(203, 20);
            this.linkLabelSupportTeamViewer.TabIndex = 15;
            this.linkLabelSupportTeamViewer.TabStop = true;
            this.linkLabelSupportTeamViewer.Text = "Support TeamViewer";
            this.linkLabelSupportTeamViewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportTeamViewer_LinkClicked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(524, 205);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 22);
            this.buttonCancel.StyleController = this.layoutControlMain;
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Enabled = false;
            this.buttonLogin.Location = new System.Drawing.Point(363, 205);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(145, 22);
            this.buttonLogin.StyleController = this.layoutControlMain;
            this.buttonLogin.TabIndex = 2;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // texteditPassword
            // 
            this.texteditPassword.Location = new System.Drawing.Point(415, 181);
            this.texteditPassword.Name = "texteditPassword";
            this.texteditPassword.Properties.UseSystemPasswordChar = true;
            this.texteditPassword.Size = new System.Drawing.Size(202, 20);
            this.texteditPassword.StyleController = this.layoutControlMain;
            this.texteditPassword.TabIndex = 1;
            this.texteditPassword.EditValueChanged += new System.EventHandler(this.texteditUserdata_EditValueChanged);
            this.texteditPassword.Enter += new System.EventHandler(this.texteditPassword_Enter);
            this.texteditPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.texteditPassword_KeyDown);
            // 
            // texteditUsername
            // 
            this.texteditUsername.EnterMoveNextControl = true;
            this.texteditUsername.Location = new System.Drawing.Point(415, 157);
            this.texteditUsername.Name = "texteditUsername";
            this.texteditUsername.Size = new System.Drawing.Size(202, 20);
            this.texteditUsername.StyleController = this.layoutControlMain;
            this.texteditUsername.TabIndex = 0;
            this.texteditUsername.EditValueChanged += new System.EventHandler(this.texteditUserdata_EditValueChanged);
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.Appearance.Options.UseTextOptions = true;
            this.labelStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelStatus.Location = new System.Drawing.Point(360, 307);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(260, 13);
            this.labelStatus.StyleController = this.layoutControlMain;
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Status Label";
            // 
            // progressBarControl
            // 
            this.progressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl.Location = new System.Drawing.Point(360, 324);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(260, 12);
            this.progressBarControl.StyleController = this.layoutControlMain;
            this.progressBarControl.TabIndex = 10;
            // 
            // marqueeProgressBarControl
            // 
            this.marqueeProgressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.marqueeProgressBarControl.EditValue = 0;
            this.marqueeProgressBarControl.Location = new System.Drawing.Point(360, 344);
            this.marqueeProgressBarControl.Name = "marqueeProgressBarControl";
            this.marqueeProgressBarControl.Size = new System.Drawing.Size(260, 12);
            this.marqueeProgressBarControl.StyleController = this.layoutControlMain;
            this.marqueeProgressBarControl.TabIndex = 11;
            // 
            // labelVersion
            // 
            this.labelVersion.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelVersion.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVersion.Appearance.Options.UseForeColor = true;
            this.labelVersion.Appearance.Options.UseImageAlign = true;
            this.labelVersion.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelVersion.IndentBetweenImageAndText = 6;
            this.labelVersion.Location = new System.Drawing.Point(550, 127);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(70, 13);
            this.labelVersion.StyleController = this.layoutControlMain;
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "Version 1.2.35";
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAbout});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(622, 382);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlGroupAbout
            // 
            this.layoutControlGroupAbout.GroupBordersVisible = false;
            this.layoutControlGroupAbout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItemMainBodyRight,
            this.layoutControlGroupLogin,
            this.layoutControlGroupStatus,
            this.emptySpaceItemMainBody,
            this.layoutControlItemLogo,
            this.layoutControlGroupHyperlink,
            this.layoutControlGroupLaunchType,
            this.layoutControlGroupPhenix,
            this.emptySpaceItem2,
            this.emptySpaceItemProgress});
            this.layoutControlGroupAbout.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAbout.Name = "layoutControlGroupAbout";
            this.layoutControlGroupAbout.Size = new System.Drawing.Size(622, 382);
            // 
            // emptySpaceItemMainBodyRight
            // 
            this.emptySpaceItemMainBodyRight.AllowHotTrack = false;
            this.emptySpaceItemMainBodyRight.Location = new System.Drawing.Point(358, 142);
            this.emptySpaceItemMainBodyRight.Name = "emptySpaceItemMainBodyRight";
            this.emptySpaceItemMainBodyRight.Size = new System.Drawing.Size(234, 10);
            this.emptySpaceItemMainBodyRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupLogin
            // 
            this.layoutControlGroupLogin.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLoginButton,
            this.layoutControlItemUsername,
            this.layoutControlItemPassword,
            this.layoutControlItemButtonCancel,
            this.emptySpaceItem1});
            this.layoutControlGroupLogin.Location = new System.Drawing.Point(358, 152);
            this.layoutControlGroupLogin.Name = "layoutControlGroupLogin";
            this.layoutControlGroupLogin.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupLogin.Size = new System.Drawing.Size(234, 80);
            this.layoutControlGroupLogin.TextVisible = false;
            // 
            // layoutControlItemLoginButton
            // 
            this.layoutControlItemLoginButton.Control = this.buttonLogin;
            this.layoutControlItemLoginButton.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemLoginButton.Name = "layoutControlItemLoginButton";
            this.layoutControlItemLoginButton.Size = new System.Drawing.Size(149, 26);
            this.layoutControlItemLoginButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLoginButton.TextVisible = false;
            // 
            // layoutControlItemUsername
            // 
            this.layoutControlItemUsername.Control = this.texteditUsername;
            this.layoutControlItemUsername.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUsername.Name = "layoutControlItemUsername";
            this.layoutControlItemUsername.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItemUsername.Text = "Username";
            this.layoutControlItemUsername.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.Control = this.texteditPassword;
            this.layoutControlItemPassword.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItemPassword.Text = "Password";
            this.layoutControlItemPassword.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItemButtonCancel
            // 
            this.layoutControlItemButtonCancel.Control = this.buttonCancel;
            this.layoutControlItemButtonCancel.Location = new System.Drawing.Point(161, 48);
            this.layoutControlItemButtonCancel.Name = "layoutControlItemButtonCancel";
            this.layoutControlItemButtonCancel.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItemButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemButtonCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(149, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupStatus
            // 
            this.layoutControlGroupStatus.GroupBordersVisible = false;
            this.layoutControlGroupStatus.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemStatusText,
            this.layoutControlGroupProgress,
            this.layoutControlGroupMarquee});
            this.layoutControlGroupStatus.Location = new System.Drawing.Point(358, 305);
            this.layoutControlGroupStatus.Name = "layoutControlGroupStatus";
            this.layoutControlGroupStatus.Size = new System.Drawing.Size(234, 63);
            // 
            // layoutControlItemStatusText
            // 
            this.layoutControlItemStatusText.Control = this.labelStatus;
            this.layoutControlItemStatusText.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStatusText.Name = "layoutControlItemStatusText";
            this.layoutControlItemStatusText.Size = new System.Drawing.Size(234, 17);
            this.layoutControlItemStatusText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemStatusText.TextVisible = false;
            // 
            // layoutControlGroupProgress
            // 
            this.layoutControlGroupProgress.GroupBordersVisible = false;
            this.layoutControlGroupProgress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemProgress});
            this.layoutControlGroupProgress.Location = new System.Drawing.Point(0, 17);
            this.layoutControlGroupProgress.Name = "layoutControlGroupProgress";
            this.layoutControlGroupProgress.Size = new System.Drawing.Size(234, 16);
            // 
            // layoutControlItemProgress
            // 
            this.layoutControlItemProgress.Control = this.progressBarControl;
            this.layoutControlItemProgress.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemProgress.MaxSize = new System.Drawing.Size(0, 16);
            this.layoutControlItemProgress.MinSize = new System.Drawing.Size(40, 16);
            this.layoutControlItemProgress.Name = "layoutControlItemProgress";
            this.layoutControlItemProgress.Size = new System.Drawing.Size(234, 16);
            this.layoutControlItemProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemProgress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgress.TextVisible = false;
            // 
            // layoutControlGroupMarquee
            // 
            this.layoutControlGroupMarquee.GroupBordersVisible = false;
            this.layoutControlGroupMarquee.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMarquee,
            this.emptySpaceItemMarquee});
            this.layoutControlGroupMarquee.Location = new System.Drawing.Point(0, 33);
            this.layoutControlGroupMarquee.Name = "layoutControlGroupMarquee";
            this.layoutControlGroupMarquee.Size = new System.Drawing.Size(234, 20);
            // 
            // layoutControlItemMarquee
            // 
            this.layoutControlItemMarquee.Control = this.marqueeProgressBarControl;
            this.layoutControlItemMarquee.Location = new System.Drawing.Point(0, 4);
            this.layoutControlItemMarquee.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItemMarquee.MinSize = new System.Drawing.Size(40, 26);
            this.layoutControlItemMarquee.Name = "layoutControlItemMarquee";
            this.layoutControlItemMarquee.Size = new System.Drawing.Size(234, 16);
            this.layoutControlItemMarquee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMarquee.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMarquee.TextVisible = false;
            this.layoutControlItemMarquee.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 12);
            // 
            // emptySpaceItemMarquee
            // 
            this.emptySpaceItemMarquee.AllowHotTrack = false;
            this.emptySpaceItemMarquee.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItemMarquee.MaxSize = new System.Drawing.Size(0, 4);
            this.emptySpaceItemMarquee.MinSize = new System.Drawing.Size(10, 4);
            this.emptySpaceItemMarquee.Name = "emptySpaceItemMarquee";
            this.emptySpaceItemMarquee.Size = new System.Drawing.Size(234, 4);
            this.emptySpaceItemMarquee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemMarquee.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemMainBody
            // 
            this.emptySpaceItemMainBody.AllowHotTrack = false;
            this.emptySpaceItemMainBody.Location = new System.Drawing.Point(347, 0);
            this.emptySpaceItemMainBody.Name = "emptySpaceItemMainBody";
            this.emptySpaceItemMainBody.Size = new System.Drawing.Size(20, 358);
            this.emptySpaceItemMainBody.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemLogo
            // 
            this.layoutControlItemLogo.Control = this.pictureEdit;
            this.layoutControlItemLogo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLogo.Name = "layoutControlItemLogo";
            this.layoutControlItemLogo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemLogo.Size = new System.Drawing.Size(387, 358);
            this.layoutControlItemLogo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLogo.TextVisible = false;
            // 
            // layoutControlGroupHyperlink
            // 
            this.layoutControlGroupHyperlink.GroupBordersVisible = false;
            this.layoutControlGroupHyperlink.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemHyperlink,
            this.emptySpaceItemHyperlink});
            this.layoutControlGroupHyperlink.Location = new System.Drawing.Point(0, 358);
            this.layoutControlGroupHyperlink.Name = "layoutControlGroupHyperlink";
            this.layoutControlGroupHyperlink.Size = new System.Drawing.Size(622, 24);
            this.layoutControlGroupHyperlink.TextVisible = false;
            // 
            // layoutControlItemHyperlink
            // 
            this.layoutControlItemHyperlink.Control = this.linkLabelSupportTeamViewer;
            this.layoutControlItemHyperlink.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemHyperlink.Name = "layoutControlItemHyperlink";
            this.layoutControlItemHyperlink.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItemHyperlink.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHyperlink.TextVisible = false;
            this.layoutControlItemHyperlink.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            // 
            // emptySpaceItemHyperlink
            // 
            this.emptySpaceItemHyperlink.AllowHotTrack = false;
            this.emptySpaceItemHyperlink.Location = new System.Drawing.Point(207, 0);
            this.emptySpaceItemHyperlink.Name = "emptySpaceItemHyperlink";
            this.emptySpaceItemHyperlink.Size = new System.Drawing.Size(415, 24);
            this.emptySpaceItemHyperlink.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupLaunchType
            // 
            this.layoutControlGroupLaunchType.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItemLaunchTypeContinue,
            this.layoutControlItemLaunchTypeCancel,
            this.emptySpaceItemLaunchType});
            this.layoutControlGroupLaunchType.Location = new System.Drawing.Point(358, 242);
            this.layoutControlGroupLaunchType.Name = "layoutControlGroupLaunchType";
            this.layoutControlGroupLaunchType.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupLaunchType.Size = new System.Drawing.Size(234, 59);
            this.layoutControlGroupLaunchType.TextVisible = false;
            this.layoutControlGroupLaunchType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroupLaunchType;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(54, 27);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(258, 27);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItemLaunchType";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemLaunchTypeContinue
            // 
            this.layoutControlItemLaunchTypeContinue.Control = this.simpleButtonLaunchTypeContinue;
            this.layoutControlItemLaunchTypeContinue.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItemLaunchTypeContinue.Name = "layoutControlItemLaunchTypeContinue";
            this.layoutControlItemLaunchTypeContinue.Size = new System.Drawing.Size(151, 26);
            this.layoutControlItemLaunchTypeContinue.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLaunchTypeContinue.TextVisible = false;
            // 
            // layoutControlItemLaunchTypeCancel
            // 
            this.layoutControlItemLaunchTypeCancel.Control = this.simpleButtonLaunchTypeCancel;
            this.layoutControlItemLaunchTypeCancel.Location = new System.Drawing.Point(163, 27);
            this.layoutControlItemLaunchTypeCancel.Name = "layoutControlItemLaunchTypeCancel";
            this.layoutControlItemLaunchTypeCancel.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItemLaunchTypeCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLaunchTypeCancel.TextVisible = false;
            // 
            // emptySpaceItemLaunchType
            // 
            this.emptySpaceItemLaunchType.AllowHotTrack = false;
            this.emptySpaceItemLaunchType.Location = new System.Drawing.Point(151, 27);
            this.emptySpaceItemLaunchType.Name = "emptySpaceItemLaunchType";
            this.emptySpaceItemLaunchType.Size = new System.Drawing.Size(12, 26);
            this.emptySpaceItemLaunchType.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupPhenix
            // 
            this.layoutControlGroupPhenix.GroupBordersVisible = false;
            this.layoutControlGroupPhenix.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVersion,
            this.layoutControlItemGartetixPhenix,
            this.emptySpaceItemVersionLeft});
            this.layoutControlGroupPhenix.Location = new System.Drawing.Point(358, 0);
            this.layoutControlGroupPhenix.Name = "layoutControlGroupPhenix";
            this.layoutControlGroupPhenix.Size = new System.Drawing.Size(234, 142);
            // 
            // layoutControlItemVersion
            // 
            this.layoutControlItemVersion.Control = this.labelVersion;
            this.layoutControlItemVersion.Location = new System.Drawing.Point(190, 125);
            this.layoutControlItemVersion.Name = "layoutControlItemVersion";
            this.layoutControlItemVersion.Size = new System.Drawing.Size(74, 17);
            this.layoutControlItemVersion.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVersion.TextVisible = false;
            // 
            // layoutControlItemGartetixPhenix
            // 
            this.layoutControlItemGartetixPhenix.Control = this.pictureEditPhenix;
            this.layoutControlItemGartetixPhenix.ImageOptions.Alignment = System.Drawing.ContentAlignment.BottomRight;
            this.layoutControlItemGartetixPhenix.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemGartetixPhenix.Name = "layoutControlItemGartetixPhenix";
            this.layoutControlItemGartetixPhenix.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemGartetixPhenix.Size = new System.Drawing.Size(234, 125);
            this.layoutControlItemGartetixPhenix.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGartetixPhenix.TextVisible = false;
            // 
            // emptySpaceItemVersionLeft
            // 
            this.emptySpaceItemVersionLeft.AllowHotTrack = false;
            this.emptySpaceItemVersionLeft.Location = new System.Drawing.Point(0, 125);
            this.emptySpaceItemVersionLeft.Name = "emptySpaceItemVersionLeft";
            this.emptySpaceItemVersionLeft.Size = new System.Drawing.Size(190, 17);
            this.emptySpaceItemVersionLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(358, 232);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(234, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemProgress
            // 
            this.emptySpaceItemProgress.AllowHotTrack = false;
            this.emptySpaceItemProgress.Location = new System.Drawing.Point(358, 301);
            this.emptySpaceItemProgress.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItemProgress.MinSize = new System.Drawing.Size(40, 4);
            this.emptySpaceItemProgress.Name = "emptySpaceItemProgress";
            this.emptySpaceItemProgress.Size = new System.Drawing.Size(234, 4);
            this.emptySpaceItemProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemProgress.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(638, 398);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.layoutControlMain;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
            this.layoutControlItem5.Size = new System.Drawing.Size(638, 398);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // pictureboxLogo
            // 
            this.pictureboxLogo.Location = new System.Drawing.Point(108, 111);
            this.pictureboxLogo.Name = "pictureboxLogo";
            this.pictureboxLogo.Size = new System.Drawing.Size(282, 140);
            this.pictureboxLogo.TabIndex = 9;
            this.pictureboxLogo.TabStop = false;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // StartupForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(49)))));
            this.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(110)))), ((int)(((byte)(145)))));
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 440);
            this.Controls.Add(this.layoutControllerGroupMain);
            this.Controls.Add(this.pictureboxLogo);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(700, 440);
            this.Name = "StartupForm";
            this.Padding = new System.Windows.Forms.Padding(20, 20, 30, 20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Startup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStartup_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStartup_FormClosed);
            this.Load += new System.EventHandler(this.FormStartup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControllerGroupMain)).EndInit();
            this.layoutControllerGroupMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupLaunchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditPhenix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.texteditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.texteditUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMainBodyRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLoginButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatusText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMainBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHyperlink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHyperlink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemHyperlink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLaunchType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaunchTypeContinue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaunchTypeCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemLaunchType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPhenix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGartetixPhenix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemVersionLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerAnim;
        private DevExpress.XtraLayout.LayoutControl layoutControllerGroupMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonLogin;
        private DevExpress.XtraEditors.TextEdit texteditPassword;
        private DevExpress.XtraEditors.TextEdit texteditUsername;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private System.Windows.Forms.PictureBox pictureboxLogo;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAbout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemMainBodyRight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLoginButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUsername;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVersion;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatusText;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProgress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgress;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMarquee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMarquee;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemMarquee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemProgress;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private System.Windows.Forms.LinkLabel linkLabelSupportTeamViewer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemMainBody;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHyperlink;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLogo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHyperlink;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemHyperlink;
        private DevExpress.XtraEditors.PictureEdit pictureEditPhenix;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGartetixPhenix;
        private DevExpress.XtraEditors.RadioGroup radioGroupLaunchType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLaunchType;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPhenix;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemVersionLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLaunchTypeCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLaunchTypeContinue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLaunchTypeContinue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLaunchTypeCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemLaunchType;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
