namespace AT.Workflow.Forms
{
	partial class FormExposurePointPreview
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExposurePointPreview));
            this.txtExposurePoints = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // txtExposurePoints
            // 
            this.txtExposurePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExposurePoints.Location = new System.Drawing.Point(0, 0);
            this.txtExposurePoints.Name = "txtExposurePoints";
            this.txtExposurePoints.Size = new System.Drawing.Size(368, 335);
            this.txtExposurePoints.TabIndex = 0;
            this.txtExposurePoints.Text = "";
            // 
            // FormExposurePointPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 335);
            this.Controls.Add(this.txtExposurePoints);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormExposurePointPreview";
            this.Text = "FormExposurePointPreview";
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RichTextBox txtExposurePoints;
	}
}
