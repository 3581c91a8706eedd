// Stand-in for the DevExpress WinForms controls (namespaces DevExpress.Utils, DevExpress.Utils.Svg,
// DevExpress.Portable), written from their callers in src/.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True
    }

    // 0 is the library's default (top), which the callers never spell.
    public enum VertAlignment
    {
        Bottom = 1
    }

    // 0 is the library's default (no wrap).
    public enum WordWrap
    {
        NoWrap = 1,
        Wrap = 2
    }

    public enum GroupElementLocation
    {
        AfterText
    }

    public enum Locations
    {
        Default
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImageAlign { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Colours and font of a control. An assigned value applies at once, without its Use* flag.
    /// </summary>
    public class AppearanceObject
    {
        private Color _backColor;
        private Color _foreColor;
        private Font _font;

        // The owner applies the values when this is raised.
        internal event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; OnChanged(); }
        }

        public Color BorderColor { get; set; }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; OnChanged(); }
        }

        // Never null: an unset font reads as the default font.
        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set { _font = value; OnChanged(); }
        }

        internal bool HasFont
        {
            get { return _font != null; }
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToolTipControlInfo
    {
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control aSelectedControl, Point aControlMousePosition)
        {
            SelectedControl = aSelectedControl;
            ControlMousePosition = aControlMousePosition;
        }

        public Control SelectedControl { get; }

        public Point ControlMousePosition { get; }

        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Hints for the controls that use it: they report mouse moves, it asks GetActiveObjectInfo,
    /// and the handler calls ShowHint or HideHint. Shown through a Windows Forms ToolTip.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private Control _activeControl;
        private Point _mousePosition;
        private string _hintText;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public int SuperTipMaxWidth { get; set; }

        public void ShowHint(string aText)
        {
            // The handler calls this on every mouse move; a hint already shown stays as it is.
            if (_activeControl == null || aText == _hintText)
            {
                return;
            }
            _hintText = aText;
            _toolTip.Show(aText, _activeControl, _mousePosition.X + 12, _mousePosition.Y + 16);
        }

        public void HideHint()
        {
            if (_activeControl != null)
            {
                _toolTip.Hide(_activeControl);
            }
            _hintText = null;
        }

        internal void OnControlMouseMove(Control aControl, Point aPosition)
        {
            _activeControl = aControl;
            _mousePosition = aPosition;
            GetActiveObjectInfo?.Invoke(this, new ToolTipControllerGetActiveObjectInfoEventArgs(aControl, aPosition));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
    }
}

namespace DevExpress.Portable
{
    public struct PortablePadding
    {
        public PortablePadding(int aAll)
        {
            All = aAll;
        }

        internal int All { get; }
    }
}

namespace DevExpress.Portable.Input
{
    public enum PortableKeys
    {
        None
    }
}
