// Stand-in for Infragistics.Win.UltraWinToolbars tools (ToolBase and its shared / instance properties, tool collections,
// event args). A tool added to the manager's Tools is the "root" tool of its key; the copies placed in toolbars, menus and
// ribbon groups are instances: they give the place, the root gives caption, state and value, and receives the events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class ToolBase
    {
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps(this);
        }

        public string Key { get; }
        public SharedProps SharedProps { get; }
        public SharedProps SharedPropsInternal { get { return SharedProps; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public object Tag { get { return SharedProps.Tag; } set { SharedProps.Tag = value; } }
        public UltraToolbarsManager ToolbarsManager { get; internal set; }

        // Makes the ToolStrip items that show this (root) tool and adds them to items.
        internal virtual void AddViews(ToolStripItemCollection items, bool inMenu, bool large)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (s, e) => OnItemClick();
            AddView(items, item, large);
        }

        // Adds item to items as a view of this tool; a large (ribbon) item shows its image unscaled above its text.
        internal void AddView(ToolStripItemCollection items, ToolStripItem item, bool large = false)
        {
            if (large) { item.TextImageRelation = TextImageRelation.ImageAboveText; item.ImageScaling = ToolStripItemImageScaling.None; }
            item.Tag = this;
            Views.Add(item);
            UpdateView(item);
            items.Add(item);
        }

        internal virtual void OnClick()
        {
            if (ToolbarsManager != null) ToolbarsManager.OnToolClick(this);
        }

        // A click on one of the tool's buttons or menu items.
        internal virtual void OnItemClick() { OnClick(); }

        internal void RefreshViews()
        {
            foreach (ToolStripItem item in Views.ToArray()) UpdateView(item);
        }

        internal virtual void UpdateView(ToolStripItem item)
        {
            if (!(item is ToolStripControlHost)) item.Text = SharedProps.Caption ?? Key;
            item.Enabled = SharedProps.Enabled;
            item.Available = SharedProps.Visible;
            item.ToolTipText = SharedProps.ToolTipText;
            if (!(item is ToolStripControlHost))
            {
                Image image = ResolveImage();
                if (image != null) item.Image = image;
            }
        }

        private Image ResolveImage()
        {
            bool large = Views.Count > 0 && Views[0].TextImageRelation == TextImageRelation.ImageAboveText;
            Appearance app = null;
            foreach (Appearance a in new[] { large ? SharedProps.AppearancesLarge.AppearanceIfSet : null, SharedProps.AppearancesSmall.AppearanceIfSet, SharedProps.AppearancesLarge.AppearanceIfSet, SharedProps.Appearance })
                if (a != null && a.Image != null) { app = a; break; }
            if (app == null) return null;
            if (app.Image is Image) return (Image)app.Image;
            ImageList list = ToolbarsManager == null ? null : (large ? ToolbarsManager.ImageListLarge ?? ToolbarsManager.ImageListSmall : ToolbarsManager.ImageListSmall ?? ToolbarsManager.ImageListLarge);
            if (list == null) return null;
            if (app.Image is string && list.Images.ContainsKey((string)app.Image)) return list.Images[(string)app.Image];
            if (app.Image is int && (int)app.Image >= 0 && (int)app.Image < list.Images.Count) return list.Images[(int)app.Image];
            return null;
        }
    }

    public partial class SharedProps
    {
        public bool PopularCommand { get; set; }
        private readonly ToolBase owner;
        private string caption;
        private bool enabled = true;
        private bool visible = true;
        private string toolTipText;

        internal SharedProps(ToolBase owner) { this.owner = owner; }

        public string Caption { get { return caption; } set { caption = value; owner.RefreshViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; owner.RefreshViews(); } }
        public bool Visible { get { return visible; } set { visible = value; owner.RefreshViews(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; owner.RefreshViews(); } }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public AppearancesHolder AppearancesSmall { get { return small ?? (small = new AppearancesHolder(owner)); } }
        public AppearancesHolder AppearancesLarge { get { return large ?? (large = new AppearancesHolder(owner)); } }
        private AppearancesHolder small, large;
        /// <summary>
        /// Only stored; UpdateView sets the caption and any image it finds whatever this says,
        /// unlike the real tool, where the display style picks them.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }
        public int Width { get; set; }
    }

    public partial class AppearancesHolder
    {
        private readonly ToolBase owner;
        private Appearance appearance;
        internal AppearancesHolder(ToolBase owner) { this.owner = owner; }

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value != null) value.Changed += () => owner.RefreshViews();
                owner.RefreshViews();
            }
        }
        internal Appearance AppearanceIfSet { get { return appearance; } }
    }

    public partial class InstanceProps
    {
        public string ButtonGroup { get; set; }
        public bool IsFirstInGroup { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public int Width { get; set; }
        public DefaultableBoolean Visible { get; set; }
    }

    public partial class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> list = new List<ToolBase>();
        internal Action<ToolBase> Added;
        internal Action<ToolBase> Removed;

        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool = list.Find(t => t.Key == key);
                if (tool == null) throw new KeyNotFoundException("Key not found: " + key);
                return tool;
            }
        }

        public bool Exists(string key) { return list.Exists(t => t.Key == key); }
        internal ToolBase Find(string key) { return list.Find(t => t.Key == key); }

        public void Add(ToolBase tool) { list.Add(tool); Added?.Invoke(tool); }
        public void AddRange(ToolBase[] tools) { foreach (ToolBase tool in tools) Add(tool); }
        public void Remove(ToolBase tool) { if (list.Remove(tool)) Removed?.Invoke(tool); }

        public IEnumerator<ToolBase> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public partial class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool, object listToolItem) : base(tool) { ListToolItem = listToolItem; }
        public object ListToolItem { get; }
    }

    public partial class ToolKeyEventArgs : KeyEventArgs
    {
        public ToolKeyEventArgs(ToolBase tool, Keys keyData) : base(keyData) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);

    public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus }
    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Office2010, Office2013, WindowsVista, ToolbarsManager2010 }
    public enum FileMenuStyle { Default, ApplicationMenu, ApplicationMenu2010, None }
    public enum DropDownArrowStyle { Default, None, Standard, Segmented }
    public enum FormDisplayStyle { Default, Standard, RoundedFixed, RoundedSizable, StandardMdiChildAndDialog }
    [Flags]
    public enum RuntimeCustomizationOptions { None = 0, AllowCustomizeDialog = 1, AllowToolbarCreation = 2, AllowImageEditing = 4, AllowAltClickToolDragging = 8, AllowAll = 15 }
}
