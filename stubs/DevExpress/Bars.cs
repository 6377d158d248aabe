// DevExpress.Stub: a small working replacement of the DevExpress WinForms controls, built over
// System.Windows.Forms from what the screens in src/win use. It is not DevExpress.
// The ribbon is a tool strip of buttons, one for each item link of each page group; the status
// bar is a status strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    /// <summary>A ribbon command. The ribbon shows it as a button whose click raises ItemClick.</summary>
    public class BarItem : Component
    {
        bool enabled = true;
        internal ToolStripItem Button;

        public BarItem() { ImageOptions = new BarItemImageOptions(); }

        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemImageOptions ImageOptions { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (Button != null) Button.Enabled = value;
            }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick as a click on the item's button does; nothing happens while it is disabled.</summary>
        public void PerformClick()
        {
            if (enabled && ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarButtonGroup : BarItem { }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class BaseButtonEventArgs : EventArgs { }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        public RibbonPage() { Groups = new List<RibbonPageGroup>(); }
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; private set; }
    }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks = new List<BarItem>(); }
        public string Name { get; set; }
        public string Text { get; set; }
        public List<BarItem> ItemLinks { get; private set; }
    }

    /// <summary>The ribbon: one tool strip that shows the item links of every page group as buttons,
    /// the groups parted by separators. It is built when initialisation ends or the control is created.</summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        readonly ToolStrip strip = new ToolStrip
        {
            Dock = DockStyle.Fill,
            GripStyle = ToolStripGripStyle.Hidden,
            ImageScalingSize = new Size(32, 32),
        };

        public RibbonControl()
        {
            ExpandCollapseItem = new BarButtonItem();
            Items = new List<BarItem>();
            Pages = new List<RibbonPage>();
            Controls.Add(strip);
        }

        public BarItem ExpandCollapseItem { get; private set; }
        public List<BarItem> Items { get; private set; }
        public List<RibbonPage> Pages { get; private set; }
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { Build(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (strip.Items.Count == 0) Build();
        }

        void Build()
        {
            strip.Items.Clear();
            foreach (RibbonPage page in Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    foreach (BarItem item in group.ItemLinks)
                    {
                        BarItem link = item;
                        ToolStripButton button = new ToolStripButton(item.Caption, item.ImageOptions.LargeImage ?? item.ImageOptions.Image,
                            delegate { link.PerformClick(); });
                        button.TextImageRelation = TextImageRelation.ImageAboveText;
                        button.Enabled = item.Enabled;
                        button.Name = item.Name;
                        item.Button = button;
                        strip.Items.Add(button);
                    }
                }
            }
            Height = strip.PreferredSize.Height;
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>A form with a ribbon docked at the top and a status bar at the bottom.</summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        RibbonControl ribbon;
        RibbonStatusBar statusBar;

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set
            {
                ribbon = value;
                if (value != null) value.Dock = DockStyle.Top;
            }
        }

        public RibbonStatusBar StatusBar
        {
            get { return statusBar; }
            set
            {
                statusBar = value;
                if (value != null) value.Dock = DockStyle.Bottom;
            }
        }
    }
}
