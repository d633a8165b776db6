// Stand-in for a recipe tree node (AT.Exposure.WinForms): the recipe is loaded from the recipe store on each read
// by the node's name; null when the recipe cannot be read.
using System;
using AT.Exposure.Data;
using AT.Products.Recipes;

namespace AT.Exposure.WinForms
{
    public partial class CAlignmentRecipeNode : CObjectNode
    {
        public CAlignmentRecipeNode(string id, string name)
            : base(id, name)
        {
        }

        public IAlignmentRecipe AlignmentRecipe
        {
            get { return ProductSetupRecipeDBHelper.GetRecipe(Name); }
        }
    }
}
