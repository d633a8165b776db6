// Stand-in for the maker's BRASAREN.Globalization.RX (framework): same as ATX.Globalization.RX.
namespace BRASAREN.Globalization
{
    public partial class RX : ATX.Globalization.RX
    {
    }
}
