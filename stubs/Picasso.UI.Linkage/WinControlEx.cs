// Stand-in for the maker's Picasso.UI.Linkage.WinControlEx: a set-up step hands requests ("recipe_save",
// "recipe_step_move_to_next", ...) to its host. "recipe_save" saves the recipe being edited (DataSvcs "OldRecipe")
// to the recipe store; any other request is written as one line. Both count as done.
using System;
using System.Windows.Forms;
using AT.Exposure.Data;
using AT.Exposure.Recipes;
using Picasso.Svcs;

namespace Picasso.UI.Linkage
{
    public static partial class WinControlEx
    {
        public static bool SendHandleRequest(Control sender, string request, object arg)
        {
            if (request == "recipe_save")
            {
                ProductSetupRecipe recipe = DataSvcs.Read<ProductSetupRecipe>("OldRecipe");
                if (recipe != null) ProductSetupRecipeDBHelper.SaveRecipe(recipe);
                return recipe != null;
            }
            Console.WriteLine("WinControlEx.SendHandleRequest {0} {1}", request, arg);
            return true;
        }
    }
}
