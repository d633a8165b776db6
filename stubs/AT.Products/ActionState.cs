// Stand-in for the failed-action choice of the maker's product library (AT.Products).
using System;

namespace AT.Products
{
    public enum ActionState
    {
        Retry,
        ReloadWafer,
        Ignore,
        Abort
    }
}
