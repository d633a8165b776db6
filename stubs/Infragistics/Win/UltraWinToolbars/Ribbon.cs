// Stand-in for the Infragistics.Win.UltraWinToolbars ribbon (Ribbon, RibbonTab, RibbonGroup, ApplicationMenu):
// shown as a TabControl with one ToolStrip per tab; each group is a captioned run of its tools.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class Ribbon
    {
        private readonly UltraToolbarsManager manager;
        internal Ribbon(UltraToolbarsManager manager)
        {
            this.manager = manager;
            Tabs = new RibbonTabsCollection(manager);
        }

        public RibbonTabsCollection Tabs { get; }
        public RibbonTabsCollection NonInheritedRibbonTabs { get { return Tabs; } }
        public bool Visible { get; set; }
        /// <summary>
        /// Stored only, as are FileMenuStyle and ApplicationMenu: CreateView draws no application
        /// menu button, which the real ribbon shows.
        /// </summary>
        public Image ApplicationMenuButtonImage { get; set; }
        public FileMenuStyle FileMenuStyle { get; set; }
        public ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();
        public UltraToolbar TabItemToolbar { get; } = new UltraToolbar("TabItemToolbar");

        internal Control CreateView()
        {
            TabControl tabs = new TabControl { Height = 100 };
            foreach (RibbonTab tab in Tabs)
            {
                if (!tab.Visible) continue;
                TabPage page = new TabPage(tab.Caption ?? tab.Key) { Name = tab.Key };
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (!group.Visible) continue;
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    if (!string.IsNullOrEmpty(group.Caption)) strip.Items.Add(new ToolStripLabel(group.Caption) { ForeColor = SystemColors.GrayText });
                    // Every tool gets a large view here; the real ribbon sizes each tool by its
                    // PreferredSizeOnRibbon and MinimumSizeOnRibbon.
                    manager.AddToolViews(strip.Items, group.Tools, false, true);
                }
                page.Controls.Add(strip);
                tabs.TabPages.Add(page);
            }
            return tabs;
        }
    }

    public partial class RibbonTab
    {
        private string caption;
        internal UltraToolbarsManager Manager;
        public RibbonTab(string key) { Key = key; Groups = new RibbonGroupsCollection(this); }
        public string Key { get; }
        public string Caption { get { return caption; } set { caption = value; Manager?.Rebuild(); } }
        public bool Visible { get; set; } = true;
        public RibbonGroupsCollection Groups { get; }
    }

    public partial class RibbonGroup
    {
        private string caption;
        internal RibbonTab Tab;
        public RibbonGroup(string key) { Key = key; }
        public string Key { get; }
        public string Caption { get { return caption; } set { caption = value; Tab?.Manager?.Rebuild(); } }
        public bool Visible { get; set; } = true;
        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public enum RibbonGroupLayoutDirection { Default, Vertical, Horizontal }

    public partial class RibbonTabsCollection : List<RibbonTab>
    {
        private readonly UltraToolbarsManager manager;
        internal RibbonTabsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        public RibbonTab this[string key] { get { return Find(t => t.Key == key); } }
        public new void Add(RibbonTab tab) { tab.Manager = manager; base.Add(tab); }
        public void AddRange(RibbonTab[] tabs) { foreach (RibbonTab tab in tabs) Add(tab); }
    }

    public partial class RibbonGroupsCollection : List<RibbonGroup>
    {
        private readonly RibbonTab tab;
        internal RibbonGroupsCollection(RibbonTab tab) { this.tab = tab; }
        public RibbonGroup this[string key] { get { return Find(g => g.Key == key); } }
        public new void Add(RibbonGroup group) { group.Tab = tab; base.Add(group); }
        public void AddRange(RibbonGroup[] groups) { foreach (RibbonGroup group in groups) Add(group); }
    }

    public partial class ApplicationMenu
    {
        public UltraToolbar FooterToolbar { get; } = new UltraToolbar("FooterToolbar");
    }
}
