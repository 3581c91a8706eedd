/*
 * Shows a borderless DevExpress dialog that lists strings handed to it, with a single button that
 * ends the whole application. Callers assign a list through SetListBoxContent, which binds it to
 * the list box. The Exit button stops the application's message loop if one is running, or
 * otherwise terminates the process.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace Gartetix.GartetixX.StartUp
{
  public class ObterexDuplicateDialog : XtraDialogForm
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControlMain;
    private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
    private DevExpress.XtraEditors.LabelControl labelControlDuplicatesErrorHeader;
    private DevExpress.XtraEditors.LabelControl labelControlDuplicatesErrorHelp;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuplicatesErrorHeader;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuplicatesErrorHelp;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExit;
    private DevExpress.XtraEditors.ListBoxControl listBoxControlDuplicates;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuplicates;

    /// <summary>
    /// Write-only. Each assignment rebinds the list box, replacing any earlier list, and shows each
    /// element as its own row.
    /// </summary>
    public List<string> SetListBoxContent
    {
      set
      {
        listBoxControlDuplicates.DataSource = value;
        listBoxControlDuplicates.Refresh();
      }
    }

    public ObterexDuplicateDialog()
    {
      InitializeComponent();
      simpleButtonExit.Focus();
    }

    private void InitializeDataAndLanguage() { }

    private void simpleButtonExit_Click(object sender, EventArgs e)
    {
      // Application.Exit only has an effect when a message loop is running on this thread.
      // Otherwise Environment.Exit(0) ends the process directly with exit code 0.
      if (System.Windows.Forms.Application.MessageLoop) System.Windows.Forms.Application.Exit();
      else Environment.Exit(0);
    }

    protected override void Dispose(bool disposing)
    {
      // components can be null here because InitializeComponent never assigns it.
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObterexDuplicateDialog));
      this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
      this.listBoxControlDuplicates = new DevExpress.XtraEditors.ListBoxControl();
      this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlDuplicatesErrorHeader = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDuplicatesErrorHelp = new DevExpress.XtraEditors.LabelControl();
      this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemDuplicatesErrorHeader = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDuplicatesErrorHelp = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemExit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDuplicates = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
      this.layoutControlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDuplicates)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuplicatesErrorHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuplicatesErrorHelp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuplicates)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControlMain
      // 
      this.layoutControlMain.Controls.Add(this.listBoxControlDuplicates);
      this.layoutControlMain.Controls.Add(this.simpleButtonExit);
      this.layoutControlMain.Controls.Add(this.labelControlDuplicatesErrorHeader);
      this.layoutControlMain.Controls.Add(this.labelControlDuplicatesErrorHelp);
      this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlMain.Name = "layoutControlMain";
      this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2962, 341, 1037, 872);
      this.layoutControlMain.Root = this.layoutControlGroupMain;
      this.layoutControlMain.Size = new System.Drawing.Size(320, 260);
      this.layoutControlMain.TabIndex = 1;
      this.layoutControlMain.Text = "layoutControl1";
      // 
      // listBoxControlDuplicates
      // 
      this.listBoxControlDuplicates.Cursor = System.Windows.Forms.Cursors.Default;
      this.listBoxControlDuplicates.Location = new System.Drawing.Point(12, 60);
      this.listBoxControlDuplicates.Name = "listBoxControlDuplicates";
      this.listBoxControlDuplicates.Size = new System.Drawing.Size(296, 162);
      this.listBoxControlDuplicates.StyleController = this.layoutControlMain;
      this.listBoxControlDuplicates.TabIndex = 30;
      // 
      // simpleButtonExit
      // 
      this.simpleButtonExit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.simpleButtonExit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonExit.ImageOptions.SvgImage")));
      this.simpleButtonExit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.simpleButtonExit.Location = new System.Drawing.Point(12, 226);
      this.simpleButtonExit.Name = "simpleButtonExit";
      this.simpleButtonExit.Size = new System.Drawing.Size(296, 22);
      this.simpleButtonExit.StyleController = this.layoutControlMain;
      this.simpleButtonExit.TabIndex = 29;
      this.simpleButtonExit.Text = "Exit Application";
      this.simpleButtonExit.Click += new System.EventHandler(this.simpleButtonExit_Click);
      // 
      // labelControlDuplicatesErrorHeader
      // 
      this.labelControlDuplicatesErrorHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControlDuplicatesErrorHeader.Location = new System.Drawing.Point(12, 12);
      this.labelControlDuplicatesErrorHeader.Name = "labelControlDuplicatesErrorHeader";
      this.labelControlDuplicatesErrorHeader.Size = new System.Drawing.Size(172, 16);
      this.labelControlDuplicatesErrorHeader.StyleController = this.layoutControlMain;
      this.labelControlDuplicatesErrorHeader.TabIndex = 26;
      this.labelControlDuplicatesErrorHeader.Text = "Duplicate PostBoxNumbers";
      // 
      // labelControlDuplicatesErrorHelp
      // 
      this.labelControlDuplicatesErrorHelp.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.labelControlDuplicatesErrorHelp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControlDuplicatesErrorHelp.Appearance.Image")));
      this.labelControlDuplicatesErrorHelp.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.labelControlDuplicatesErrorHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.labelControlDuplicatesErrorHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlDuplicatesErrorHelp.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.labelControlDuplicatesErrorHelp.IndentBetweenImageAndText = 10;
      this.labelControlDuplicatesErrorHelp.Location = new System.Drawing.Point(12, 32);
      this.labelControlDuplicatesErrorHelp.Name = "labelControlDuplicatesErrorHelp";
      this.labelControlDuplicatesErrorHelp.Padding = new System.Windows.Forms.Padding(2);
      this.labelControlDuplicatesErrorHelp.Size = new System.Drawing.Size(296, 24);
      this.labelControlDuplicatesErrorHelp.StyleController = this.layoutControlMain;
      this.labelControlDuplicatesErrorHelp.TabIndex = 25;
      this.labelControlDuplicatesErrorHelp.Text = "The following duplicates where found:";
      // 
      // layoutControlGroupMain
      // 
      this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroupMain.GroupBordersVisible = false;
      this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDuplicatesErrorHeader,
            this.layoutControlItemDuplicatesErrorHelp,
            this.layoutControlItemExit,
            this.layoutControlItemDuplicates});
      this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupMain.Name = "Root";
      this.layoutControlGroupMain.Size = new System.Drawing.Size(320, 260);
      this.layoutControlGroupMain.TextVisible = false;
      // 
      // layoutControlItemDuplicatesErrorHeader
      // 
      this.layoutControlItemDuplicatesErrorHeader.Control = this.labelControlDuplicatesErrorHeader;
      this.layoutControlItemDuplicatesErrorHeader.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemDuplicatesErrorHeader.Name = "layoutControlItemDuplicatesErrorHeader";
      this.layoutControlItemDuplicatesErrorHeader.Size = new System.Drawing.Size(300, 20);
      this.layoutControlItemDuplicatesErrorHeader.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDuplicatesErrorHeader.TextVisible = false;
      // 
      // layoutControlItemDuplicatesErrorHelp
      // 
      this.layoutControlItemDuplicatesErrorHelp.Control = this.labelControlDuplicatesErrorHelp;
      this.layoutControlItemDuplicatesErrorHelp.Location = new System.Drawing.Point(0, 20);
      this.layoutControlItemDuplicatesErrorHelp.Name = "layoutControlItemDuplicatesErrorHelp";
      this.layoutControlItemDuplicatesErrorHelp.Size = new System.Drawing.Size(300, 28);
      this.layoutControlItemDuplicatesErrorHelp.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDuplicatesErrorHelp.TextVisible = false;
      // 
      // layoutControlItemExit
      // 
      this.layoutControlItemExit.Control = this.simpleButtonExit;
      this.layoutControlItemExit.Location = new System.Drawing.Point(0, 214);
      this.layoutControlItemExit.Name = "layoutControlItemExit";
      this.layoutControlItemExit.Size = new System.Drawing.Size(300, 26);
      this.layoutControlItemExit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemExit.TextVisible = false;
      // 
      // layoutControlItemDuplicates
      // 
      this.layoutControlItemDuplicates.Control = this.listBoxControlDuplicates;
      this.layoutControlItemDuplicates.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemDuplicates.Name = "layoutControlItemDuplicates";
      this.layoutControlItemDuplicates.Size = new System.Drawing.Size(300, 166);
      this.layoutControlItemDuplicates.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDuplicates.TextVisible = false;
      // 
      // ObterexDuplicateDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(320, 260);
      this.Controls.Add(this.layoutControlMain);
      this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ObterexDuplicateDialog";
      this.Text = "CopyConfirmDialog";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
      this.layoutControlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDuplicates)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuplicatesErrorHeader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuplicatesErrorHelp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuplicates)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
