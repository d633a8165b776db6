// Stand-in for the layout form of a recipe map (AT.Products.Recipes).
using System;

namespace AT.Products.Recipes
{
    public enum RecipeLayoutForm
    {
        Normal,
        Mirror
    }
}
