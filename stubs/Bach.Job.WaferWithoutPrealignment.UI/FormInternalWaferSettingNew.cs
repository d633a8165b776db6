// Stand-in for the maker's Bach.Job.WaferWithoutPrealignment.UI.FormInternalWaferSettingNew: the dialog that confirms
// restoring the wafers left inside the machine (OK goes on, Cancel stops).
using System.Windows.Forms;

namespace Bach.Job.WaferWithoutPrealignment.UI
{
    public partial class FormInternalWaferSettingNew : Form
    {
        public FormInternalWaferSettingNew()
        {
            Text = "Internal wafers";
            Width = 360;
            Height = 140;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Restore the wafers inside the machine?", Dock = DockStyle.Top, Height = 40 });
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 160, Top = 60 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 250, Top = 60 };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
