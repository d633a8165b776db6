// Stand-in for the recipe changed event data (AT.Exposure.Data): the changed recipe and its id.
using System;
using AT.Exposure.Recipes;

namespace AT.Exposure.Data
{
    public delegate void ProductSetupRecipeChangedEventHandler(ProductSetupRecipeChangedEventArgs e);

    public partial class ProductSetupRecipeChangedEventArgs : EventArgs
    {
        public ProductSetupRecipeChangedEventArgs(ProductSetupRecipe value)
        {
            Value = value;
        }

        public ProductSetupRecipe Value { get; private set; }

        public string ID
        {
            get { return Value == null ? null : Value.ID; }
        }
    }
}
