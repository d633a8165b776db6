// Stand-in for the maker's Bach.Job.Measure.Business.MeasureJob: the measurement job of a recipe. Its measured strips
// of the golden die are image files kept with the recipe: <DataPath>\Recipes\<recipe name>\Strips\*.bmp|png|jpg.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using AT.Exposure.Recipes;
using Picasso.General.Setup;

namespace Bach.Job.Measure.Business
{
    public partial class MeasureJob
    {
        private static readonly string[] imageExtensions = { ".bmp", ".png", ".jpg", ".jpeg", ".tif", ".tiff" };

        public ProductSetupRecipe Recipe { get; private set; }

        public void AddRecipe(ProductSetupRecipe recipe)
        {
            Recipe = recipe;
        }

        public void SetParametersIntoAlgorithm()
        {
            Console.WriteLine("MeasureJob.SetParametersIntoAlgorithm {0}", Recipe == null ? "" : Recipe.RecipeName);
        }

        /// <summary>The measured strips of the recipe, in file name order (empty when none were measured).</summary>
        public List<Image> GetStrips(ProductSetupRecipe recipe)
        {
            string folder = Path.Combine(SetupHelper.GetRecipeFolder(recipe.RecipeName), "Strips");
            List<Image> strips = new List<Image>();
            if (!Directory.Exists(folder)) return strips;
            foreach (string file in Directory.GetFiles(folder).Where(f => imageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f))
                using (Image image = Image.FromFile(file))
                    strips.Add(new Bitmap(image));
            return strips;
        }
    }
}
