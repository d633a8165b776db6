// Stand-in for the maker's AT.Kernel.NotFoundException (framework): no plugin serves the asked type or name.
using System;

namespace AT.Kernel
{
    public partial class NotFoundException : Exception
    {
        public NotFoundException(string message)
            : base(message)
        {
        }
    }
}
