// Stand-in for the recipe die layout (AT.Exposure.Recipes).
using System;

namespace AT.Exposure.Recipes
{
    public partial class RecipeLayout
    {
    }
}
