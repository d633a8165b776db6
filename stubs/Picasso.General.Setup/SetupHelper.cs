// Stand-in for the maker's Picasso.General.Setup.SetupHelper: the images a recipe set-up stored (golden die ...).
// They are files named by their id in the recipe's folder of the recipe store, <DataPath>\Recipes\<recipe name>.
using System.Drawing;
using System.IO;
using System.Linq;
using AT.Exposure.Data;

namespace Picasso.General.Setup
{
    public partial class SetupHelper
    {
        private static readonly SetupHelper instance = new SetupHelper();

        public static SetupHelper Instance
        {
            get { return instance; }
        }

        public static string GetRecipeFolder(string recipeName)
        {
            return Path.Combine(ProductSetupRecipeDBHelper.RecipeFolder, recipeName);
        }

        /// <summary>The stored image id of the recipe, or null when there is none.</summary>
        public Image GetImage(string recipeName, string imageId)
        {
            string folder = GetRecipeFolder(recipeName);
            if (string.IsNullOrEmpty(imageId) || !Directory.Exists(folder)) return null;
            string file = Directory.GetFiles(folder, imageId + ".*").FirstOrDefault();
            if (file == null) return null;
            using (Image image = Image.FromFile(file))
                return new Bitmap(image);
        }
    }
}
