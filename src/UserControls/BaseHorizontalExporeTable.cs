using AT.Misc;
using AT.Products;
using AT.Workflow.Workers;
using AT.Workflow.WinForms;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AT.Workflow.UserControls
{
}
