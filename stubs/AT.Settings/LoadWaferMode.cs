// Stand-in for the maker's AT.Settings.LoadWaferMode (framework): How wafers reach the stage.
namespace AT.Settings
{
    public enum LoadWaferMode
    {
        Auto,
        Manual
    }
}
