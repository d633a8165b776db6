// Stand-in for the stage axis jog control (AT.WaferStage.Common).
using System;
using System.Windows.Forms;

namespace AT.WaferStage.Common
{
    public partial class UCAxisControl : UserControl
    {
    }
}
