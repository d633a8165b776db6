using AT.Misc;
using AT.Products;
using AT.Workflow.Printing;
using AT.Workflow.Workers;
using AT.Workflow.WinForms;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using Microsoft.Reporting.WinForms;
using Picasso.Tree;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AT.Workflow.UserControls
{
}
