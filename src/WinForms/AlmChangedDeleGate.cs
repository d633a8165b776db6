using AT.Products;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
    /// <summary>
    /// 报警信号改变时
    /// </summary>
    public delegate void AlmChangedDeleGate(bool bOpen);
}
