// Stand-in for Infragistics.Win.UltraWinEditors.UltraTrackBar: a standard TrackBar.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTrackBar : TrackBar
    {
        public int MaxValue { get { return Maximum; } set { Maximum = value; } }
        /// <summary>
        /// Only stored: unlike Infragistics, this and the click action, button and tick mark
        /// settings never change how the standard bar looks or reacts.
        /// </summary>
        public TrackBarViewStyle ViewStyle { get; set; }
        public TrackClickAction TrackClickAction { get; set; }
        public TrackBarButtonSettings ButtonSettings { get; } = new TrackBarButtonSettings();
        public TrackBarTickmarkSettings TickmarkSettingsMajor { get; } = new TrackBarTickmarkSettings();
        public TrackBarTickmarkSettings TickmarkSettingsMinor { get; } = new TrackBarTickmarkSettings();
    }

    public partial class TrackBarButtonSettings
    {
        public DefaultableBoolean ShowIncrementButtons { get; set; }
    }

    public partial class TrackBarTickmarkSettings
    {
        public int Extent { get; set; }
        public DefaultableBoolean Visible { get; set; }
    }

    public enum TrackBarViewStyle { Default, Standard, Office2007, VerticalArrowDiamondEdge }
    public enum TrackClickAction { Default, None, SmallChange, LargeChange, MoveToClickPoint }
}
