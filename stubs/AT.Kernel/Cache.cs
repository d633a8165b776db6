// Stand-in for the maker's AT.Kernel.Cache (framework): the same store as AT.Cache.
namespace AT.Kernel
{
    public partial class Cache : AT.Cache
    {
    }
}
