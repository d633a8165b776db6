// Stand-in for the pattern match monitor control (AT.MachineVision.Common): keeps whether the mask is shown.
using System;
using System.Windows.Forms;

namespace AT.MachineVision.Common
{
    public partial class MatchPatternMonitorUC : UserControl
    {
        /// <summary>Whether the match mask is drawn over the monitored image.</summary>
        public bool MaskShown { get; private set; }

        public void MaskDisplay(bool show)
        {
            MaskShown = show;
            Invalidate();
        }

        /// <summary>Called when the host closes; the monitor lets go of its image.</summary>
        public void UCClosed()
        {
            BackgroundImage = null;
        }
    }
}
