// Stand-in for the product set-up recipe (AT.Exposure.Recipes): its identity, name and reference pattern.
// The set-up model under it (SetupParamSetting, InspectSetupPara, MapLayoutSetting, ...) is not written yet.
using System;
using System.Drawing;
using AT.Products.Recipes;

namespace AT.Exposure.Recipes
{
    public partial class ProductSetupRecipe : IAlignmentRecipe
    {
        public ProductSetupRecipe()
        {
            ID = Guid.NewGuid().ToString();
        }

        public string ID { get; set; }

        public string RecipeName { get; set; }

        /// <summary>The reference die pattern matched in die-to-die alignment.</summary>
        public Image RefPattern { get; set; }

        public void CheckValid()
        {
            if (string.IsNullOrEmpty(RecipeName)) throw new InvalidOperationException("The recipe has no name.");
        }
    }
}
