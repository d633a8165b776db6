// Stand-in for the recipe tree (AT.Exposure.WinForms).
using System;

namespace AT.Exposure.WinForms
{
    public partial class CUltraTree
    {
    }
}
