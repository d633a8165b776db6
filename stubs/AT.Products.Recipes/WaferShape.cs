// Stand-in for the wafer shape (AT.Products.Recipes).
using System;

namespace AT.Products.Recipes
{
    public enum WaferShape
    {
        Round = 0,
        UMShape = 1,
        Square = 2,
        Circle = 3,
        UMShape99 = 99
    }
}
