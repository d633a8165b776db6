// Stand-in for the maker's AT.Settings.WaferAlignMode (framework).
namespace AT.Settings
{
    public enum WaferAlignMode
    {
        Auto,
        Global,
        Mark360Alignment
    }
}
