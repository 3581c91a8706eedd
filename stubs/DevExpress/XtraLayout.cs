// Stand-in for the DevExpress WinForms controls (namespaces DevExpress.XtraLayout and DevExpress.XtraLayout.Utils),
// written from their callers in src/.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int aLeft, int aRight, int aTop, int aBottom)
        {
            Left = aLeft;
            Right = aRight;
            Top = aTop;
            Bottom = aBottom;
        }

        internal int Left { get; }

        internal int Right { get; }

        internal int Top { get; }

        internal int Bottom { get; }
    }

    public enum LayoutVisibility
    {
        Always,
        Never
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Custom
    }

    public enum TextAlignModeItem
    {
        AutoSize
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public bool DrawItemBorders { get; set; }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    /// <summary>
    /// Hosts the controls of its items where the designer placed them. It shows and hides them by the
    /// Visibility of their items and groups, draws the captions of items with TextVisible left of their
    /// controls, and moves the controls below a LabelControl whose text needs more lines.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private readonly HashSet<Control> _bottomAnchored = new HashSet<Control>();
        private bool _initialized;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool AllowCustomization { get; set; }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public OptionsView OptionsView { get; } = new OptionsView();

        public LayoutControlGroup Root { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        // The designer has placed every control now: fit the labels, place the captions, apply visibility.
        void ISupportInitialize.EndInit()
        {
            _initialized = true;
            List<LayoutControlItem> lItems = new List<LayoutControlItem>();
            CollectItems(Root, lItems);
            // The layout places the controls, not their anchors.
            foreach (Control lControl in Controls)
            {
                if ((lControl.Anchor & AnchorStyles.Bottom) != 0)
                {
                    _bottomAnchored.Add(lControl);
                }
                lControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            foreach (LayoutControlItem lItem in lItems)
            {
                if (lItem.Control is LabelControl lLabel)
                {
                    FitLabel(lLabel);
                }
            }
            foreach (LayoutControlItem lItem in lItems)
            {
                if (lItem.Control != null && lItem.TextVisible)
                {
                    lItem.CaptionLeft = lItem.Control.Left - lItem.TextToControlDistance - lItem.TextSize.Width;
                }
            }
            PlaceCaptions();
            UpdateVisibility();
        }

        // Autoscaling moves the controls; the captions move with them, and the size limits scale as on .NET.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            MinimumSize = new Size((int)Math.Round(MinimumSize.Width * factor.Width), (int)Math.Round(MinimumSize.Height * factor.Height));
            MaximumSize = new Size((int)Math.Round(MaximumSize.Width * factor.Width), (int)Math.Round(MaximumSize.Height * factor.Height));
            List<LayoutControlItem> lItems = new List<LayoutControlItem>();
            CollectItems(Root, lItems);
            foreach (LayoutControlItem lItem in lItems)
            {
                lItem.CaptionLeft = (int)Math.Round(lItem.CaptionLeft * factor.Width);
            }
            base.ScaleControl(factor, specified);
        }

        private void CollectItems(BaseLayoutItem aItem, List<LayoutControlItem> aItems)
        {
            if (aItem == null)
            {
                return;
            }
            aItem.Owner = this;
            if (aItem is LayoutControlGroup lGroup)
            {
                foreach (BaseLayoutItem lChild in lGroup.Items)
                {
                    CollectItems(lChild, aItems);
                }
            }
            else if (aItem is LayoutControlItem lItem)
            {
                aItems.Add(lItem);
            }
        }

        // Gives a label the size its content needs; the controls below it move by the height it gained.
        // A control the designer anchored to the bottom keeps its bottom edge.
        internal void FitLabel(LabelControl aLabel)
        {
            if (!_initialized)
            {
                return;
            }
            Rectangle lOld = aLabel.Bounds;
            aLabel.Size = aLabel.GetContentSize(lOld.Size);
            int lDy = aLabel.Height - lOld.Height;
            if (lDy != 0)
            {
                foreach (Control lControl in Controls)
                {
                    if (lControl != aLabel && lControl.Top >= lOld.Bottom)
                    {
                        int lHeight = _bottomAnchored.Contains(lControl) ? lControl.Height - lDy : lControl.Height;
                        lControl.SetBounds(lControl.Left, lControl.Top + lDy, lControl.Width, lHeight);
                    }
                }
            }
            if (aLabel.Right > ClientSize.Width)
            {
                aLabel.Left = Math.Max(0, ClientSize.Width - aLabel.Width);
            }
            Invalidate();
        }

        // A caption keeps its left edge; the controls of a caption column give way to the right of its widest caption.
        internal void PlaceCaptions()
        {
            if (!_initialized)
            {
                return;
            }
            List<LayoutControlItem> lItems = new List<LayoutControlItem>();
            CollectItems(Root, lItems);
            lItems.RemoveAll(aItem => aItem.Control == null || !aItem.TextVisible);
            foreach (LayoutControlItem lItem in lItems)
            {
                int lNeeded = lItems.Where(aOther => aOther.CaptionLeft == lItem.CaptionLeft)
                    .Max(aOther => aOther.CaptionLeft + GetCaptionSize(aOther).Width + aOther.TextToControlDistance);
                if (lItem.Control.Left < lNeeded)
                {
                    lItem.Control.Width -= lNeeded - lItem.Control.Left;
                    lItem.Control.Left = lNeeded;
                }
            }
            Invalidate();
        }

        private Size GetCaptionSize(LayoutControlItem aItem)
        {
            return TextRenderer.MeasureText(aItem.Text ?? string.Empty, Font, Size.Empty, TextFormatFlags.NoPrefix);
        }

        internal void UpdateVisibility()
        {
            if (!_initialized)
            {
                return;
            }
            ApplyVisibility(Root, true);
            Invalidate();
        }

        private static void ApplyVisibility(BaseLayoutItem aItem, bool aParentShown)
        {
            if (aItem == null)
            {
                return;
            }
            aItem.Shown = aParentShown && aItem.Visibility != LayoutVisibility.Never;
            if (aItem is LayoutControlGroup lGroup)
            {
                foreach (BaseLayoutItem lChild in lGroup.Items)
                {
                    ApplyVisibility(lChild, aItem.Shown);
                }
            }
            else if (aItem is LayoutControlItem lItem && lItem.Control != null)
            {
                lItem.Control.Visible = aItem.Shown;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_initialized)
            {
                return;
            }
            List<LayoutControlItem> lItems = new List<LayoutControlItem>();
            CollectItems(Root, lItems);
            foreach (LayoutControlItem lItem in lItems)
            {
                if (lItem.Control != null && lItem.TextVisible && lItem.Shown)
                {
                    Size lSize = GetCaptionSize(lItem);
                    Point lLocation = new Point(lItem.CaptionLeft, lItem.Control.Top + (lItem.Control.Height - lSize.Height) / 2);
                    TextRenderer.DrawText(e.Graphics, lItem.Text, Font, lLocation, ForeColor, TextFormatFlags.NoPrefix);
                }
            }
        }
    }

    /// <summary>
    /// An item of a layout. Location and Size are the designer's; the hosted controls carry their own bounds.
    /// </summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text;
        private LayoutVisibility _visibility;

        public string Name { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Owner?.PlaceCaptions();
            }
        }

        public bool TextVisible { get; set; } = true;

        public Size TextSize { get; set; }

        public Utils.Padding Padding { get; set; }

        public string CustomizationFormText { get; set; }

        public bool AllowHotTrack { get; set; }

        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                Owner?.UpdateVisibility();
            }
        }

        internal LayoutControl Owner { get; set; }

        // Shown with all its parent groups.
        internal bool Shown { get; set; } = true;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();

        public bool GroupBordersVisible { get; set; } = true;

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
    }

    public class LayoutControlItemImageOptions
    {
        public ContentAlignment Alignment { get; set; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public ContentAlignment ControlAlignment { get; set; }

        public LayoutControlItemImageOptions ImageOptions { get; } = new LayoutControlItemImageOptions();

        public Size MaxSize { get; set; }

        public Size MinSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Utils.Padding Spacing { get; set; }

        public TextAlignModeItem TextAlignMode { get; set; }

        public int TextToControlDistance { get; set; } = 5;

        internal int CaptionLeft { get; set; }
    }

    public class EmptySpaceItem : LayoutControlItem
    {
    }

    public class SimpleSeparator : BaseLayoutItem
    {
    }
}
