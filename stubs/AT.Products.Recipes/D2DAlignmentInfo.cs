// Stand-in for the die-to-die alignment info (AT.Products.Recipes).
using System;

namespace AT.Products.Recipes
{
    public partial class D2DAlignmentInfo
    {
    }
}
