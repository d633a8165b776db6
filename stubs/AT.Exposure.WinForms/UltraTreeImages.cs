// Stand-in for the recipe tree images (AT.Exposure.WinForms): the image keys of the folder and recipe nodes.
using System;
using System.Windows.Forms;

namespace AT.Exposure.WinForms
{
    public partial class UltraTreeImages
    {
        public UltraTreeImages(ImageList list)
        {
        }

        public object FolderClosed
        {
            get { return "folder_closed"; }
        }

        public object FolderOpened
        {
            get { return "folder_opened"; }
        }

        public object RecipeClosed
        {
            get { return "recipe_closed"; }
        }

        public object RecipeOpened
        {
            get { return "recipe_opened"; }
        }
    }
}
