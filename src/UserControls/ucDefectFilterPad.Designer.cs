namespace AT.Workflow.UserControls
{
    partial class ucDefectFilterPad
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("checked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("start_size");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("end_size");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("showcolor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("showname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("reserved");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            this.grpFilterSet = new System.Windows.Forms.GroupBox();
            this.btnAddGrp = new System.Windows.Forms.Button();
            this.cbxDefectValType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDelGrp = new System.Windows.Forms.Button();
            this.btnUpdateGrp = new System.Windows.Forms.Button();
            this.cbxFilterGrpList = new System.Windows.Forms.ComboBox();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gridView_FilterSetting = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnTaskDelete = new System.Windows.Forms.Button();
            this.btnTaskMvDown = new System.Windows.Forms.Button();
            this.btnTaskMvUP = new System.Windows.Forms.Button();
            this.btnFilter = new Infragistics.Win.Misc.UltraButton();
            this.btnCancelFilter = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.grpFilterSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_FilterSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFilterSet
            // 
            this.grpFilterSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFilterSet.Controls.Add(this.btnAddGrp);
            this.grpFilterSet.Controls.Add(this.cbxDefectValType);
            this.grpFilterSet.Controls.Add(this.label3);
            this.grpFilterSet.Controls.Add(this.btnDelGrp);
            this.grpFilterSet.Controls.Add(this.btnUpdateGrp);
            this.grpFilterSet.Controls.Add(this.cbxFilterGrpList);
            this.grpFilterSet.Controls.Add(this.btnAddNew);
            this.grpFilterSet.Controls.Add(this.label1);
            this.grpFilterSet.Controls.Add(this.gridView_FilterSetting);
            this.grpFilterSet.Controls.Add(this.btnTaskDelete);
            this.grpFilterSet.Controls.Add(this.btnTaskMvDown);
            this.grpFilterSet.Controls.Add(this.btnTaskMvUP);
            this.grpFilterSet.Location = new System.Drawing.Point(0, 3);
            this.grpFilterSet.Name = "grpFilterSet";
            this.grpFilterSet.Size = new System.Drawing.Size(501, 331);
            this.grpFilterSet.TabIndex = 26;
            this.grpFilterSet.TabStop = false;
            // 
            // btnAddGrp
            // 
            this.btnAddGrp.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnAddGrp.FlatAppearance.BorderSize = 0;
            this.btnAddGrp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGrp.ForeColor = System.Drawing.Color.White;
            this.btnAddGrp.Location = new System.Drawing.Point(309, 4);
            this.btnAddGrp.Name = "btnAddGrp";
            this.btnAddGrp.Size = new System.Drawing.Size(54, 27);
            this.btnAddGrp.TabIndex = 52;
            this.btnAddGrp.Text = "新增组";
            this.btnAddGrp.UseVisualStyleBackColor = false;
            this.btnAddGrp.Click += new System.EventHandler(this.btnAddGrp_Click);
            // 
            // cbxDefectValType
            // 
            this.cbxDefectValType.BackColor = System.Drawing.Color.White;
            this.cbxDefectValType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDefectValType.FormattingEnabled = true;
            this.cbxDefectValType.Items.AddRange(new object[] {
            "面积",
            "长度"});
            this.cbxDefectValType.Location = new System.Drawing.Point(77, 31);
            this.cbxDefectValType.Name = "cbxDefectValType";
            this.cbxDefectValType.Size = new System.Drawing.Size(87, 20);
            this.cbxDefectValType.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "缺陷值类型";
            // 
            // btnDelGrp
            // 
            this.btnDelGrp.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnDelGrp.FlatAppearance.BorderSize = 0;
            this.btnDelGrp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelGrp.ForeColor = System.Drawing.Color.White;
            this.btnDelGrp.Location = new System.Drawing.Point(369, 4);
            this.btnDelGrp.Name = "btnDelGrp";
            this.btnDelGrp.Size = new System.Drawing.Size(54, 27);
            this.btnDelGrp.TabIndex = 49;
            this.btnDelGrp.Text = "删除组";
            this.btnDelGrp.UseVisualStyleBackColor = false;
            this.btnDelGrp.Click += new System.EventHandler(this.btnDelGrp_Click);
            // 
            // btnUpdateGrp
            // 
            this.btnUpdateGrp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnUpdateGrp.FlatAppearance.BorderSize = 0;
            this.btnUpdateGrp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateGrp.ForeColor = System.Drawing.Color.White;
            this.btnUpdateGrp.Location = new System.Drawing.Point(429, 4);
            this.btnUpdateGrp.Name = "btnUpdateGrp";
            this.btnUpdateGrp.Size = new System.Drawing.Size(66, 27);
            this.btnUpdateGrp.TabIndex = 48;
            this.btnUpdateGrp.Text = "保存";
            this.btnUpdateGrp.UseVisualStyleBackColor = false;
            this.btnUpdateGrp.Click += new System.EventHandler(this.btnUpdateGrp_Click);
            // 
            // cbxFilterGrpList
            // 
            this.cbxFilterGrpList.BackColor = System.Drawing.Color.White;
            this.cbxFilterGrpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterGrpList.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxFilterGrpList.FormattingEnabled = true;
            this.cbxFilterGrpList.Location = new System.Drawing.Point(77, 5);
            this.cbxFilterGrpList.Name = "cbxFilterGrpList";
            this.cbxFilterGrpList.Size = new System.Drawing.Size(199, 21);
            this.cbxFilterGrpList.TabIndex = 47;
            this.cbxFilterGrpList.DropDown += new System.EventHandler(this.cbxFilterGrpList_DropDown);
            this.cbxFilterGrpList.SelectedIndexChanged += new System.EventHandler(this.cbxFilterGrpList_SelectedIndexChanged);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnAddNew.FlatAppearance.BorderSize = 0;
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNew.ForeColor = System.Drawing.Color.White;
            this.btnAddNew.Location = new System.Drawing.Point(4, 59);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(42, 24);
            this.btnAddNew.TabIndex = 47;
            this.btnAddNew.Text = "新增";
            this.btnAddNew.UseVisualStyleBackColor = false;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 46;
            this.label1.Text = "过滤分组";
            // 
            // gridView_FilterSetting
            // 
            this.gridView_FilterSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.White;
            this.gridView_FilterSetting.DisplayLayout.Appearance = appearance3;
            this.gridView_FilterSetting.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 54;
            ultraGridColumn2.Header.Caption = "启用";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 51;
            ultraGridColumn3.Header.Caption = "起始缺陷";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 94;
            ultraGridColumn4.Header.Caption = "结束缺陷(不包含)";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 133;
            ultraGridColumn5.Header.Caption = "颜色";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 78;
            ultraGridColumn6.Header.Caption = "分组名称";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 97;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 54;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.gridView_FilterSetting.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridView_FilterSetting.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gridView_FilterSetting.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridView_FilterSetting.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_FilterSetting.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridView_FilterSetting.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.gridView_FilterSetting.DisplayLayout.Override.FixedRowAppearance = appearance8;
            this.gridView_FilterSetting.DisplayLayout.Override.HeaderCheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            this.gridView_FilterSetting.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridView_FilterSetting.DisplayLayout.Override.RowSelectorWidth = 40;
            this.gridView_FilterSetting.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridView_FilterSetting.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridView_FilterSetting.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridView_FilterSetting.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridView_FilterSetting.Location = new System.Drawing.Point(3, 86);
            this.gridView_FilterSetting.Name = "gridView_FilterSetting";
            this.gridView_FilterSetting.Size = new System.Drawing.Size(495, 239);
            this.gridView_FilterSetting.TabIndex = 27;
            this.gridView_FilterSetting.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_FilterSetting.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridView_FilterSetting_InitializeRow);
            this.gridView_FilterSetting.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridView_FilterSetting_BeforeRowUpdate);
            this.gridView_FilterSetting.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.gridView_FilterSetting_BeforeCellUpdate);
            // 
            // btnTaskDelete
            // 
            this.btnTaskDelete.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnTaskDelete.FlatAppearance.BorderSize = 0;
            this.btnTaskDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTaskDelete.ForeColor = System.Drawing.Color.White;
            this.btnTaskDelete.Location = new System.Drawing.Point(50, 59);
            this.btnTaskDelete.Name = "btnTaskDelete";
            this.btnTaskDelete.Size = new System.Drawing.Size(42, 24);
            this.btnTaskDelete.TabIndex = 26;
            this.btnTaskDelete.Text = "删除";
            this.btnTaskDelete.UseVisualStyleBackColor = false;
            this.btnTaskDelete.Click += new System.EventHandler(this.btnTaskDelete_Click);
            // 
            // btnTaskMvDown
            // 
            this.btnTaskMvDown.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnTaskMvDown.FlatAppearance.BorderSize = 0;
            this.btnTaskMvDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTaskMvDown.ForeColor = System.Drawing.Color.White;
            this.btnTaskMvDown.Location = new System.Drawing.Point(143, 59);
            this.btnTaskMvDown.Name = "btnTaskMvDown";
            this.btnTaskMvDown.Size = new System.Drawing.Size(42, 24);
            this.btnTaskMvDown.TabIndex = 25;
            this.btnTaskMvDown.Text = "下移";
            this.btnTaskMvDown.UseVisualStyleBackColor = false;
            this.btnTaskMvDown.Click += new System.EventHandler(this.btnTaskMvDown_Click);
            // 
            // btnTaskMvUP
            // 
            this.btnTaskMvUP.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnTaskMvUP.FlatAppearance.BorderSize = 0;
            this.btnTaskMvUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTaskMvUP.ForeColor = System.Drawing.Color.White;
            this.btnTaskMvUP.Location = new System.Drawing.Point(96, 59);
            this.btnTaskMvUP.Name = "btnTaskMvUP";
            this.btnTaskMvUP.Size = new System.Drawing.Size(42, 24);
            this.btnTaskMvUP.TabIndex = 24;
            this.btnTaskMvUP.Text = "上移";
            this.btnTaskMvUP.UseVisualStyleBackColor = false;
            this.btnTaskMvUP.Click += new System.EventHandler(this.btnTaskMvUP_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.AccessibleDescription = "_bmpFace";
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.Orange;
            this.btnFilter.Appearance = appearance12;
            this.btnFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnFilter.Location = new System.Drawing.Point(420, 336);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(78, 32);
            this.btnFilter.TabIndex = 44;
            this.btnFilter.Text = "过滤";
            this.btnFilter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFilter.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelFilter
            // 
            this.btnCancelFilter.AccessibleDescription = "_bmpFace";
            this.btnCancelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance48.BackColor = System.Drawing.Color.Orange;
            this.btnCancelFilter.Appearance = appearance48;
            this.btnCancelFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnCancelFilter.Location = new System.Drawing.Point(338, 336);
            this.btnCancelFilter.Name = "btnCancelFilter";
            this.btnCancelFilter.Size = new System.Drawing.Size(78, 32);
            this.btnCancelFilter.TabIndex = 45;
            this.btnCancelFilter.Text = "取消过滤";
            this.btnCancelFilter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancelFilter.Click += new System.EventHandler(this.btnCancelFilter_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(3, 339);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 33);
            this.label2.TabIndex = 46;
            this.label2.Text = "说明：\r\n最后一行表示前面的过滤条件均不满足时\r\n以该分组表示";
            // 
            // ucDefectFilterPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.btnCancelFilter);
            this.Controls.Add(this.grpFilterSet);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.label2);
            this.MinimumSize = new System.Drawing.Size(460, 298);
            this.Name = "ucDefectFilterPad";
            this.Size = new System.Drawing.Size(504, 375);
            this.Load += new System.EventHandler(this.ucWaferLoader_Load);
            this.grpFilterSet.ResumeLayout(false);
            this.grpFilterSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_FilterSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox grpFilterSet;
        private System.Windows.Forms.Button btnTaskDelete;
        private System.Windows.Forms.Button btnTaskMvDown;
        private System.Windows.Forms.Button btnTaskMvUP;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridView_FilterSetting;
        private Infragistics.Win.Misc.UltraButton btnFilter;
        private System.Windows.Forms.Button btnAddNew;
        private Infragistics.Win.Misc.UltraButton btnCancelFilter;
        private System.Windows.Forms.Button btnUpdateGrp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxFilterGrpList;
        private System.Windows.Forms.Button btnDelGrp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxDefectValType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnAddGrp;
    }
}
