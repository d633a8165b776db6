// Stand-in for the alignment reference type (AT.Products.Recipes).
using System;

namespace AT.Products.Recipes
{
    public enum ReferenceType
    {
        Normal,
        Dummy
    }
}
