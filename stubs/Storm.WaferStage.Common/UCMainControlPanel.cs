// Stand-in for the maker's stage control panel (Storm.WaferStage.Common.UCMainControlPanel): an empty panel the
// camera view docks (no member of it is called).
using System.Windows.Forms;

namespace Storm.WaferStage.Common
{
    public partial class UCMainControlPanel : UserControl
    {
    }
}
