// Stand-in for the maker's AT.Settings.DuplicateOption (framework): What to do with a map file of an existing name.
namespace AT.Settings
{
    public enum DuplicateOption
    {
        Overwrite,
        Rename
    }
}
