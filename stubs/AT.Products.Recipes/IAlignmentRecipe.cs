// Stand-in for the alignment recipe interface (AT.Products.Recipes): a recipe's identity and its check.
using System;

namespace AT.Products.Recipes
{
    public partial interface IAlignmentRecipe
    {
        string ID { get; }

        string RecipeName { get; }

        /// <summary>Throws when the recipe cannot be run.</summary>
        void CheckValid();
    }
}
