// Stand-in for the single exposure recipe interface (AT.Products.Recipes): the wafer and lens of one exposure.
using System;

namespace AT.Products.Recipes
{
    public partial interface ISingleExposureRecipe : IExposureRecipe
    {
        string LensName { get; }

        WaferShape WaferShape { get; }

        double WaferSize { get; }

        double Boundary { get; }
    }
}
