// Stand-in for the stage axis status control (AT.WaferStage.Common).
using System;
using System.Windows.Forms;

namespace AT.WaferStage.Common
{
    public partial class UCAxisStatus : UserControl
    {
    }
}
