namespace Storm.Defect.Pad
{
    partial class DefectConfirmPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnA1 = new System.Windows.Forms.Button();
            this.lblDefName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSetting = new System.Windows.Forms.LinkLabel();
            this.btnSample = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnIgnore, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(266, 281);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnIgnore
            // 
            this.btnIgnore.BackColor = System.Drawing.Color.ForestGreen;
            this.tableLayoutPanel1.SetColumnSpan(this.btnIgnore, 4);
            this.btnIgnore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIgnore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIgnore.ForeColor = System.Drawing.Color.White;
            this.btnIgnore.Location = new System.Drawing.Point(3, 3);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(260, 44);
            this.btnIgnore.TabIndex = 1;
            this.btnIgnore.Text = "忽略";
            this.btnIgnore.UseVisualStyleBackColor = false;
            // 
            // btnA1
            // 
            this.btnA1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA1.BackColor = System.Drawing.Color.Chocolate;
            this.btnA1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnA1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnA1.ForeColor = System.Drawing.Color.White;
            this.btnA1.Location = new System.Drawing.Point(3, 521);
            this.btnA1.Name = "btnA1";
            this.btnA1.Size = new System.Drawing.Size(62, 46);
            this.btnA1.TabIndex = 0;
            this.btnA1.Text = "A1";
            this.btnA1.UseVisualStyleBackColor = false;
            this.btnA1.Visible = false;
            // 
            // lblDefName
            // 
            this.lblDefName.AutoSize = true;
            this.lblDefName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDefName.Location = new System.Drawing.Point(4, 319);
            this.lblDefName.Name = "lblDefName";
            this.lblDefName.Size = new System.Drawing.Size(0, 28);
            this.lblDefName.TabIndex = 1;
            // 
            // lblSetting
            // 
            this.lblSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSetting.AutoSize = true;
            this.lblSetting.Location = new System.Drawing.Point(203, 542);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(53, 12);
            this.lblSetting.TabIndex = 3;
            this.lblSetting.TabStop = true;
            this.lblSetting.Text = "缺陷定义";
            this.lblSetting.Click += new System.EventHandler(this.lblSetting_Click);
            // 
            // btnSample
            // 
            this.btnSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSample.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSample.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSample.ForeColor = System.Drawing.Color.Black;
            this.btnSample.Location = new System.Drawing.Point(81, 521);
            this.btnSample.Name = "btnSample";
            this.btnSample.Size = new System.Drawing.Size(62, 46);
            this.btnSample.TabIndex = 4;
            this.btnSample.Text = "A1";
            this.btnSample.UseVisualStyleBackColor = false;
            this.btnSample.Visible = false;
            // 
            // DefectConfirmPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.btnSample);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.lblDefName);
            this.Controls.Add(this.btnA1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DefectConfirmPanel";
            this.Size = new System.Drawing.Size(272, 567);
            this.Load += new System.EventHandler(this.DefectConfirmPanel_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnA1;
        private System.Windows.Forms.Button btnIgnore;
        private System.Windows.Forms.Label lblDefName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.LinkLabel lblSetting;
        private System.Windows.Forms.Button btnSample;
    }
}
