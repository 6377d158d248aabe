// DevExpress.Stub: a small working replacement of the DevExpress WinForms controls, built over
// System.Windows.Forms from what the screens in src/win use. It is not DevExpress.
// LayoutControl puts each item where its Location and Size (relative to its group) say, with the
// item's caption left of or above its control. A group draws a frame with a header; a click on
// the header of a group with an expand button collapses or expands it. An item or group whose
// Visibility is Never is not shown, and the items below it move up by its height (those below a
// group that grows or shrinks move with it). A tabbed group shows the items of its selected page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// This stub has only these two values. DevExpress also has OnlyInCustomization and
    /// OnlyInRuntime.
    /// </summary>
    public enum LayoutVisibility { Always, Never }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        internal LayoutControl Owner;
        internal bool Shown;
        // Where the last layout put the item and its caption, in the layout control's content.
        internal Rectangle Bounds { get; set; }
        internal Rectangle CaptionBounds { get; set; }

        public BaseLayoutItem() { TextVisible = true; }

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; }
        public Locations TextLocation { get; set; }
        public bool AllowHotTrack { get; set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Relayout(); }
        }

        /// <summary>Raised when the item comes into view.</summary>
        public event EventHandler Showing;

        internal void OnShowing()
        {
            if (Showing != null) Showing(this, EventArgs.Empty);
        }

        internal void Relayout()
        {
            if (Owner != null) Owner.Arrange();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public LayoutControlItem() { TextToControlDistance = 5; }

        public Control Control { get; set; }
        public Size MaxSize { get; set; }
        /// <summary>
        /// This stub only stores MinSize and never reads it. MaxSize limits the control only when
        /// SizeConstraintsType is Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
    }

    public class EmptySpaceItem : LayoutControlItem { }

    /// <summary>Takes its place in the layout; it does not resize its neighbours.</summary>
    public class SplitterItem : EmptySpaceItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        bool expanded = true;

        public LayoutControlGroup()
        {
            Items = new List<BaseLayoutItem>();
            AppearanceGroup = new AppearanceObject();
            GroupBordersVisible = true;
        }

        public List<BaseLayoutItem> Items { get; private set; }
        public AppearanceObject AppearanceGroup { get; private set; }
        public bool ExpandButtonVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public bool ShowTabPageCloseButton { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Relayout(); }
        }

#pragma warning disable 67 // raised by custom header buttons, which the screens do not add
        public event BaseButtonEventHandler CustomButtonChecked;
        public event BaseButtonEventHandler CustomButtonUnchecked;
