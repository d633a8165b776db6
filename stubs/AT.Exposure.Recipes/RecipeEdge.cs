// Stand-in for the recipe edge (AT.Exposure.Recipes).
using System;

namespace AT.Exposure.Recipes
{
    public partial class RecipeEdge
    {
    }
}
