// Stand-in for the product recipe store (AT.Exposure.Data): every recipe is a folder <DataPath>\Recipes\<name>
// holding <name>.rcp (the serialized ProductSetupRecipe) beside its images (golden die <id>.bmp, Strips\*.bmp).
// The recipes that ship with the program are such folders (copied to Data\Recipes of the output).
using System;
using System.Collections.Generic;
using System.IO;
using AT.Exposure.Recipes;
using AT.Exposure.WinForms;
using AT.Misc;

namespace AT.Exposure.Data
{
    public static partial class ProductSetupRecipeDBHelper
    {
        /// <summary>Raised after a recipe was saved.</summary>
        public static event ProductSetupRecipeChangedEventHandler RecipeChanged;

        public static string RecipeFolder
        {
            get { return Path.Combine(AT.Global.DataPath, "Recipes"); }
        }

        private static string RecipeFile(string name)
        {
            return Path.Combine(RecipeFolder, name, name + ".rcp");
        }

        /// <summary>The stored recipes: id -> name (the name stands for the id when the recipe file cannot be read).</summary>
        public static Dictionary<string, string> GetRecipeIDs()
        {
            Dictionary<string, string> ids = new Dictionary<string, string>();
            if (!Directory.Exists(RecipeFolder)) return ids;
            foreach (string dir in Directory.GetDirectories(RecipeFolder))
            {
                string name = Path.GetFileName(dir);
                if (!File.Exists(RecipeFile(name))) continue;
                ProductSetupRecipe recipe = GetRecipe(name);
                ids[recipe == null ? name : recipe.ID] = name;
            }
            return ids;
        }

        /// <summary>The recipe stored under the name; null when there is none or its file cannot be read.</summary>
        public static ProductSetupRecipe GetRecipe(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(RecipeFile(name))) return null;
            try
            {
                return ObjectSerializer.Deserialize(RecipeFile(name)) as ProductSetupRecipe;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The recipe tree: the "System" folder holding every stored recipe.</summary>
        public static CUltraTree GetUltraTree()
        {
            CUltraTree tree = new CUltraTree();
            CFolderNode system = new CFolderNode("System", "System");
            system.Expended = true;
            foreach (KeyValuePair<string, string> recipe in GetRecipeIDs())
                system.Add(new CAlignmentRecipeNode(recipe.Key, recipe.Value));
            tree.Nodes.Add(system);
            return tree;
        }

        public static void GetRecipeBasic(string name, ref string date, ref string author, ref string description)
        {
            ProductSetupRecipe recipe = GetRecipe(name);
            if (recipe == null) return;
            date = recipe.ModifyDate.ToString("yyyy-MM-dd HH:mm:ss");
            author = recipe.Author;
            description = recipe.Description;
        }

        /// <summary>Stores the recipe under its name and raises RecipeChanged.</summary>
        public static void SaveRecipe(ProductSetupRecipe recipe)
        {
            recipe.CheckValid();
            recipe.ModifyDate = DateTime.Now;
            Directory.CreateDirectory(Path.GetDirectoryName(RecipeFile(recipe.RecipeName)));
            ObjectSerializer.Serialize(RecipeFile(recipe.RecipeName), recipe);
            if (RecipeChanged != null) RecipeChanged(new ProductSetupRecipeChangedEventArgs(recipe));
        }
    }
}
