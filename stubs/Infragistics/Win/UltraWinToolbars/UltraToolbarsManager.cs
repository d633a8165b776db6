// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager (+ UltraToolbarsDockArea, UltraToolbar):
// on EndInit it shows its ribbon (a TabControl of ToolStrips, one separator-divided run per group) and its toolbars
// (ToolStrips / a MenuStrip) in the dock areas of DockWithinContainer, and raises ToolClick, ToolValueChanged and
// ToolKeyDown / ToolKeyUp with the root tool of the key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        public bool UseLargeImagesOnToolbar { get; set; }
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly HashSet<string> removedKeys = new HashSet<string>();
        private readonly List<Control> shown = new List<Control>();
        private bool built;
        // Managers by container, so an MDI parent's manager finds the one of its active child.
        private static readonly List<UltraToolbarsManager> managers = new List<UltraToolbarsManager>();
        private UltraToolbarsManager mergedChild, mergedInto;
        private Form mdiParent;

        public UltraToolbarsManager()
        {
            Ribbon = new Ribbon(this);
            Tools.Added = t => { t.ToolbarsManager = this; removedKeys.Remove(t.Key); };
            Tools.Removed = t => { removedKeys.Add(t.Key); Rebuild(); };
        }

        public UltraToolbarsManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event ToolKeyEventHandler ToolKeyDown;
        public event ToolKeyEventHandler ToolKeyUp;

        public ToolsCollection Tools { get; } = new ToolsCollection();
        public UltraToolbarsCollection Toolbars { get; } = new UltraToolbarsCollection();
        public List<OptionSet> OptionSets { get; } = new List<OptionSet>();
        public Ribbon Ribbon { get; }
        public ContainerControl DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public ToolbarStyle Style { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();

        private bool visible = true;

        // A hidden manager shows no toolbars and no ribbon.
        public bool Visible { get { return visible; } set { visible = value; Rebuild(); } }

        public MiniToolbar MiniToolbar { get; } = new MiniToolbar();

        // Right-clicking control shows the tools of the popup menu tool popupMenuKey.
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Opening += (s, e) =>
            {
                menu.Items.Clear();
                PopupMenuTool popup = Tools.Find(popupMenuKey) as PopupMenuTool;
                if (popup != null) AddToolViews(menu.Items, popup.Tools, true, false);
                e.Cancel = menu.Items.Count == 0;
            };
            control.ContextMenuStrip = menu;
        }

        internal void Register(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area)) dockAreas.Add(area);
        }

        internal void OnToolClick(ToolBase tool) { ToolClick?.Invoke(this, new ToolClickEventArgs(tool, null)); }
        internal void OnToolValueChanged(ToolBase tool) { ToolValueChanged?.Invoke(this, new ToolEventArgs(tool)); }
        internal void OnToolKeyDown(ToolBase tool, Keys keys) { ToolKeyDown?.Invoke(this, new ToolKeyEventArgs(tool, keys)); }
        internal void OnToolKeyUp(ToolBase tool, Keys keys) { ToolKeyUp?.Invoke(this, new ToolKeyEventArgs(tool, keys)); }

        public void BeginInit() { }

        public void EndInit()
        {
            built = true;
            lock (managers) managers.Add(this);
            Rebuild();
        }

        protected override void Dispose(bool disposing)
        {
            lock (managers) managers.Remove(this);
            base.Dispose(disposing);
        }

        // MDI merge: the tools of the active MDI child's hidden manager show in this (the parent's) ribbon and toolbars,
        // and clicking them raises the child manager's events.
        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            UltraToolbarsManager found = null;
            if (child != null && !child.IsDisposed)
                lock (managers) found = managers.Find(m => m != this && m.DockWithinContainer == child && !m.visible);
            if (found == mergedChild) return;
            if (mergedChild != null) mergedChild.mergedInto = null;
            mergedChild = found;
            if (found != null)
            {
                found.mergedInto = this;
                child.FormClosed += (s, a) => { if (mergedChild == found) { found.mergedInto = null; mergedChild = null; Rebuild(); } };
            }
            Rebuild();
        }

        // Mono raises only the child's Activated when the user brings an MDI child forward with the mouse.
        private void OnActivated(object sender, EventArgs e)
        {
            UltraToolbarsManager parent;
            lock (managers) parent = managers.Find(m => m.mdiParent != null && m.mdiParent == mdiParent.MdiParent);
            parent?.OnMdiChildActivate(sender, e);
        }

        // Mono keeps a strip whose drop-down was closed with Esc as its keyboard capture and reads its Handle at the next
        // click or key, so a strip lets go of the capture before it is disposed.
        private static readonly PropertyInfo keyboardActive = typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void Release(Control view)
        {
            if (view is ToolStrip) keyboardActive?.SetValue(view, false);
            foreach (Control child in view.Controls) Release(child);
        }

        // The root tool that an instance stands for (null when its key was removed).
        internal ToolBase RootOf(ToolBase instance)
        {
            if (removedKeys.Contains(instance.Key)) return null;
            ToolBase root = Tools.Find(instance.Key);
            if (root == null)
            {
                root = instance;
                root.ToolbarsManager = this;
            }
            return root;
        }

        internal void AddToolViews(ToolStripItemCollection items, ToolsCollection instances, bool inMenu, bool large)
        {
            foreach (ToolBase instance in instances)
            {
                ToolBase root = RootOf(instance);
                if (root == null || instance.InstanceProps.Visible == DefaultableBoolean.False) continue;
                if (instance.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                bool big = large && instance.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large;
                root.AddViews(items, inMenu, big);
            }
        }

        internal void Rebuild()
        {
            // Nothing is built or shown until EndInit has run, so a manager set up in code shows
            // no toolbars unless EndInit is called; the real manager shows toolbars added at run
            // time without that call.
            if (!built || DockWithinContainer == null) return;
            if (mdiParent == null && DockWithinContainer is Form)
            {
                mdiParent = (Form)DockWithinContainer;
                mdiParent.MdiChildActivate += OnMdiChildActivate;
                mdiParent.Activated += OnActivated;
            }
            foreach (ToolBase tool in Tools) tool.Views.Clear();
            foreach (Control c in shown) { Release(c); if (c.Parent != null) c.Parent.Controls.Remove(c); c.Dispose(); }
            shown.Clear();

            if (!visible)
            {
                foreach (UltraToolbarsDockArea area in dockAreas) area.FitContent();
                if (mergedInto != null) mergedInto.Rebuild();
                return;
            }
            UltraToolbarsManager child = mergedChild;
            if (child != null) foreach (ToolBase tool in child.Tools) tool.Views.Clear();
            // The ribbon goes on top, above the top toolbars; a merged child's ribbon tabs follow this one's.
            TabControl ribbon = Ribbon.Visible && Ribbon.Tabs.Count > 0 ? (TabControl)Ribbon.CreateView() : null;
            if (child != null && child.Ribbon.Visible && child.Ribbon.Tabs.Count > 0)
            {
                TabControl childRibbon = (TabControl)child.Ribbon.CreateView();
                if (ribbon == null) ribbon = childRibbon;
                else
                {
                    // A child tab with the key of one of the parent's adds its groups to that tab.
                    foreach (TabPage page in childRibbon.TabPages.Cast<TabPage>().ToArray())
                    {
                        TabPage same = ribbon.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Name == page.Name);
                        childRibbon.TabPages.Remove(page);
                        if (same == null) { ribbon.TabPages.Add(page); continue; }
                        ToolStrip from = page.Controls.OfType<ToolStrip>().First(), into = same.Controls.OfType<ToolStrip>().First();
                        into.Items.Add(new ToolStripSeparator());
                        foreach (ToolStripItem item in from.Items.Cast<ToolStripItem>().ToArray()) { from.Items.Remove(item); into.Items.Add(item); }
                        page.Dispose();
                    }
                    childRibbon.Dispose();
                }
            }
            if (ribbon != null) Place(ribbon, DockedPosition.Top);
            foreach (UltraToolbarsManager manager in child == null ? new[] { this } : new[] { this, child })
                foreach (UltraToolbar toolbar in manager.Toolbars)
                {
                    if (!toolbar.Visible) continue;
                    ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                    strip.Text = toolbar.Text;
                    // With the grip hidden, a toolbar here cannot be dragged to another edge or
                    // floated off, which the real manager lets the user do.
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                    if (toolbar.DockedPosition == DockedPosition.Left || toolbar.DockedPosition == DockedPosition.Right)
                        strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    manager.AddToolViews(strip.Items, toolbar.Tools, toolbar.IsMainMenuBar, false);
                    // A floating toolbar is docked in the top area here instead of being shown in
                    // its own window at FloatingLocation and FloatingSize as the real manager
                    // does.
                    Place(strip, toolbar.DockedPosition == DockedPosition.Floating ? DockedPosition.Top : toolbar.DockedPosition);
                }
            foreach (UltraToolbarsDockArea area in dockAreas) area.FitContent();
        }

        private void Place(Control view, DockedPosition position)
        {
            UltraToolbarsDockArea area = dockAreas.Find(a => a.DockedPosition == position);
            if (area == null)
            {
                area = new UltraToolbarsDockArea { DockedPosition = position, ToolbarsManager = this };
                DockWithinContainer.Controls.Add(area);
            }
            bool vertical = position == DockedPosition.Left || position == DockedPosition.Right;
            view.Dock = vertical ? DockStyle.Left : DockStyle.Top;
            area.Controls.Add(view);
            view.BringToFront();
            shown.Add(view);
        }
    }

    // One edge of the container that holds the toolbars docked there.
    public partial class UltraToolbarsDockArea : Panel
    {
        public int InitialResizeAreaExtent { get; set; }
        private DockedPosition dockedPosition;
        private UltraToolbarsManager manager;

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.None;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set { manager = value; if (value != null) value.Register(this); }
        }

        internal void FitContent()
        {
            int extent = 0;
            foreach (Control c in Controls)
                extent += (dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right) ? c.PreferredSize.Width : c.Height;
            if (dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right) Width = extent;
            else Height = extent;
        }
    }

    public partial class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public ToolsCollection NonInheritedTools { get { return Tools; } }
        public DockedPosition DockedPosition { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public Point FloatingLocation { get; set; }
        public bool IsMainMenuBar { get; set; }
        public bool Visible { get; set; } = true;
        public Settings Settings { get; } = new Settings();
    }

    public partial class MiniToolbar
    {
        public int ToolRowCount { get; set; }
    }

    public partial class UltraToolbarsCollection : List<UltraToolbar>
    {
    }

    // Toolbar / menu display settings: plain storage.
    public partial class Settings
    {
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public DefaultableBoolean UseLargeImages { get; set; }
    }
}
