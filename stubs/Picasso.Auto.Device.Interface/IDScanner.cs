// Stand-in for the maker's Picasso.Auto.Device.Interface.IDScanner: the wafer ID (OCR) reader plugin.
namespace Picasso.Auto.Device.Interface
{
    public partial interface IDScanner
    {
        string ScanStr();
    }
}
