using Infragistics.Win;
using Infragistics.Win.Misc;

namespace AT.Workflow.WinForms
{
    partial class FormJobSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJobSelect));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ucProductSelect_Fill_Panel = new System.Windows.Forms.Panel();
            this.btnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Job_Guid_val = new System.Windows.Forms.Label();
            this.lblRecipeName = new System.Windows.Forms.Label();
            this.lblModifyData = new System.Windows.Forms.Label();
            this.labalAuthor = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.lblJobName_Value = new System.Windows.Forms.Label();
            this.lblJob_modifyDate_value = new System.Windows.Forms.Label();
            this.lblAuthor_Value = new System.Windows.Forms.Label();
            this.lblDesc_val = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.UCTree = new Picasso.UI.Winform.Setup.UCUltraTree();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucProductSelect_Fill_Panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucProductSelect_Fill_Panel
            // 
            this.ucProductSelect_Fill_Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucProductSelect_Fill_Panel.Controls.Add(this.groupBox1);
            this.ucProductSelect_Fill_Panel.Controls.Add(this.btnRefresh);
            this.ucProductSelect_Fill_Panel.Controls.Add(this.btnOK);
            this.ucProductSelect_Fill_Panel.Controls.Add(this.groupBox2);
            this.ucProductSelect_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ucProductSelect_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProductSelect_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ucProductSelect_Fill_Panel.Name = "ucProductSelect_Fill_Panel";
            this.ucProductSelect_Fill_Panel.Size = new System.Drawing.Size(647, 494);
            this.ucProductSelect_Fill_Panel.TabIndex = 18;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.Color.Silver;
            this.btnRefresh.Appearance = appearance1;
            this.btnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.btnRefresh.Location = new System.Drawing.Point(12, 453);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Empty;
            this.treeImageList.Images.SetKeyName(0, "folder_closed");
            this.treeImageList.Images.SetKeyName(1, "folder_opened");
            this.treeImageList.Images.SetKeyName(2, "recipe_closed");
            this.treeImageList.Images.SetKeyName(3, "recipe_opened");
            this.treeImageList.Images.SetKeyName(4, "system");
            this.treeImageList.Images.SetKeyName(5, "error");
            this.treeImageList.Images.SetKeyName(6, "ok");
            this.treeImageList.Images.SetKeyName(7, "checking");
            this.treeImageList.Images.SetKeyName(8, "none");
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance3.BackColor = System.Drawing.Color.Silver;
            this.btnOK.Appearance = appearance3;
            this.btnOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.btnOK.Location = new System.Drawing.Point(521, 436);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Location = new System.Drawing.Point(290, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(345, 411);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.09608F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.90392F));
            this.tableLayoutPanel1.Controls.Add(this.label_Job_Guid_val, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRecipeName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblModifyData, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labalAuthor, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDesc, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblJobName_Value, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblJob_modifyDate_value, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAuthor_Value, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDesc_val, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 367F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 391);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label_Job_Guid_val
            // 
            this.label_Job_Guid_val.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Job_Guid_val.AutoSize = true;
            this.label_Job_Guid_val.Location = new System.Drawing.Point(115, 14);
            this.label_Job_Guid_val.Name = "label_Job_Guid_val";
            this.label_Job_Guid_val.Size = new System.Drawing.Size(0, 12);
            this.label_Job_Guid_val.TabIndex = 9;
            this.label_Job_Guid_val.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipeName
            // 
            this.lblRecipeName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipeName.AutoSize = true;
            this.lblRecipeName.Location = new System.Drawing.Point(50, 54);
            this.lblRecipeName.Name = "lblRecipeName";
            this.lblRecipeName.Size = new System.Drawing.Size(59, 12);
            this.lblRecipeName.TabIndex = 0;
            this.lblRecipeName.Text = "JOB Name:";
            this.lblRecipeName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModifyData
            // 
            this.lblModifyData.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModifyData.AutoSize = true;
            this.lblModifyData.Location = new System.Drawing.Point(32, 94);
            this.lblModifyData.Name = "lblModifyData";
            this.lblModifyData.Size = new System.Drawing.Size(77, 12);
            this.lblModifyData.TabIndex = 1;
            this.lblModifyData.Text = "Modify Date:";
            this.lblModifyData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labalAuthor
            // 
            this.labalAuthor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labalAuthor.AutoSize = true;
            this.labalAuthor.Location = new System.Drawing.Point(62, 134);
            this.labalAuthor.Name = "labalAuthor";
            this.labalAuthor.Size = new System.Drawing.Size(47, 12);
            this.labalAuthor.TabIndex = 2;
            this.labalAuthor.Text = "Author:";
            this.labalAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDesc
            // 
            this.labelDesc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(50, 174);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(59, 12);
            this.labelDesc.TabIndex = 3;
            this.labelDesc.Text = "Descript:";
            this.labelDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJobName_Value
            // 
            this.lblJobName_Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJobName_Value.AutoSize = true;
            this.lblJobName_Value.Location = new System.Drawing.Point(115, 54);
            this.lblJobName_Value.Name = "lblJobName_Value";
            this.lblJobName_Value.Size = new System.Drawing.Size(0, 12);
            this.lblJobName_Value.TabIndex = 4;
            this.lblJobName_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJob_modifyDate_value
            // 
            this.lblJob_modifyDate_value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJob_modifyDate_value.AutoSize = true;
            this.lblJob_modifyDate_value.Location = new System.Drawing.Point(115, 94);
            this.lblJob_modifyDate_value.Name = "lblJob_modifyDate_value";
            this.lblJob_modifyDate_value.Size = new System.Drawing.Size(0, 12);
            this.lblJob_modifyDate_value.TabIndex = 5;
            this.lblJob_modifyDate_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAuthor_Value
            // 
            this.lblAuthor_Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAuthor_Value.AutoSize = true;
            this.lblAuthor_Value.Location = new System.Drawing.Point(115, 134);
            this.lblAuthor_Value.Name = "lblAuthor_Value";
            this.lblAuthor_Value.Size = new System.Drawing.Size(0, 12);
            this.lblAuthor_Value.TabIndex = 6;
            this.lblAuthor_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDesc_val
            // 
            this.lblDesc_val.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDesc_val.AutoSize = true;
            this.lblDesc_val.Location = new System.Drawing.Point(115, 174);
            this.lblDesc_val.Name = "lblDesc_val";
            this.lblDesc_val.Size = new System.Drawing.Size(0, 12);
            this.lblDesc_val.TabIndex = 7;
            this.lblDesc_val.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "JOB GUID:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCTree
            // 
            this.UCTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCTree.Location = new System.Drawing.Point(3, 17);
            this.UCTree.Name = "UCTree";
            this.UCTree.Size = new System.Drawing.Size(266, 391);
            this.UCTree.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UCTree);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 411);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // FormJobSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 494);
            this.Controls.Add(this.ucProductSelect_Fill_Panel);
            this.Name = "FormJobSelect";
            this.Text = "选择JOB";
            this.Load += new System.EventHandler(this.FormJobSelect_Load);
            this.ucProductSelect_Fill_Panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel ucProductSelect_Fill_Panel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_Job_Guid_val;
        private System.Windows.Forms.Label lblRecipeName;
        private System.Windows.Forms.Label lblModifyData;
        private System.Windows.Forms.Label labalAuthor;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label lblJobName_Value;
        private System.Windows.Forms.Label lblJob_modifyDate_value;
        private System.Windows.Forms.Label lblAuthor_Value;
        private System.Windows.Forms.Label lblDesc_val;
        private System.Windows.Forms.Label label1;

        private UltraButton btnOK;
        private System.Windows.Forms.ImageList treeImageList;
        private Infragistics.Win.Misc.UltraButton btnRefresh;
        private System.Windows.Forms.GroupBox groupBox1;
        private Picasso.UI.Winform.Setup.UCUltraTree UCTree;
    }
}
