// Stand-in for the maker's AT.Settings.HandlerInspectOrLoadOnStageFailed (framework): What to do when inspecting or loading a wafer on the stage fails.
namespace AT.Settings
{
    public enum HandlerInspectOrLoadOnStageFailed
    {
        Nothing,
        Stop
    }
}
