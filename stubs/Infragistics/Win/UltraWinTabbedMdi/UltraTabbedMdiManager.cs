// Stand-in for Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager: the MDI children stay standard MDI windows;
// the tab settings are plain storage.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public partial class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        public UltraTabbedMdiManager(IContainer container) { if (container != null) container.Add(this); }
        public Form MdiParent { get; set; }
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();
        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class MdiTabGroupSettings
    {
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public UltraWinTabs.TabCloseButtonLocation CloseButtonLocation { get; set; }
    }

    public partial class MdiTabSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public UltraWinTabs.TabCloseButtonVisibility CloseButtonVisibility { get; set; }
    }

    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007, VisualStudio2008 }
}
