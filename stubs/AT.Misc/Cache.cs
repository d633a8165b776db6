// Stand-in for the maker's AT.Misc.Cache (framework): the same store as AT.Cache.
namespace AT.Misc
{
    public partial class Cache : AT.Cache
    {
    }
}
