// Stand-in for Infragistics.Win.UltraWinProgressBar.UltraProgressBar: a standard ProgressBar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public partial class UltraProgressBar : ProgressBar
    {
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance FillAppearance { get; set; } = new Appearance();
        public string PercentFormat { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }
    }

    public enum ProgressBarStyle { Default, Continuous, Segmented, SegmentedPartial, Office2007Continuous }
}
