/*
 * Wraps a DevExpress RichEditControl that fills this control. HtmlText, RtfText, StandardFont and
 * the read-only switch pass straight through to that editor. AutomaticSpellCheck,
 * BarTextBlocksVisibility, PageWidth and ViewModeIsDraft are only stored here and are not handed
 * to the editor in this code.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace Gartetix.GartetixX.Controls
{
    /// <summary>
    /// A rich text editor for HTML or RTF content.
    /// </summary>
    public class RichTextEditorRibbon : Control
    {
        private readonly RichEditControl _richEditControl;

        public RichTextEditorRibbon()
        {
            // Fill docking keeps the editor covering the whole client area whenever the control is
            // resized.
            _richEditControl = new RichEditControl { Dock = DockStyle.Fill };
            Controls.Add(_richEditControl);
        }

        public bool AutomaticSpellCheck { get; set; }

        public bool BarTextBlocksVisibility { get; set; }

        /// <summary>
        /// HtmlText and RtfText read and write the same document of the inner editor, so setting
        /// one replaces what the other returns.
        /// </summary>
        public string HtmlText
        {
            get { return _richEditControl.HtmlText; }
            set { _richEditControl.HtmlText = value; }
        }

        // Page width in centimetres.
        public float PageWidth { get; set; }

        public string RtfText
        {
            get { return _richEditControl.RtfText; }
            set { _richEditControl.RtfText = value; }
        }

        public Font StandardFont
        {
            get { return _richEditControl.Font; }
            set { _richEditControl.Font = value; }
        }

        public bool ViewModeIsDraft { get; set; }

        public void ReadOnlyRichEditControl(bool aReadOnly)
        {
            _richEditControl.ReadOnly = aReadOnly;
        }
    }
}
