// Stand-in for the maker's AT.Kernel.CacheMode (framework): how long a cached value lives.
namespace AT.Kernel
{
    public enum CacheMode
    {
        /// <summary>Kept in memory only.</summary>
        Temporary,
        /// <summary>Saved in the cache file, so it lives across runs.</summary>
        Application_On
    }
}
