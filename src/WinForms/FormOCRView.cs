/*
 * A fixed-size OK/Cancel dialog whose multiline box holds one OCR string per line; OCRString fills
 * the box and reads it back.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
    /// <summary>
    /// Edits the OCR strings registered for a lot, one string per line.
    /// </summary>
    public class FormOCRView : Form
    {
        private TextBox txtOCR;
        private Button btnOK;
        private Button btnCancel;

        public FormOCRView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty lines are dropped, so the strings read back are the non-empty lines.
        /// </summary>
        public string[] OCRString
        {
            // Each line is trimmed first, so a line of only spaces is dropped as well.
            get { return txtOCR.Lines.Select(l => l.Trim()).Where(l => l != "").ToArray(); }
            set { txtOCR.Lines = value ?? new string[0]; }
        }

        private void InitializeComponent()
        {
            this.txtOCR = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtOCR.Multiline = true;
            this.txtOCR.ScrollBars = ScrollBars.Vertical;
            this.txtOCR.Location = new System.Drawing.Point(12, 12);
            this.txtOCR.Size = new System.Drawing.Size(360, 200);
            this.txtOCR.Name = "txtOCR";
            this.btnOK.Location = new System.Drawing.Point(216, 222);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(297, 222);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 259);
            this.Controls.Add(this.txtOCR);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOCRView";
            this.Text = "OCR";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
