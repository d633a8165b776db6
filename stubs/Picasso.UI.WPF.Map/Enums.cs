// Stand-in for the maker's Picasso.UI.WPF.Map enums.
namespace Picasso.UI.WPF.Map
{
    public enum ShowFormFrom { Inspect, Setup }

    public enum MapFilePathType { Local, FTP }
}
