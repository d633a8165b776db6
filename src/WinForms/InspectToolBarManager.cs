using AT.Products.Inspects;
using AT.Products.Recipes;
using AT.Products.Working;
using AT.Settings;
using Infragistics.Win.UltraWinEditors;
using Picasso.Products;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
}
