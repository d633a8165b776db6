using System;
using System.Windows.Forms;

namespace AT.Workflow.UserControls
{
    /// <summary>
    /// Base control of the program's panels: the captions are translated once the control loads,
    /// and the host calls UpdateUI when the data behind the panel changes.
    /// </summary>
    public class ControlBase : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TranslateUI();
        }

        protected virtual void TranslateUI()
        {
        }

        public virtual void UpdateUI()
        {
        }
    }
}
