// Stand-in for the product recipe store (AT.Exposure.Data).
using System;

namespace AT.Exposure.Data
{
    public static partial class ProductSetupRecipeDBHelper
    {
    }
}
