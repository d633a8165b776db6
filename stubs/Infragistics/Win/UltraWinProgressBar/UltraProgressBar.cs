// Stand-in for Infragistics.Win.UltraWinProgressBar.UltraProgressBar: a standard ProgressBar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public partial class UltraProgressBar : ProgressBar
    {
        /// <summary>
        /// Only stored here; the real control draws its border in this style.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public enum ProgressBarStyle { Default, Continuous, Segmented, SegmentedPartial, Office2007Continuous }
}
