using AT.Workflow.ScannningWorker;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using AT.Products;
using AT.Kernel;

namespace AT.Workflow.WinForms
{
}
