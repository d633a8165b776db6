// Stand-in for the maker's AT.Settings.TraceModeEnum (framework): How the scan trace is driven.
namespace AT.Settings
{
    public enum TraceModeEnum
    {
        Logical,
        DMCFix
    }
}
