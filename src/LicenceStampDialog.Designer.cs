namespace Gartetix.GartetixX.StartUp
{
	partial class LicenceStampDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
			this.textEditTimeStamp = new DevExpress.XtraEditors.TextEdit();
			this.textEditDeviceOS = new DevExpress.XtraEditors.TextEdit();
			this.textEditCurrentVersion = new DevExpress.XtraEditors.TextEdit();
			this.textEditLicenceType = new DevExpress.XtraEditors.TextEdit();
			this.textEditLicenceNumber = new DevExpress.XtraEditors.TextEdit();
			this.textEditLicencedTo = new DevExpress.XtraEditors.TextEdit();
			this.textEditLicencedToAdditional = new DevExpress.XtraEditors.TextEdit();
			this.textEditDeviceName = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemLicenceNumber = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLicencedTo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLicencedToAdditional = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemType = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemCurrentVersion = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDeviceName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemOS = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemTimeStamp = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditTimeStamp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDeviceOS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCurrentVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicenceType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicenceNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicencedTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicencedToAdditional.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDeviceName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicenceNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicencedTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicencedToAdditional)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeviceName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeStamp)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.AllowCustomization = false;
			this.layoutControlMain.Controls.Add(this.textEditTimeStamp);
			this.layoutControlMain.Controls.Add(this.textEditDeviceOS);
			this.layoutControlMain.Controls.Add(this.textEditCurrentVersion);
			this.layoutControlMain.Controls.Add(this.textEditLicenceType);
			this.layoutControlMain.Controls.Add(this.textEditLicenceNumber);
			this.layoutControlMain.Controls.Add(this.textEditLicencedTo);
			this.layoutControlMain.Controls.Add(this.textEditLicencedToAdditional);
			this.layoutControlMain.Controls.Add(this.textEditDeviceName);
			this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
			this.layoutControlMain.Name = "layoutControlMain";
			this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(897, 0, 650, 400);
			this.layoutControlMain.Root = this.Root;
			this.layoutControlMain.Size = new System.Drawing.Size(525, 120);
			this.layoutControlMain.TabIndex = 0;
			this.layoutControlMain.Text = "layoutControl1";
			// 
			// textEditTimeStamp
			// 
			this.textEditTimeStamp.Location = new System.Drawing.Point(359, 98);
			this.textEditTimeStamp.Name = "textEditTimeStamp";
			this.textEditTimeStamp.Properties.ReadOnly = true;
			this.textEditTimeStamp.Size = new System.Drawing.Size(164, 20);
			this.textEditTimeStamp.StyleController = this.layoutControlMain;
			this.textEditTimeStamp.TabIndex = 8;
			// 
			// textEditDeviceOS
			// 
			this.textEditDeviceOS.Location = new System.Drawing.Point(21, 98);
			this.textEditDeviceOS.Name = "textEditDeviceOS";
			this.textEditDeviceOS.Properties.ReadOnly = true;
			this.textEditDeviceOS.Size = new System.Drawing.Size(255, 20);
			this.textEditDeviceOS.StyleController = this.layoutControlMain;
			this.textEditDeviceOS.TabIndex = 7;
			// 
			// textEditCurrentVersion
			// 
			this.textEditCurrentVersion.Location = new System.Drawing.Point(359, 74);
			this.textEditCurrentVersion.Name = "textEditCurrentVersion";
			this.textEditCurrentVersion.Properties.ReadOnly = true;
			this.textEditCurrentVersion.Size = new System.Drawing.Size(164, 20);
			this.textEditCurrentVersion.StyleController = this.layoutControlMain;
			this.textEditCurrentVersion.TabIndex = 6;
			// 
			// textEditLicenceType
			// 
			this.textEditLicenceType.Location = new System.Drawing.Point(361, 2);
			this.textEditLicenceType.Name = "textEditLicenceType";
			this.textEditLicenceType.Properties.ReadOnly = true;
			this.textEditLicenceType.Size = new System.Drawing.Size(162, 20);
			this.textEditLicenceType.StyleController = this.layoutControlMain;
			this.textEditLicenceType.TabIndex = 5;
			// 
			// textEditLicenceNumber
			// 
			this.textEditLicenceNumber.Location = new System.Drawing.Point(81, 2);
			this.textEditLicenceNumber.Name = "textEditLicenceNumber";
			this.textEditLicenceNumber.Properties.ReadOnly = true;
			this.textEditLicenceNumber.Size = new System.Drawing.Size(247, 20);
			this.textEditLicenceNumber.StyleController = this.layoutControlMain;
			this.textEditLicenceNumber.TabIndex = 4;
			// 
			// textEditLicencedTo
			// 
			this.textEditLicencedTo.Location = new System.Drawing.Point(81, 26);
			this.textEditLicencedTo.Name = "textEditLicencedTo";
			this.textEditLicencedTo.Properties.ReadOnly = true;
			this.textEditLicencedTo.Size = new System.Drawing.Size(442, 20);
			this.textEditLicencedTo.StyleController = this.layoutControlMain;
			this.textEditLicencedTo.TabIndex = 4;
			// 
			// textEditLicencedToAdditional
			// 
			this.textEditLicencedToAdditional.Location = new System.Drawing.Point(2, 50);
			this.textEditLicencedToAdditional.Name = "textEditLicencedToAdditional";
			this.textEditLicencedToAdditional.Properties.ReadOnly = true;
			this.textEditLicencedToAdditional.Size = new System.Drawing.Size(521, 20);
			this.textEditLicencedToAdditional.StyleController = this.layoutControlMain;
			this.textEditLicencedToAdditional.TabIndex = 4;
			// 
			// textEditDeviceName
			// 
			this.textEditDeviceName.Location = new System.Drawing.Point(81, 74);
			this.textEditDeviceName.Name = "textEditDeviceName";
			this.textEditDeviceName.Properties.ReadOnly = true;
			this.textEditDeviceName.Size = new System.Drawing.Size(195, 20);
			this.textEditDeviceName.StyleController = this.layoutControlMain;
			this.textEditDeviceName.TabIndex = 6;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemLicenceNumber,
			this.layoutControlItemLicencedTo,
			this.layoutControlItemLicencedToAdditional,
			this.layoutControlItemType,
			this.layoutControlItemDeviceName,
			this.layoutControlItemTimeStamp,
			this.layoutControlItemOS,
			this.layoutControlItemCurrentVersion});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(525, 120);
			this.Root.TextVisible = false;
			// 
			// layoutControlItemLicenceNumber
			// 
			this.layoutControlItemLicenceNumber.Control = this.textEditLicenceNumber;
			this.layoutControlItemLicenceNumber.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemLicenceNumber.Name = "layoutControlItemLicenceNumber";
			this.layoutControlItemLicenceNumber.Size = new System.Drawing.Size(330, 24);
			this.layoutControlItemLicenceNumber.Text = "Licencenumber";
			this.layoutControlItemLicenceNumber.TextSize = new System.Drawing.Size(75, 13);
			// 
			// layoutControlItemLicencedTo
			// 
			this.layoutControlItemLicencedTo.Control = this.textEditLicencedTo;
			this.layoutControlItemLicencedTo.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItemLicencedTo.CustomizationFormText = "Username";
			this.layoutControlItemLicencedTo.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemLicencedTo.Name = "layoutControlItemLicencedTo";
			this.layoutControlItemLicencedTo.Size = new System.Drawing.Size(525, 24);
			this.layoutControlItemLicencedTo.Text = "Licenced To";
			this.layoutControlItemLicencedTo.TextSize = new System.Drawing.Size(75, 13);
			// 
			// layoutControlItemLicencedToAdditional
			// 
			this.layoutControlItemLicencedToAdditional.Control = this.textEditLicencedToAdditional;
			this.layoutControlItemLicencedToAdditional.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItemLicencedToAdditional.CustomizationFormText = "Username";
			this.layoutControlItemLicencedToAdditional.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemLicencedToAdditional.Name = "layoutControlItemLicencedToAdditional";
			this.layoutControlItemLicencedToAdditional.Size = new System.Drawing.Size(525, 24);
			this.layoutControlItemLicencedToAdditional.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemLicencedToAdditional.TextVisible = false;
			// 
			// layoutControlItemType
			// 
			this.layoutControlItemType.Control = this.textEditLicenceType;
			this.layoutControlItemType.Location = new System.Drawing.Point(330, 0);
			this.layoutControlItemType.Name = "layoutControlItemType";
			this.layoutControlItemType.Size = new System.Drawing.Size(195, 24);
			this.layoutControlItemType.Text = "Type";
			this.layoutControlItemType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemType.TextSize = new System.Drawing.Size(24, 13);
			this.layoutControlItemType.TextToControlDistance = 5;
			// 
			// layoutControlItemCurrentVersion
			// 
			this.layoutControlItemCurrentVersion.Control = this.textEditCurrentVersion;
			this.layoutControlItemCurrentVersion.Location = new System.Drawing.Point(278, 72);
			this.layoutControlItemCurrentVersion.Name = "layoutControlItemCurrentVersion";
			this.layoutControlItemCurrentVersion.Size = new System.Drawing.Size(247, 24);
			this.layoutControlItemCurrentVersion.Text = "Current Version";
			this.layoutControlItemCurrentVersion.TextSize = new System.Drawing.Size(75, 13);
			// 
			// layoutControlItemDeviceName
			// 
			this.layoutControlItemDeviceName.Control = this.textEditDeviceName;
			this.layoutControlItemDeviceName.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItemDeviceName.CustomizationFormText = "Current Version";
			this.layoutControlItemDeviceName.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItemDeviceName.Name = "layoutControlItemDeviceName";
			this.layoutControlItemDeviceName.Size = new System.Drawing.Size(278, 24);
			this.layoutControlItemDeviceName.Text = "Device Name";
			this.layoutControlItemDeviceName.TextSize = new System.Drawing.Size(75, 13);
			// 
			// layoutControlItemOS
			// 
			this.layoutControlItemOS.Control = this.textEditDeviceOS;
			this.layoutControlItemOS.Location = new System.Drawing.Point(0, 96);
			this.layoutControlItemOS.Name = "layoutControlItemOS";
			this.layoutControlItemOS.Size = new System.Drawing.Size(278, 24);
			this.layoutControlItemOS.Text = "OS";
			this.layoutControlItemOS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemOS.TextSize = new System.Drawing.Size(14, 13);
			this.layoutControlItemOS.TextToControlDistance = 5;
			// 
			// layoutControlItemTimeStamp
			// 
			this.layoutControlItemTimeStamp.Control = this.textEditTimeStamp;
			this.layoutControlItemTimeStamp.Location = new System.Drawing.Point(278, 96);
			this.layoutControlItemTimeStamp.Name = "layoutControlItemTimeStamp";
			this.layoutControlItemTimeStamp.Size = new System.Drawing.Size(247, 24);
			this.layoutControlItemTimeStamp.Text = "Time Stamp";
			this.layoutControlItemTimeStamp.TextSize = new System.Drawing.Size(75, 13);
			// 
			// LicenceStampDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(525, 120);
			this.Controls.Add(this.layoutControlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(100, 16);
			this.Name = "LicenceStampDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Licence xx1 xx2 xx3";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LicenceStampDialog_FormClosed);
			this.Load += new System.EventHandler(this.LicenceStampDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LicenceStampDialog_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditTimeStamp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDeviceOS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCurrentVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicenceType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicenceNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicencedTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLicencedToAdditional.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDeviceName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicenceNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicencedTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicencedToAdditional)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeviceName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeStamp)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControlMain;
		private DevExpress.XtraEditors.TextEdit textEditLicenceNumber;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLicenceNumber;
		private DevExpress.XtraEditors.TextEdit textEditLicencedTo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLicencedTo;
		private DevExpress.XtraEditors.TextEdit textEditLicenceType;
		private DevExpress.XtraEditors.TextEdit textEditLicencedToAdditional;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLicencedToAdditional;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemType;
		private DevExpress.XtraEditors.TextEdit textEditCurrentVersion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCurrentVersion;
		private DevExpress.XtraEditors.TextEdit textEditTimeStamp;
		private DevExpress.XtraEditors.TextEdit textEditDeviceOS;
		private DevExpress.XtraEditors.TextEdit textEditDeviceName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeviceName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeStamp;
	}
}
