// Stand-in for the maker's Picasso.UI.Linkage.WinControlEx: a set-up step hands requests ("recipe_save",
// "recipe_step_move_to_next", ...) to its host. The host registers a handler per request. With no handler,
// "recipe_save" saves the recipe being edited (DataSvcs "OldRecipe") to the recipe store; any other request is written
// as one line. Both count as done.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AT.Exposure.Data;
using AT.Exposure.Recipes;
using Picasso.Svcs;

namespace Picasso.UI.Linkage
{
    public static partial class WinControlEx
    {
        private static readonly Dictionary<string, Func<Control, object, bool>> handlers = new Dictionary<string, Func<Control, object, bool>>();

        public static void RegisterHandleRequest(string request, Func<Control, object, bool> handler)
        {
            lock (handlers)
                handlers[request] = handler;
        }

        public static bool SendHandleRequest(Control sender, string request, object arg)
        {
            Func<Control, object, bool> handler;
            lock (handlers)
                handlers.TryGetValue(request, out handler);
            if (handler != null) return handler(sender, arg);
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
