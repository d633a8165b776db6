// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabControl (+ UltraTab, UltraTabPageControl, shared page):
// a standard TabControl whose pages are the UltraTabPageControls, in the order of Tabs; hidden tabs leave it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTabControl : TabControl, ISupportInitialize
    {
        public UltraTabControl() { Tabs = new UltraTabsCollection(this); }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public ViewStyle ViewStyle { get; set; }
        /// <summary>
        /// Only stored; the tabs stay where TabControl puts them, unlike the real control, which
        /// moves them to this side.
        /// </summary>
        public UltraWinTabs.TabOrientation TabOrientation { get; set; }

        public new UltraTab SelectedTab
        {
            get { return Tabs.Find(t => t.TabPage != null && t.TabPage == base.SelectedTab); }
            set
            {
                if (value == null || value.TabPage == null || !TabPages.Contains(value.TabPage) || value == SelectedTab) return;
                int raised = changes;
                base.SelectedTab = value.TabPage;
                if (changes == raised && !syncing) SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value));
            }
        }

        private bool syncing;
        private int changes;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            UltraTab tab = SelectedTab;
            changes++;
            if (!syncing && tab != null) SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
        }

        // The shared controls page is not a tab.
        protected override Control.ControlCollection CreateControlsInstance() { return new PagesCollection(this); }

        private class PagesCollection : TabControl.ControlCollection
        {
            public PagesCollection(UltraTabControl owner) : base(owner) { }
            /// <summary>
            /// Dropping the shared page here leaves its controls on no tab at all, while the real
            /// control shows them on every tab.
            /// </summary>
            public override void Add(Control value) { if (!(value is UltraTabSharedControlsPage)) base.Add(value); }
        }

        // Shows the pages of the visible tabs in Tabs order.
        internal void SyncPages()
        {
            UltraTab selected = SelectedTab;
            syncing = true;
            SuspendLayout();
            TabPages.Clear();
            foreach (UltraTab tab in Tabs) if (tab.Visible && tab.TabPage != null) TabPages.Add(tab.TabPage);
            ResumeLayout();
            if (selected != null && selected.Visible) SelectedTab = selected;
            syncing = false;
            if (SelectedTab != selected && SelectedTab != null) SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(SelectedTab));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraTabsCollection : List<UltraTab>
    {
        private readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
        public UltraTab this[string key] { get { return Find(t => t.Key == key); } }
        public void AddRange(UltraTab[] tabs) { foreach (UltraTab tab in tabs) { tab.Owner = owner; base.Add(tab); } owner.SyncPages(); }
    }

    public partial class UltraTab
    {
        private string text;
        private bool visible = true;
        private UltraTabPageControl page;
        internal UltraTabControl Owner;

        public string Key { get; set; }
        public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
        public Appearance Appearance { get; set; } = new Appearance();

        public string Text
        {
            get { return text; }
            set { text = value; if (page != null) page.Text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Owner != null) Owner.SyncPages(); }
        }

        public UltraTabPageControl TabPage
        {
            get { return page; }
            set { page = value; if (page != null) { page.Tab = this; if (text != null) page.Text = text; } }
        }
    }

    public partial class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    // Controls shown on every tab: kept aside (not a tab).
    public partial class UltraTabSharedControlsPage : Panel
    {
    }

    public partial class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007, WindowsVista, Office2010 }
}
