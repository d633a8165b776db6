// Stand-in for the maker's AT.Settings.ActionWhileWaferIDScanFailed (framework): What to do when the wafer ID cannot be read.
namespace AT.Settings
{
    public enum ActionWhileWaferIDScanFailed
    {
        AutoConfirmed,
        ManualInput,
        Stop
    }
}
