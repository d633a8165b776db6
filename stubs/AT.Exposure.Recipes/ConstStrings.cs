// Stand-in for the recipe constant strings (AT.Exposure.Recipes).
using System;

namespace AT.Exposure.Recipes
{
    public static partial class ConstStrings
    {
        public static partial class Devices
        {
        }
    }
}
