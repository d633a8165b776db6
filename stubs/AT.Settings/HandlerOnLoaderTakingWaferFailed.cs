// Stand-in for the maker's AT.Settings.HandlerOnLoaderTakingWaferFailed (framework): What to do when the loader fails to take a wafer from the cassette.
namespace AT.Settings
{
    public enum HandlerOnLoaderTakingWaferFailed
    {
        Nothing,
        Stop
    }
}
