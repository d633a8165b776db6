// Stand-in for the maker's Storm.WaferStage.Common.UCMainControlPanel.
using System;
using System.Collections.Generic;

namespace Storm.WaferStage.Common
{
    public partial class UCMainControlPanel : System.Windows.Forms.UserControl
    {
    }
}
