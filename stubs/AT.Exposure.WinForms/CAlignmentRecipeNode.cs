// Stand-in for a recipe tree node (AT.Exposure.WinForms).
using System;

namespace AT.Exposure.WinForms
{
    public partial class CAlignmentRecipeNode
    {
    }
}
