// Stand-in for the exposure recipe interface (AT.Products.Recipes).
using System;

namespace AT.Products.Recipes
{
    public partial interface IExposureRecipe
    {
    }
}
