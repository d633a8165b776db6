// Stand-in for Infragistics.Win.UltraWinDock.UltraDockManager: on EndInit each dock area becomes a panel docked on that
// edge of HostControl (a floating area becomes a tool window) holding its open panes (tabs when several), each with a
// caption bar and a close button. Closing a pane hides it and raises PaneHidden / AfterPaneButtonClick; setting Closed
// shows or hides it. The designer's WindowDockingArea / DockableWindow / UnpinnedTabArea / AutoHideControl stay hidden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public partial class UltraDockManager : Component, ISupportInitialize
    {
        private readonly Dictionary<string, bool> designClosed = new Dictionary<string, bool>();
        private bool built;

        public UltraDockManager() { DockAreas = new DockAreasCollection(this); }
        public UltraDockManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public event PaneHiddenEventHandler PaneHidden;
        public event PaneButtonEventHandler AfterPaneButtonClick;

        public Control HostControl { get; set; }
        public DockAreasCollection DockAreas { get; }
        public ControlPanesCollection ControlPanes { get { return new ControlPanesCollection(DockAreas); } }
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public NavigatorSettings NavigatorSettings { get; } = new NavigatorSettings();
        public AnimationSpeed AnimationSpeed { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public DragIndicatorStyle DragIndicatorStyle { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public SaveSettingsFormat SaveSettingsFormat { get; set; }
        public string SettingsKey { get; set; }
        public bool CompressUnpinnedTabs { get; set; }
        public UltraWinTabs.TabStyle UnpinnedTabStyle { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            // Only the areas and panes present at this point are laid out, while the Infragistics
            // manager also shows panes and areas that are added later.
            if (built || HostControl == null) return;
            built = true;
            foreach (DockableControlPane pane in ControlPanes) designClosed[pane.Key ?? ""] = pane.Closed;
            foreach (DockAreaPane area in DockAreas) area.Build();
        }

        internal void OnPaneClosedByUser(DockableControlPane pane)
        {
            pane.Closed = true;
            AfterPaneButtonClick?.Invoke(this, new PaneButtonEventArgs(pane, PaneButton.Close));
            PaneHidden?.Invoke(this, new PaneHiddenEventArgs(pane));
        }

        // Layout persistence: each control pane's key and closed state.
        public void SaveAsBinary(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            ControlPanesCollection panes = ControlPanes;
            writer.Write(panes.Count);
            foreach (DockableControlPane pane in panes) { writer.Write(pane.Key ?? ""); writer.Write(pane.Closed); }
            writer.Flush();
        }

        public void LoadFromBinary(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string key = reader.ReadString();
                bool closed = reader.ReadBoolean();
                DockableControlPane pane = ControlPanes.Find(key);
                if (pane != null) pane.Closed = closed;
            }
        }

        // Back to the designer's open / closed states.
        public void ResetControlPanes()
        {
            foreach (DockableControlPane pane in ControlPanes)
            {
                bool closed;
                if (designClosed.TryGetValue(pane.Key ?? "", out closed)) pane.Closed = closed;
            }
        }
    }

    public partial class DockAreasCollection : List<DockAreaPane>
    {
        private readonly UltraDockManager manager;
        internal DockAreasCollection(UltraDockManager manager) { this.manager = manager; }
        public new void Add(DockAreaPane area) { area.Manager = manager; base.Add(area); }
        public void AddRange(DockAreaPane[] areas) { foreach (DockAreaPane a in areas) Add(a); }
    }

    public partial class ControlPanesCollection : IEnumerable
    {
        private readonly List<DockableControlPane> panes = new List<DockableControlPane>();
        internal ControlPanesCollection(DockAreasCollection areas)
        {
            foreach (DockAreaPane area in areas)
                foreach (DockablePaneBase pane in area.Panes)
                    if (pane is DockableControlPane) panes.Add((DockableControlPane)pane);
        }
        public int Count { get { return panes.Count; } }
        public DockableControlPane this[string key]
        {
            get
            {
                DockableControlPane pane = Find(key);
                if (pane == null) throw new KeyNotFoundException("Key not found: " + key);
                return pane;
            }
        }
        internal DockableControlPane Find(string key) { return panes.Find(p => p.Key == key); }
        public IEnumerator GetEnumerator() { return panes.GetEnumerator(); }
    }

    public partial class DockablePaneBase
    {
        private string text;
        private bool closed;
        internal DockAreaPane Area;

        public string Key { get; set; }
        public string Text { get { return text; } set { text = value; Area?.Refresh(); } }
        public bool Closed { get { return closed; } set { closed = value; Area?.Refresh(); } }
        public Size Size { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();
    }

    public partial class DockableControlPane : DockablePaneBase
    {
        /// <summary>
        /// Every argument is ignored, so a pane's place comes only from the area it is added to,
        /// while the Infragistics pane keeps these ids and indexes to find its docked and floating
        /// parents.
        /// </summary>
        public DockableControlPane(Guid id, Guid dockedParentId, int dockedIndex, Guid floatingParentId, int floatingIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    // One dock area: the panes it holds and where it sits.
    public partial class DockAreaPane : DockablePaneBase
    {
        private Control view;
        private Panel body;
        internal UltraDockManager Manager;

        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; }

        public DockedLocation DockedLocation { get; set; }
        public DockAreaPanesCollection Panes { get { return panes ?? (panes = new DockAreaPanesCollection(this)); } }
        private DockAreaPanesCollection panes;
        /// <summary>
        /// Only stored: Refresh always shows several open panes as tabs, while the Infragistics
        /// manager arranges them as splits, tab groups or sliding groups according to this style.
        /// </summary>
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public Guid DockedBefore { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }

        internal void Build()
        {
            body = new Panel { Dock = DockStyle.Fill };
            if (DockedLocation == DockedLocation.Floating)
            {
                Form form = new Form
                {
                    FormBorderStyle = FormBorderStyle.SizableToolWindow,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual,
                    Location = FloatingLocation,
                    ClientSize = FloatingSize.IsEmpty ? (Size.IsEmpty ? new Size(300, 300) : Size) : FloatingSize
                };
                form.Controls.Add(body);
                form.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    foreach (DockablePaneBase p in Panes) if (!p.Closed && p is DockableControlPane) Manager.OnPaneClosedByUser((DockableControlPane)p);
                };
                Form host = Manager.HostControl.FindForm();
                if (host != null) host.FormClosed += (s, e) => form.Dispose();
                view = form;
            }
            else
            {
                Panel panel = new Panel { Size = Size.IsEmpty ? new Size(200, 200) : Size };
                panel.Dock = DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left : DockedLocation == DockedLocation.DockedRight ? DockStyle.Right
                    : DockedLocation == DockedLocation.DockedTop ? DockStyle.Top : DockStyle.Bottom;
                panel.Controls.Add(body);
                Splitter splitter = new Splitter { Dock = panel.Dock };
                Control.ControlCollection controls = Manager.HostControl.Controls;
                controls.Add(panel);
                controls.Add(splitter);
                // Dock inside the other edge controls (toolbars, status bar) but outside the filling controls.
                int fill = -1;
                foreach (Control c in controls) if (c.Dock == DockStyle.Fill && c != panel) fill = Math.Max(fill, controls.GetChildIndex(c));
                controls.SetChildIndex(splitter, fill + 1);
                controls.SetChildIndex(panel, fill + 2);
                panel.VisibleChanged += (s, e) => splitter.Visible = panel.Visible;
                view = panel;
            }
            Refresh();
        }

        // Shows the open panes (as tabs when several), hides the area when none is open.
        internal void Refresh()
        {
            if (body == null) return;
            body.SuspendLayout();
            foreach (Control c in body.Controls) if (c is TabControl) foreach (TabPage page in ((TabControl)c).TabPages) page.Controls.Clear();
            body.Controls.Clear();
            List<DockableControlPane> open = new List<DockableControlPane>();
            foreach (DockablePaneBase p in Panes) if (!p.Closed && p is DockableControlPane && ((DockableControlPane)p).Control != null) open.Add((DockableControlPane)p);
            if (open.Count == 1) body.Controls.Add(PaneView(open[0]));
            else if (open.Count > 1)
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
                foreach (DockableControlPane pane in open)
                {
                    TabPage page = new TabPage(pane.Text ?? pane.Key);
                    page.Controls.Add(PaneView(pane));
                    tabs.TabPages.Add(page);
                }
                body.Controls.Add(tabs);
            }
            body.ResumeLayout();
            bool show = open.Count > 0;
            if (view is Form)
            {
                Form form = (Form)view;
                Form host = Manager.HostControl.FindForm();
                if (show && !form.Visible && host != null && !host.Visible) { EventHandler later = null; later = (s, e) => { host.Shown -= later; Refresh(); }; host.Shown += later; }
                else if (show && !form.Visible) { if (host != null) form.Show(host); else form.Show(); }
                else if (!show && form.Visible) form.Hide();
                if (open.Count == 1) form.Text = open[0].Text;
            }
            else
            {
                // An edge area opens no wider (taller) than a quarter of the host, so the filling content stays in view.
                Control host = Manager.HostControl;
                if (show && !view.Visible && host != null && host.ClientSize.Width > 0)
                {
                    if (view.Dock == DockStyle.Left || view.Dock == DockStyle.Right) view.Width = Math.Min(Size.IsEmpty ? 200 : Size.Width, Math.Max(150, host.ClientSize.Width / 4));
                    else view.Height = Math.Min(Size.IsEmpty ? 200 : Size.Height, Math.Max(100, host.ClientSize.Height / 4));
                }
                view.Visible = show;
            }
        }

        private Control PaneView(DockableControlPane pane)
        {
            Panel frame = new Panel { Dock = DockStyle.Fill };
            Control control = pane.Control;
            if (control.Parent != null) control.Parent.Controls.Remove(control);
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            frame.Controls.Add(control);
            if (!(view is Form))
            {
                Panel bar = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
                Label title = new Label { Text = pane.Text, Dock = DockStyle.Fill, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
                bar.Controls.Add(title);
                // Only a close button is offered, and panes cannot be dragged to another edge; the
                // Infragistics caption also has pin (auto-hide) and other buttons.
                if (pane.Settings.AllowClose != DefaultableBoolean.False && Manager.DefaultPaneSettings.AllowClose != DefaultableBoolean.False)
                {
                    Label close = new Label { Text = "X", Dock = DockStyle.Right, Width = 20, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
                    close.Click += (s, e) => Manager.OnPaneClosedByUser(pane);
                    bar.Controls.Add(close);
                    title.BringToFront();
                }
                frame.Controls.Add(bar);
            }
            return frame;
        }
    }

    public partial class DockAreaPanesCollection : List<DockablePaneBase>
    {
        private readonly DockAreaPane area;
        internal DockAreaPanesCollection(DockAreaPane area) { this.area = area; }
        public new void Add(DockablePaneBase pane) { pane.Area = area; base.Add(pane); }
        public void AddRange(DockablePaneBase[] items) { foreach (DockablePaneBase p in items) Add(p); }
    }

    public partial class PaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public partial class NavigatorSettings
    {
        public NavigatorStyle NavigatorStyle { get; set; }
    }

    // Designer-made docking frames: kept hidden; the manager shows the panes itself.
    public partial class WindowDockingArea : Panel
    {
        public WindowDockingArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        /// <summary>
        /// Forced hidden, so the designer's frame never appears; in Infragistics this control is
        /// the visible container that holds the docked panes.
        /// </summary>
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }

    public partial class DockableWindow : Panel
    {
        public DockableWindow() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public partial class UnpinnedTabArea : Panel
    {
        public UnpinnedTabArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }

    public partial class AutoHideControl : Panel
    {
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }

    public partial class PaneHiddenEventArgs : EventArgs
    {
        public PaneHiddenEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; }
    }

    public partial class PaneButtonEventArgs : EventArgs
    {
        public PaneButtonEventArgs(DockableControlPane pane, PaneButton button) { Pane = pane; Button = button; }
        public DockableControlPane Pane { get; }
        public PaneButton Button { get; }
    }

    public delegate void PaneHiddenEventHandler(object sender, PaneHiddenEventArgs e);
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { Default, HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
    public enum AnimationSpeed { Default, StandardSpeed, Slow, Fast, UltraFast, NoAnimation }
    public enum CaptionStyle { Default, Standard, VS2005ToolWindow, Office2007, ActiveCaptionProperties }
    public enum DragIndicatorStyle { Default, None, VisualStudio2005, VisualStudio2008, OutlinePrimary, AeroPreview }
    public enum DragWindowStyle { Default, Outline, LayeredWindow, LayeredWindowWithIndicators, OutlineWithIndicators, Translucent }
    public enum WindowStyle { Default, Standard, VisualStudio2005, VS2005Toolwindow, Office2003, Office2007, ToolWindow, WindowsVista }
    public enum NavigatorStyle { Default, None, VisualStudio2005, VisualStudio2008 }
    public enum PaneButton { Close, Pin, Maximize, Minimize, Menu }
}