#pragma warning restore 67
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        int selectedIndex;

        public TabbedControlGroup() { TabPages = new List<BaseLayoutItem>(); }

        public List<BaseLayoutItem> TabPages { get; private set; }

        public int SelectedTabPageIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; Relayout(); }
        }

        public LayoutControlGroup SelectedTabPage
        {
            get { return selectedIndex >= 0 && selectedIndex < TabPages.Count ? TabPages[selectedIndex] as LayoutControlGroup : null; }
            set
            {
                int index = TabPages.IndexOf(value);
                if (index >= 0) SelectedTabPageIndex = index;
            }
        }
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        const int Header = 26, Pad = 12, RootPad = 10, Inset = 2;
        LayoutControlGroup root;
        bool arranging;
        readonly List<BaseLayoutItem> shown = new List<BaseLayoutItem>();

        public LayoutControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            OptionsCustomizationForm = new OptionsCustomizationForm();
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; private set; }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; Arrange(); }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { Arrange(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }

        /// <summary>Places every item of the root group and its control; hides the controls of hidden items.</summary>
        internal void Arrange()
        {
            // Every item keeps its own Location and Size, so nothing stretches when the control
            // grows or shrinks; a wider window only leaves empty room or needs scrolling. In
            // DevExpress, the root group fills the layout control and its items share the width
            // and height.
            if (root == null || arranging) return;
            arranging = true;
            try
            {
                shown.Clear();
                int height = Place(root, Point.Empty, true, false);
                AutoScrollMinSize = new Size(root.Size.Width, height);
            }
            finally
            {
                arranging = false;
            }
            Invalidate();
        }

        // Places the item with its top-left corner at p and returns the height it takes.
        int Place(BaseLayoutItem item, Point p, bool visible, bool isTabPage)
        {
            item.Owner = this;
            visible = visible && item.Visibility != LayoutVisibility.Never;
            if (visible && !item.Shown) item.OnShowing();
            item.Shown = visible;
            item.CaptionBounds = Rectangle.Empty;
            if (visible) shown.Add(item);

            int height = item.Visibility == LayoutVisibility.Never ? 0 : item.Size.Height;
            LayoutControlGroup group = item as LayoutControlGroup;
            TabbedControlGroup tabs = item as TabbedControlGroup;
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (group != null)
            {
                if (item.Visibility == LayoutVisibility.Never)
                {
                    PlaceItems(group.Items, p, false);
                }
                else if (group == root || isTabPage || !group.GroupBordersVisible)
                {
                    int pad = group == root ? RootPad : 0;
                    height = PlaceItems(group.Items, new Point(p.X + pad, p.Y + pad), visible) + 2 * pad;
                }
                else if (!group.Expanded)
                {
                    PlaceItems(group.Items, p, false);
                    height = Header + 2;
                }
                else
                {
                    height = Header + 4 + PlaceItems(group.Items, new Point(p.X + Pad, p.Y + Header + 4), visible) + Pad;
                }
            }
            else if (tabs != null)
            {
                int content = 0;
                for (int i = 0; i < tabs.TabPages.Count; i++)
                {
                    int h = Place(tabs.TabPages[i], new Point(p.X + Pad, p.Y + Header + 4), visible && i == tabs.SelectedTabPageIndex, true);
                    if (i == tabs.SelectedTabPageIndex) content = h;
                }
                if (item.Visibility != LayoutVisibility.Never) height = Header + 4 + content + Pad;
            }
            else if (controlItem != null && controlItem.Control != null)
            {
                PlaceControl(controlItem, new Rectangle(p, new Size(item.Size.Width, height)), visible);
            }
            item.Bounds = new Rectangle(p.X, p.Y, item.Size.Width, height);
            return height;
        }

        // Lays out the items of a group from origin and returns the height they take. An item keeps
        // its distance to the nearest items above it that share columns with it.
        int PlaceItems(List<BaseLayoutItem> items, Point origin, bool visible)
        {
            Dictionary<BaseLayoutItem, int> newBottom = new Dictionary<BaseLayoutItem, int>();
            int extent = 0;
            foreach (BaseLayoutItem item in items.OrderBy(i => i.Location.Y))
            {
                int y = item.Location.Y;
                int nearest = int.MinValue;
                foreach (KeyValuePair<BaseLayoutItem, int> above in newBottom)
                {
                    BaseLayoutItem q = above.Key;
                    int oldBottom = q.Location.Y + q.Size.Height;
                    bool sharesColumns = q.Location.X < item.Location.X + item.Size.Width && item.Location.X < q.Location.X + q.Size.Width;
                    if (!sharesColumns || oldBottom > item.Location.Y || oldBottom < nearest) continue;
                    int candidate = above.Value + item.Location.Y - oldBottom;
                    y = oldBottom > nearest ? candidate : Math.Max(y, candidate);
                    nearest = oldBottom;
                }
                int height = Place(item, new Point(origin.X + item.Location.X, origin.Y + y), visible, false);
                newBottom[item] = y + height;
                extent = Math.Max(extent, y + height);
            }
            return extent;
        }

        void PlaceControl(LayoutControlItem item, Rectangle bounds, bool visible)
        {
            Control control = item.Control;
            if (control.Parent != this) Controls.Add(control);
            control.Visible = visible;
            if (!visible) return;
            Rectangle r = Rectangle.Inflate(bounds, -Inset, -Inset);
            if (item.SizeConstraintsType == SizeConstraintsType.Custom)
            {
                if (item.MaxSize.Width > 0) r.Width = Math.Min(r.Width, item.MaxSize.Width - 2 * Inset);
                if (item.MaxSize.Height > 0) r.Height = Math.Min(r.Height, item.MaxSize.Height - 2 * Inset);
            }
            if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
            {
                // This stub never reads TextAlignMode. A TextSize wider than zero is always taken
                // as the caption's size, and otherwise the caption text is measured. In
                // DevExpress, TextSize is applied only when TextAlignMode is CustomSize; otherwise
                // caption widths are aligned automatically.
                Size text = item.TextSize.Width > 0 ? item.TextSize : TextRenderer.MeasureText(item.Text, Font);
                // Only Top is handled separately here. Bottom, Right and any other TextLocation
                // put the caption to the left of the control. DevExpress places the caption on the
                // side that is named.
                if (item.TextLocation == Locations.Top)
                {
                    item.CaptionBounds = new Rectangle(r.X, r.Y, r.Width, text.Height + 2);
                    r.Y += text.Height + 2;
                    r.Height -= text.Height + 2;
                }
                else
                {
                    item.CaptionBounds = new Rectangle(r.X, r.Y, text.Width, Math.Min(r.Height, 20));
                    r.X += text.Width + item.TextToControlDistance;
                    r.Width -= text.Width + item.TextToControlDistance;
                }
            }
            Point scroll = AutoScrollPosition;
            r.Offset(scroll.X, scroll.Y);
            control.Bounds = r;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (BaseLayoutItem item in shown)
            {
                LayoutControlGroup group = item as LayoutControlGroup;
                TabbedControlGroup tabs = item as TabbedControlGroup;
                if (group != null && group != root && group.GroupBordersVisible && item.Bounds.Height > 0)
                {
                    if (IsTabPage(group)) continue;
                    Rectangle header = new Rectangle(item.Bounds.X, item.Bounds.Y, item.Bounds.Width - 1, Header);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, item.Bounds.X, item.Bounds.Y, item.Bounds.Width - 1, item.Bounds.Height - 1);
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
                    string caption = (group.ExpandButtonVisible ? (group.Expanded ? "▾ " : "▸ ") : "") + group.Text;
                    Font font = group.AppearanceGroup.Options.UseFont && group.AppearanceGroup.Font != null ? group.AppearanceGroup.Font : Font;
                    TextRenderer.DrawText(e.Graphics, caption, font, Rectangle.Inflate(header, -6, 0), ForeColor, TextFormatFlags.VerticalCenter);
                }
                else if (tabs != null)
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, item.Bounds.X, item.Bounds.Y + Header, item.Bounds.Width - 1, item.Bounds.Height - Header - 1);
                    for (int i = 0; i < tabs.TabPages.Count; i++)
                    {
                        Rectangle tab = TabBounds(tabs, i);
                        e.Graphics.FillRectangle(i == tabs.SelectedTabPageIndex ? SystemBrushes.Window : SystemBrushes.ControlLight, tab);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, tab);
                        TextRenderer.DrawText(e.Graphics, tabs.TabPages[i].Text, Font, tab, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                }
                else if (!item.CaptionBounds.IsEmpty)
                {
                    TextRenderer.DrawText(e.Graphics, item.Text, Font, item.CaptionBounds, ForeColor, TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            foreach (BaseLayoutItem item in shown.ToList())
            {
                LayoutControlGroup group = item as LayoutControlGroup;
                TabbedControlGroup tabs = item as TabbedControlGroup;
                if (group != null && group.ExpandButtonVisible && new Rectangle(item.Bounds.Location, new Size(item.Bounds.Width, Header)).Contains(p))
                    group.Expanded = !group.Expanded;
                for (int i = 0; tabs != null && i < tabs.TabPages.Count; i++)
                    if (TabBounds(tabs, i).Contains(p)) tabs.SelectedTabPageIndex = i;
            }
        }

        bool IsTabPage(BaseLayoutItem item)
        {
            return shown.OfType<TabbedControlGroup>().Any(t => t.TabPages.Contains(item));
        }

        Rectangle TabBounds(TabbedControlGroup tabs, int index)
        {
            int width = Math.Max(80, tabs.Bounds.Width / Math.Max(1, tabs.TabPages.Count) / 2);
            return new Rectangle(tabs.Bounds.X + index * width, tabs.Bounds.Y, width, Header);
        }
    }
}
