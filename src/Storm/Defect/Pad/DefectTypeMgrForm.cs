/*
 * Shows the defect-type panel in management mode and edits whichever type button was last clicked.
 * A click copies that button's BtnInfo into the edit fields and enables Save. Save writes the
 * trimmed fields, the enabled state and a rebuilt tooltip back into the same object. It then has
 * the panel store the object and redraw the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Storm.Defect.Pad
{
    /// <summary>
    /// 缺陷定义: the defect-type buttons in management mode; a clicked button's name, description and
    /// state can be edited and are written back to tbl_defectType.
    /// </summary>
    public class DefectTypeMgrForm : Form
    {
        private readonly DefectConfirmPanel panel = new DefectConfirmPanel();
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtDesc = new TextBox();
        private readonly CheckBox chkEnabled = new CheckBox();
        private readonly Button btnSave = new Button();
        /// <summary>
        /// The BtnInfo held in the last clicked button's Tag; Save changes this object directly
        /// rather than a copy.
        /// </summary>
        private BtnInfo current = null;

        public DefectTypeMgrForm()
        {
            Text = "缺陷定义";
            Size = new Size(520, 480);
            StartPosition = FormStartPosition.CenterParent;

            FlowLayoutPanel edit = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            txtName.Width = 120;
            txtDesc.Width = 200;
            chkEnabled.Text = "启用";
            btnSave.Text = "保存";
            // Stays disabled until a button is clicked, so Save cannot run with no type chosen;
            // the null check in btnSave_Click covers the same case.
            btnSave.Enabled = false;
            edit.Controls.AddRange(new Control[] { new Label { Text = "名称", AutoSize = true }, txtName, new Label { Text = "描述", AutoSize = true }, txtDesc, chkEnabled, btnSave });

            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            // The bar is added after the filling panel, so WinForms docks it first and the panel
            // fills only the space left above it.
            Controls.Add(edit);

            panel.InitDefectType(INIT_TYPE.Init_Mgr);
            panel.DefectConfirmed_Handle += OnDefectButtonClicked;
            btnSave.Click += btnSave_Click;
        }

        private void OnDefectButtonClicked(object sender, EventArgs e)
        {
            // The sender's Tag must hold a BtnInfo; any other Tag makes this cast throw.
            current = (BtnInfo)((Button)sender).Tag;
            txtName.Text = current.Identity_Name;
            txtDesc.Text = current.Identity_Desc;
            // Any nonzero state shows as enabled, but Save writes back only 1 or 0.
            chkEnabled.Checked = current.state != 0;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (current == null) return;
            current.Identity_Name = txtName.Text.Trim();
            current.Identity_Desc = txtDesc.Text.Trim();
            current.state = chkEnabled.Checked ? 1 : 0;
            // The tooltip is rebuilt from the new values: name "Scratch" and description "edge"
            // give two lines, "Scratch" then "edge".
            current.Identity_Tooltip = current.Identity_Name + "\r\n" + current.Identity_Desc;
            // The object is stored first, then the button is redrawn from that same object.
            panel.UpdateDef2DB(current);
            panel.RefreshThisBtn(current);
        }
    }
}
