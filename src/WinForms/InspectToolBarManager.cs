using AT.Products.Recipes;
using AT.Settings;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
}
