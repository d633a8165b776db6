using System;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
    /// <summary>
    /// Base form of the program's windows: the captions are translated once the form loads.
    /// </summary>
    public class FormBase : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TranslateUI();
        }

        protected virtual void TranslateUI()
        {
        }
    }
}
