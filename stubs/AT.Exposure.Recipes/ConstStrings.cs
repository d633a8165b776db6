// Stand-in for the recipe constant strings (AT.Exposure.Recipes).
using System;

namespace AT.Exposure.Recipes
{
    public static partial class ConstStrings
    {
        /// <summary>Cache key of the last edge exclusion entered for a round wafer.</summary>
        public const string RECIPE_BOUNDARY = "RecipeBoundary";

        public static partial class Devices
        {
        }
    }
}
