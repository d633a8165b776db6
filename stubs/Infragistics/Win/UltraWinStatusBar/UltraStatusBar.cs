// Stand-in for Infragistics.Win.UltraWinStatusBar.UltraStatusBar: a StatusStrip with one item per panel
// (a label, a progress bar for ProgressBar panels; date / time panels show the current time).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public partial class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private Timer clock;

        public UltraStatusBar() { Panels = new UltraStatusPanelsCollection(this); }

        public UltraStatusPanelsCollection Panels { get; }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Only stored; this stub keeps the StatusStrip look for every value, unlike the real bar,
        /// which redraws in the chosen style.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        internal void AddPanelItem(UltraStatusPanel panel)
        {
            Items.Add(panel.Item);
            if (panel.Style == PanelStyle.Time || panel.Style == PanelStyle.Date || panel.Style == PanelStyle.DateTime)
            {
                if (clock == null)
                {
                    clock = new Timer { Interval = 1000 };
                    clock.Tick += (s, e) => { foreach (UltraStatusPanel p in Panels) p.ShowTime(); };
                    clock.Start();
                }
                panel.ShowTime();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && clock != null) clock.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class UltraStatusPanelsCollection : List<UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;
        internal UltraStatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }
        public new void Add(UltraStatusPanel panel) { base.Add(panel); bar.AddPanelItem(panel); }
        public void AddRange(UltraStatusPanel[] panels) { foreach (UltraStatusPanel p in panels) Add(p); }
    }

    public partial class UltraStatusPanel
    {
        private ToolStripItem item;
        private string text = "";
        private bool visible = true;
        private int width;

        public PanelStyle Style { get; set; }
        public PanelSizingMode SizingMode { get; set; }
        public string DateTimeFormat { get; set; }
        /// <summary>
        /// Not applied to the panel's ToolStripProgressBar in this stub, whereas in the real panel
        /// these settings shape the bar and its percent text.
        /// </summary>
        public ProgressBarInfo ProgressBarInfo { get; } = new ProgressBarInfo();

        public string Text { get { return text; } set { text = value ?? ""; if (item != null && !(item is ToolStripProgressBar)) item.Text = text; } }
        public bool Visible { get { return visible; } set { visible = value; if (item != null) item.Available = value; } }
        public int Width { get { return width; } set { width = value; if (item != null && width > 0) { item.AutoSize = false; item.Width = width; } } }

        internal ToolStripItem Item
        {
            get
            {
                if (item != null) return item;
                if (Style == PanelStyle.Progress || Style == PanelStyle.ProgressBar)
                    item = new ToolStripProgressBar();
                else
                    item = new ToolStripStatusLabel(text) { Spring = SizingMode == PanelSizingMode.Spring, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
                if (width > 0 && SizingMode != PanelSizingMode.Spring && SizingMode != PanelSizingMode.Automatic && SizingMode != PanelSizingMode.AutoSize) { item.AutoSize = false; item.Width = width; }
                item.Available = visible;
                return item;
            }
        }

        internal void ShowTime()
        {
            if (item == null || (Style != PanelStyle.Time && Style != PanelStyle.Date && Style != PanelStyle.DateTime)) return;
            string format = DateTimeFormat ?? (Style == PanelStyle.Time ? "T" : Style == PanelStyle.Date ? "d" : "G");
            item.Text = DateTime.Now.ToString(format);
        }
    }

    public partial class ProgressBarInfo
    {
        public string PercentFormat { get; set; }
        public UltraWinProgressBar.ProgressBarStyle Style { get; set; }
    }

    public enum PanelStyle { Text, AutoStatusText, Button, StateButton, Control, ControlContainer, Date, Time, DateTime, InsertKey, CapsLock, NumLock, ScrollLock, KeyState, MDIList, Link, Marquee, Progress, ProgressBar }
    public enum PanelSizingMode { Fixed, Automatic, Spring, Adjustable, AutoSize }
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007, WindowsXP, WindowsVista }
}
