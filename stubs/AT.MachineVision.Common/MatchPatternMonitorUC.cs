// Stand-in for the pattern match monitor control (AT.MachineVision.Common): a plain control that draws no mask.
using System;
using System.Windows.Forms;

namespace AT.MachineVision.Common
{
    public partial class MatchPatternMonitorUC : UserControl
    {
        public void MaskDisplay(bool show)
        {
            Invalidate();
        }

        /// <summary>Called when the host closes; the monitor lets go of its image.</summary>
        public void UCClosed()
        {
            BackgroundImage = null;
        }
    }
}
