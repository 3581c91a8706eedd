// Stand-in for the DevExpress WinForms controls (namespace DevExpress.XtraEditors and its Controls, Popup and
// DXErrorProvider namespaces), written from their callers in src/.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect
    {
        Default,
        Shadow
    }

    public enum ImageAlignToText
    {
        LeftCenter
    }

    // 0 is the library's default: width and height follow the content.
    public enum LabelAutoSizeMode
    {
        Horizontal = 1,
        Vertical = 2
    }

    public enum AnimationMode
    {
        EnableNoRemoting
    }

    public static class WindowsFormsSettings
    {
        /// <summary>
        /// Both settings are only stored in this stub, whereas in the library they change animation
        /// and remote-session painting for all of its controls.
        /// </summary>
        public static AnimationMode AnimationMode { get; set; }

        public static DefaultBoolean OptimizeRemoteConnectionPerformance { get; set; }
    }

    /// <summary>
    /// A Form whose Appearance colours become its own colours.
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += Appearance_Changed;
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Only stored here, so no shadow is drawn, whereas the library draws one around the form
        /// for the Shadow value.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            if (!Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
            }
            if (!Appearance.ForeColor.IsEmpty)
            {
                ForeColor = Appearance.ForeColor;
            }
        }
    }

    public class XtraDialogForm : XtraForm
    {
    }

    public class SimpleButtonImageOptions
    {
        public SvgImage SvgImage { get; set; }

        public Size SvgImageSize { get; set; }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// The SVG image and its size are kept but never drawn by this stub, while the library's
        /// button draws the image beside its text.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();

        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public LayoutControl StyleController { get; set; }
    }

    /// <summary>
    /// A button that toggles Checked on each click.
    /// </summary>
    public class CheckButton : SimpleButton
    {
        private bool _checked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    public class TextOptions
    {
        private readonly LabelControlAppearanceObject _owner;
        private VertAlignment _vAlignment;
        private WordWrap _wordWrap;

        internal TextOptions(LabelControlAppearanceObject aOwner)
        {
            _owner = aOwner;
        }

        public VertAlignment VAlignment
        {
            get { return _vAlignment; }
            set { _vAlignment = value; _owner.NotifyChanged(); }
        }

        public WordWrap WordWrap
        {
            get { return _wordWrap; }
            set { _wordWrap = value; _owner.NotifyChanged(); }
        }
    }

    public class LabelControlAppearanceObject : AppearanceObject
    {
        private Image _image;

        public LabelControlAppearanceObject()
        {
            TextOptions = new TextOptions(this);
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; OnChanged(); }
        }

        public ContentAlignment ImageAlign { get; set; }

        public TextOptions TextOptions { get; }

        internal void NotifyChanged()
        {
            OnChanged();
        }
    }

    /// <summary>
    /// A label drawing its Appearance image left of the text. In a LayoutControl its width follows
    /// the text; its height stays as designed unless the text has more lines.
    /// </summary>
    public class LabelControl : Control
    {
        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Appearance = new LabelControlAppearanceObject();
            Appearance.Changed += Appearance_Changed;
        }

        public LabelControlAppearanceObject Appearance { get; }

        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public LabelAutoSizeMode AutoSizeMode { get; set; }

        public ImageAlignToText ImageAlignToText { get; set; }

        public int IndentBetweenImageAndText { get; set; }

        public LayoutControl StyleController { get; set; }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            if (!Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
            }
            if (!Appearance.ForeColor.IsEmpty)
            {
                ForeColor = Appearance.ForeColor;
            }
            if (Appearance.HasFont)
            {
                Font = Appearance.Font;
            }
            OnContentChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnContentChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnContentChanged();
        }

        private void OnContentChanged()
        {
            Invalidate();
            (Parent as LayoutControl)?.FitLabel(this);
        }

        private TextFormatFlags GetTextFlags()
        {
            TextFormatFlags lFlags = TextFormatFlags.Left | TextFormatFlags.NoPrefix;
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap || AutoSizeMode == LabelAutoSizeMode.Vertical)
            {
                lFlags |= TextFormatFlags.WordBreak;
            }
            if (Appearance.TextOptions.VAlignment == VertAlignment.Bottom)
            {
                lFlags |= TextFormatFlags.Bottom;
            }
            return lFlags;
        }

        // The size the content needs, starting from the designed size.
        internal Size GetContentSize(Size aDesignedSize)
        {
            // Horizontal keeps the designed size in this stub, whereas in the library it makes the
            // label's width follow its text.
            if (AutoSizeMode == LabelAutoSizeMode.Horizontal)
            {
                return aDesignedSize;
            }
            Image lImage = Appearance.Image;
            int lImageWidth = lImage == null ? 0 : lImage.Width + IndentBetweenImageAndText;
            int lImageHeight = lImage == null ? 0 : lImage.Height;
            string lText = string.IsNullOrEmpty(Text) ? " " : Text;
            if (AutoSizeMode == LabelAutoSizeMode.Vertical)
            {
                Size lWrapped = TextRenderer.MeasureText(lText, Font, new Size(aDesignedSize.Width - Padding.Horizontal - lImageWidth, int.MaxValue), GetTextFlags());
                return new Size(aDesignedSize.Width, Math.Max(aDesignedSize.Height, Math.Max(lWrapped.Height, lImageHeight) + Padding.Vertical));
            }
            Size lSize = TextRenderer.MeasureText(lText, Font, Size.Empty, TextFormatFlags.NoPrefix);
            int lHeight = lText.Contains("\n") ? Math.Max(lSize.Height, lImageHeight) + Padding.Vertical : aDesignedSize.Height;
            return new Size(lSize.Width + lImageWidth + Padding.Horizontal, lHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle lBounds = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            Image lImage = Appearance.Image;
            if (lImage != null)
            {
                e.Graphics.DrawImage(lImage, lBounds.Left, lBounds.Top + (lBounds.Height - lImage.Height) / 2, lImage.Width, lImage.Height);
                lBounds.X += lImage.Width + IndentBetweenImageAndText;
                lBounds.Width -= lImage.Width + IndentBetweenImageAndText;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, lBounds, ForeColor, GetTextFlags());
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.Blue;
            Font = new Font(Control.DefaultFont, FontStyle.Underline);
        }
    }

    /// <summary>
    /// A single-line text box; EditValue is its text.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get; }

        /// <summary>
        /// Reads back as the box's text: an assigned null gives an empty string and a number gives
        /// its string, while the library's EditValue keeps the assigned object.
        /// </summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = value?.ToString() ?? string.Empty; }
        }

        public bool EnterMoveNextControl { get; set; }

        public LayoutControl StyleController { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        // Enter reaches KeyDown instead of the form's dialog keys.
        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && EnterMoveNextControl && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }
    }

    /// <summary>
    /// An image box. Each assignment of Image repaints, also of the same bitmap, which stays the caller's.
    /// </summary>
    public class PictureEdit : Control
    {
        private Image _image;

        public PictureEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Properties = new RepositoryItemPictureEdit();
            Properties.Changed += Properties_Changed;
        }

        public RepositoryItemPictureEdit Properties { get; }

        public object EditValue
        {
            get { return _image; }
            // Anything but an Image, such as a byte array, leaves no picture in this stub, while
            // the library's PictureEdit also shows images held as byte arrays.
            set { Image = value as Image; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        public LayoutControl StyleController { get; set; }

        private void Properties_Changed(object sender, EventArgs e)
        {
            if (!Properties.Appearance.BackColor.IsEmpty)
            {
                BackColor = Properties.Appearance.BackColor;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image == null)
            {
                return;
            }
            Size lSize = _image.Size;
            if (Properties.SizeMode == PictureSizeMode.Zoom)
            {
                float lScale = Math.Min((float)Width / lSize.Width, (float)Height / lSize.Height);
                lSize = new Size((int)(lSize.Width * lScale), (int)(lSize.Height * lScale));
            }
            ContentAlignment lAlign = Properties.PictureAlignment;
            int lX = (Width - lSize.Width) / 2;
            int lY = (Height - lSize.Height) / 2;
            if ((lAlign & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0)
            {
                lX = 0;
            }
            else if ((lAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                lX = Width - lSize.Width;
            }
            if ((lAlign & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0)
            {
                lY = 0;
            }
            else if ((lAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
            {
                lY = Height - lSize.Height;
            }
            e.Graphics.DrawImage(_image, new Rectangle(lX, lY, lSize.Width, lSize.Height));
        }
    }

    /// <summary>
    /// Radio buttons for Properties.Items; choosing one sets EditValue to the item's value.
    /// </summary>
    public class RadioGroup : Control
    {
        private object _editValue;

        public RadioGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Properties = new RepositoryItemRadioGroup();
            Properties.Changed += Properties_Changed;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemRadioGroup Properties { get; }

        public LayoutControl StyleController { get; set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                foreach (RadioButton lButton in Controls)
                {
                    lButton.Checked = Equals(((RadioGroupItem)lButton.Tag).Value, value);
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Properties_Changed(object sender, EventArgs e)
        {
            if (!Properties.Appearance.BackColor.IsEmpty)
            {
                BackColor = Properties.Appearance.BackColor;
            }
            // Buttons are rebuilt only when the item count changes, so items swapped for as many
            // others keep the old buttons here, unlike the library, which follows every change of
            // Items.
            if (Controls.Count == Properties.Items.Count)
            {
                return;
            }
            Controls.Clear();
            foreach (RadioGroupItem lItem in Properties.Items)
            {
                RadioButton lButton = new RadioButton
                {
                    Text = lItem.Description,
                    Tag = lItem,
                    Enabled = lItem.Enabled,
                    Checked = Equals(lItem.Value, _editValue)
                };
                lButton.CheckedChanged += Button_CheckedChanged;
                Controls.Add(lButton);
            }
            PerformLayout();
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton lButton = (RadioButton)sender;
            object lValue = ((RadioGroupItem)lButton.Tag).Value;
            if (lButton.Checked && !Equals(lValue, _editValue))
            {
                EditValue = lValue;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int lCount = Controls.Count;
            if (lCount == 0)
            {
                return;
            }
            int lColumns = Properties.Columns > 0 ? Math.Min(Properties.Columns, lCount) : lCount;
            int lRows = (lCount + lColumns - 1) / lColumns;
            int lWidth = Width / lColumns;
            int lHeight = Height / lRows;
            for (int i = 0; i < lCount; i++)
            {
                Controls[i].Bounds = new Rectangle((i % lColumns) * lWidth, (i / lColumns) * lHeight, lWidth, lHeight);
            }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        public LayoutControl StyleController { get; set; }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties = new RepositoryItemMarqueeProgressBar(this);
        }

        public RepositoryItemMarqueeProgressBar Properties { get; }

        public object EditValue { get; set; }

        public LayoutControl StyleController { get; set; }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public LayoutControl StyleController { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    // 0 is the library's default border.
    public enum BorderStyles
    {
        NoBorder = 1
    }

    public enum CameraMenuItemVisibility
    {
        Auto
    }

    // 0 is the library's default (clip).
    public enum PictureSizeMode
    {
        Zoom = 1
    }

    // 0 is the library's default check box.
    public enum CheckStyles
    {
        UserDefined = 1
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object aValue, string aDescription) : this(aValue, aDescription, true, null)
        {
        }

        public RadioGroupItem(object aValue, string aDescription, bool aEnabled, object aTag)
        {
            Value = aValue;
            Description = aDescription;
            Enabled = aEnabled;
            Tag = aTag;
        }

        internal object Value { get; }

        internal string Description { get; }

        internal bool Enabled { get; }

        internal object Tag { get; }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public class SimplePopupBaseForm
    {
        public static bool ForceRemotingCompatibilityMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// The Windows Forms ErrorProvider (error mark and tooltip beside the control).
    /// </summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider(IContainer aContainer) : base(aContainer)
        {
        }

        public void ClearErrors()
        {
            Clear();
        }

        // The mark sits left of the editor: a layout leaves no room to its right.
        public new void SetError(Control aControl, string aErrorText)
        {
            // The library places the mark at the editor's right by default, while this stub puts
            // every mark at the left.
            SetIconAlignment(aControl, ErrorIconAlignment.MiddleLeft);
            base.SetError(aControl, aErrorText);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings. The owner editor applies them when Changed is raised.
    /// </summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private BorderStyles _borderStyle;

        protected RepositoryItem()
        {
            Appearance.Changed += (aSender, aArgs) => OnChanged();
        }

        internal event EventHandler Changed;

        public string Name { get; set; }

        public virtual bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        public bool AutoHeight { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; OnChanged(); }
        }

        public bool AllowFocused { get; set; }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox _owner;

        internal RepositoryItemTextEdit(TextBox aOwner)
        {
            _owner = aOwner;
        }

        public override bool ReadOnly
        {
            get { return _owner.ReadOnly; }
            set { _owner.ReadOnly = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return _owner.UseSystemPasswordChar; }
            set { _owner.UseSystemPasswordChar = value; }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private ContentAlignment _pictureAlignment = ContentAlignment.MiddleCenter;
        private PictureSizeMode _sizeMode;

        public ContentAlignment PictureAlignment
        {
            get { return _pictureAlignment; }
            set { _pictureAlignment = value; OnChanged(); }
        }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return _sizeMode; }
            set { _sizeMode = value; OnChanged(); }
        }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly RepositoryItemRadioGroup _owner;

        internal RadioGroupItemCollection(RepositoryItemRadioGroup aOwner)
        {
            _owner = aOwner;
        }

        public void AddRange(RadioGroupItem[] aItems)
        {
            foreach (RadioGroupItem lItem in aItems)
            {
                Add(lItem);
            }
            // Only AddRange notifies the owner in this stub, so Add, Insert, Remove or Clear
            // change no radio buttons, while the library's editor follows every change of its
            // items.
            _owner.NotifyChanged();
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int _columns;

        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection(this);
        }

        public int Columns
        {
            get { return _columns; }
            set { _columns = value; OnChanged(); }
        }

        public RadioGroupItemCollection Items { get; }

        internal void NotifyChanged()
        {
            OnChanged();
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private readonly ProgressBar _owner;
        private bool _paused;

        internal RepositoryItemMarqueeProgressBar(ProgressBar aOwner)
        {
            _owner = aOwner;
        }

        // A paused marquee stands still.
        public bool Paused
        {
            get { return _paused; }
            set
            {
                _paused = value;
                _owner.MarqueeAnimationSpeed = value ? 0 : 100;
            }
        }
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }

        public Image ImageUnchecked { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckStyles CheckStyle { get; set; }

        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        public event EventHandler Click;

        internal void RaiseClick(object aSender)
        {
            Click?.Invoke(aSender, EventArgs.Empty);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }
}
