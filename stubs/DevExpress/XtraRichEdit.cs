// Stand-in for the DevExpress WinForms controls (namespaces DevExpress.XtraRichEdit and
// DevExpress.XtraRichEdit.API.Native), written from their callers in src/.
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Portable;
using DevExpress.Portable.Input;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        Simple
    }

    public enum DocumentLayoutUnit
    {
        Pixel
    }

    // 0 is the library's default (shown when needed).
    public enum RichEditScrollbarVisibility
    {
        Hidden = 1
    }

    public enum DocumentCapability
    {
        Disabled
    }

    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public class RichEditBehaviorOptions
    {
        /// <summary>
        /// The capabilities are only stored here. In DevExpress, setting one to Disabled turns off
        /// the matching command.
        /// </summary>
        public DocumentCapability CreateNew { get; set; }

        public DocumentCapability Cut { get; set; }

        public DocumentCapability Drag { get; set; }

        public DocumentCapability Drop { get; set; }

        public DocumentCapability OfficeScrolling { get; set; }

        public DocumentCapability Open { get; set; }

        public bool OvertypeAllowed { get; set; }

        public DocumentCapability Paste { get; set; }

        public DocumentCapability Printing { get; set; }

        public DocumentCapability Save { get; set; }

        public DocumentCapability SaveAs { get; set; }

        public DocumentCapability ShowPopupMenu { get; set; }

        public DocumentCapability Touch { get; set; }
    }

    public class ScrollbarOptions
    {
        private readonly RichEditControl _owner;
        private RichEditScrollbarVisibility _visibility;

        internal ScrollbarOptions(RichEditControl aOwner)
        {
            _owner = aOwner;
        }

        public RichEditScrollbarVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; _owner.UpdateScrollBars(); }
        }
    }

    public class HyperlinkOptions
    {
        public PortableKeys ModifierKeys { get; set; }
    }

    public class RichEditControlOptions
    {
        internal RichEditControlOptions(RichEditControl aOwner)
        {
            HorizontalScrollbar = new ScrollbarOptions(aOwner);
            VerticalScrollbar = new ScrollbarOptions(aOwner);
        }

        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();

        public ScrollbarOptions HorizontalScrollbar { get; }

        public ScrollbarOptions VerticalScrollbar { get; }

        public HyperlinkOptions Hyperlinks { get; } = new HyperlinkOptions();
    }

    public class RichEditView
    {
        private readonly RichEditControl _owner;

        internal RichEditView(RichEditControl aOwner)
        {
            _owner = aOwner;
        }

        public Color BackColor
        {
            get { return _owner.TextBox.BackColor; }
            set { _owner.TextBox.BackColor = value; _owner.BackColor = value; }
        }
    }

    public class SimpleView : RichEditView
    {
        private readonly RichEditControl _owner;

        internal SimpleView(RichEditControl aOwner) : base(aOwner)
        {
            _owner = aOwner;
        }

        public PortablePadding Padding
        {
            get { return new PortablePadding(_owner.Padding.All); }
            set { _owner.Padding = new System.Windows.Forms.Padding(value.All); }
        }
    }

    public class RichEditViewRepository
    {
        internal RichEditViewRepository(RichEditControl aOwner)
        {
            SimpleView = new SimpleView(aOwner);
        }

        public SimpleView SimpleView { get; }
    }

    /// <summary>
    /// A RichTextBox: RtfText loads RTF, HtmlText shows the HTML's text with its line breaks and bullets.
    /// </summary>
    public class RichEditControl : Control
    {
        private string _htmlText;

        public RichEditControl()
        {
            TextBox = new RichTextBox { Dock = DockStyle.Fill, DetectUrls = false };
            Controls.Add(TextBox);
            Appearance.Text.Changed += (aSender, aArgs) => TextBox.Font = Appearance.Text.Font;
            Options = new RichEditControlOptions(this);
            Views = new RichEditViewRepository(this);
            Document = new Document(TextBox);
        }

        internal RichTextBox TextBox { get; }

        /// <summary>
        /// Stored only. DevExpress uses AcceptsEscape and AcceptsReturn for key handling.
        /// </summary>
        public bool AcceptsEscape { get; set; }

        public bool AcceptsReturn { get; set; }

        public bool AcceptsTab
        {
            get { return TextBox.AcceptsTab; }
            set { TextBox.AcceptsTab = value; }
        }

        public RichEditViewType ActiveViewType { get; set; }

        public RichEditAppearance Appearance { get; } = new RichEditAppearance();

        public BorderStyles BorderStyle
        {
            get { return TextBox.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : 0; }
            set { TextBox.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        public DocumentLayoutUnit LayoutUnit { get; set; }

        public RichEditControlOptions Options { get; }

        public bool ReadOnly
        {
            get { return TextBox.ReadOnly; }
            set { TextBox.ReadOnly = value; }
        }

        public bool ShowCaretInReadOnly { get; set; }

        public RichEditViewRepository Views { get; }

        // The only view type is Simple, so the active view is the simple view.
        public RichEditView ActiveView
        {
            get { return Views.SimpleView; }
        }

        public Document Document { get; }

        public string HtmlText
        {
            // Returns the string last set. DevExpress instead exports the current document as
            // HTML, so edits made in the box do not show up here.
            get { return _htmlText; }
            set
            {
                _htmlText = value;
                // Only plain text with line breaks and bullets is shown. DevExpress renders the
                // HTML's formatting.
                TextBox.Text = value == null ? string.Empty : HtmlToText(value);
            }
        }

        // Text that is not RTF is shown as it is.
        public string RtfText
        {
            get { return TextBox.Rtf; }
            set
            {
                if (value == null)
                {
                    TextBox.Clear();
                }
                else if (value.StartsWith(@"{\rtf", StringComparison.Ordinal))
                {
                    TextBox.Rtf = value;
                }
                else
                {
                    TextBox.Text = value;
                }
            }
        }

        internal void UpdateScrollBars()
        {
            bool lHorizontal = Options.HorizontalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            bool lVertical = Options.VerticalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            TextBox.ScrollBars = lHorizontal && lVertical ? RichTextBoxScrollBars.Both
                : lHorizontal ? RichTextBoxScrollBars.Horizontal
                : lVertical ? RichTextBoxScrollBars.Vertical
                : RichTextBoxScrollBars.None;
        }

        // Plain text of the HTML: line breaks for br, p, headings and list items, bullets for list items.
        private static string HtmlToText(string aHtml)
        {
            StringBuilder lText = new StringBuilder();
            foreach (Match lMatch in Regex.Matches(aHtml, @"<\s*(/?)\s*([a-zA-Z0-9]*)[^>]*>|[^<]+"))
            {
                if (!lMatch.Value.StartsWith("<", StringComparison.Ordinal))
                {
                    lText.Append(Regex.Replace(WebUtility.HtmlDecode(lMatch.Value), @"\s+", " "));
                    continue;
                }
                string lTag = lMatch.Groups[2].Value.ToLowerInvariant();
                bool lClosing = lMatch.Groups[1].Value == "/";
                if (lTag == "br")
                {
                    lText.Append('\n');
                }
                else if (lTag == "li" || lTag == "p" || lTag == "ul" || lTag == "ol" || (lTag.Length == 2 && lTag[0] == 'h' && char.IsDigit(lTag[1])))
                {
                    if (lText.Length > 0 && lText[lText.Length - 1] != '\n')
                    {
                        lText.Append('\n');
                    }
                    if (lTag == "li" && !lClosing)
                    {
                        lText.Append("• ");
                    }
                }
            }
            return lText.ToString().Trim();
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentRange
    {
        internal DocumentRange(int aStart, int aLength)
        {
            Start = aStart;
            Length = aLength;
        }

        internal int Start { get; }

        internal int Length { get; }
    }

    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange aRange)
        {
            Range = aRange;
        }

        public string FontName { get; set; }

        public float? FontSize { get; set; }

        internal DocumentRange Range { get; }
    }

    public class Document
    {
        private readonly RichTextBox _textBox;

        internal Document(RichTextBox aTextBox)
        {
            _textBox = aTextBox;
        }

        public DocumentRange Range
        {
            get { return new DocumentRange(0, _textBox.TextLength); }
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange aRange)
        {
            return new CharacterProperties(aRange);
        }

        // Applies the font name and size to the range.
        public void EndUpdateCharacters(CharacterProperties aProperties)
        {
            _textBox.Select(aProperties.Range.Start, aProperties.Range.Length);
            Font lFont = _textBox.SelectionFont ?? _textBox.Font;
            // Only the font name and size are applied, and the style is kept from the first
            // character of the range. DevExpress applies every character property that was
            // changed.
            _textBox.SelectionFont = new Font(aProperties.FontName ?? lFont.Name, aProperties.FontSize ?? lFont.Size, lFont.Style);
            _textBox.Select(0, 0);
        }
    }
}
