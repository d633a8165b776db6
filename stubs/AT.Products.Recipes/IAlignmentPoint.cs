// Stand-in for the alignment point interface (AT.Products.Recipes).
using System;

namespace AT.Products.Recipes
{
    public partial interface IAlignmentPoint
    {
    }
}
