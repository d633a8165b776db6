using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AT.Misc;
using Infragistics.Win.UltraWinGrid;

namespace AT.Workflow.UserControls
{
    partial class FormFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridView_FilterResult;
        private Button btnExportXls;
        private Panel panelBelow;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Panel panelFilterSetting;
        private ucDefectFilterPad ucDefectFilterPad1;
        private TabControl tabControlResult;
        private TabPage tabPageGridView;
        private TabPage tabPageChart;
        private Chart defectChart;
        private Button ExportChart;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_range");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defectcnt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("showcolor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("showname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id", 0);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn1 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFilter));
            this.gridView_FilterResult = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnExportXls = new System.Windows.Forms.Button();
            this.panelBelow = new System.Windows.Forms.Panel();
            this.tabControlResult = new System.Windows.Forms.TabControl();
            this.tabPageGridView = new System.Windows.Forms.TabPage();
            this.tabPageChart = new System.Windows.Forms.TabPage();
            this.ExportChart = new System.Windows.Forms.Button();
            this.defectChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.panelFilterSetting = new System.Windows.Forms.Panel();
            this.ucDefectFilterPad1 = new AT.Workflow.UserControls.ucDefectFilterPad();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_FilterResult)).BeginInit();
            this.panelBelow.SuspendLayout();
            this.tabControlResult.SuspendLayout();
            this.tabPageGridView.SuspendLayout();
            this.tabPageChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defectChart)).BeginInit();
            this.panelFilterSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView_FilterResult
            // 
            this.gridView_FilterResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridView_FilterResult.DataMember = null;
            appearance1.BackColor = System.Drawing.Color.White;
            this.gridView_FilterResult.DisplayLayout.Appearance = appearance1;
            this.gridView_FilterResult.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "缺陷范围";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 142;
            ultraGridColumn2.Header.Caption = "缺陷数";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 150;
            ultraGridColumn3.Header.Caption = "颜色";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 187;
            ultraGridColumn4.Header.Caption = "分组名称";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 126;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 97;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.gridView_FilterResult.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridView_FilterResult.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gridView_FilterResult.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridView_FilterResult.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_FilterResult.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_FilterResult.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridView_FilterResult.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridView_FilterResult.DisplayLayout.Override.RowSelectorWidth = 30;
            this.gridView_FilterResult.DisplayLayout.Override.SummaryDisplayArea = ((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas)((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows)));
            this.gridView_FilterResult.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridView_FilterResult.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridView_FilterResult.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridView_FilterResult.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridView_FilterResult.Location = new System.Drawing.Point(3, 29);
            this.gridView_FilterResult.Name = "gridView_FilterResult";
            this.gridView_FilterResult.Size = new System.Drawing.Size(637, 255);
            this.gridView_FilterResult.TabIndex = 28;
            this.gridView_FilterResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnExportXls
            // 
            this.btnExportXls.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnExportXls.FlatAppearance.BorderSize = 0;
            this.btnExportXls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportXls.ForeColor = System.Drawing.Color.White;
            this.btnExportXls.Location = new System.Drawing.Point(4, 0);
            this.btnExportXls.Name = "btnExportXls";
            this.btnExportXls.Size = new System.Drawing.Size(70, 28);
            this.btnExportXls.TabIndex = 48;
            this.btnExportXls.Text = "导出";
            this.btnExportXls.UseVisualStyleBackColor = false;
            this.btnExportXls.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panelBelow
            // 
            this.panelBelow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBelow.AutoScroll = true;
            this.panelBelow.Controls.Add(this.tabControlResult);
            this.panelBelow.Location = new System.Drawing.Point(0, 304);
            this.panelBelow.Name = "panelBelow";
            this.panelBelow.Size = new System.Drawing.Size(669, 307);
            this.panelBelow.TabIndex = 30;
            // 
            // tabControlResult
            // 
            this.tabControlResult.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControlResult.Controls.Add(this.tabPageGridView);
            this.tabControlResult.Controls.Add(this.tabPageChart);
            this.tabControlResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlResult.Location = new System.Drawing.Point(0, 0);
            this.tabControlResult.Multiline = true;
            this.tabControlResult.Name = "tabControlResult";
            this.tabControlResult.SelectedIndex = 0;
            this.tabControlResult.Size = new System.Drawing.Size(669, 307);
            this.tabControlResult.TabIndex = 49;
            // 
            // tabPageGridView
            // 
            this.tabPageGridView.Controls.Add(this.btnExportXls);
            this.tabPageGridView.Controls.Add(this.gridView_FilterResult);
            this.tabPageGridView.Location = new System.Drawing.Point(22, 4);
            this.tabPageGridView.Name = "tabPageGridView";
            this.tabPageGridView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGridView.Size = new System.Drawing.Size(643, 299);
            this.tabPageGridView.TabIndex = 0;
            this.tabPageGridView.Text = "表格";
            this.tabPageGridView.UseVisualStyleBackColor = true;
            // 
            // tabPageChart
            // 
            this.tabPageChart.Controls.Add(this.ExportChart);
            this.tabPageChart.Controls.Add(this.defectChart);
            this.tabPageChart.Location = new System.Drawing.Point(22, 4);
            this.tabPageChart.Name = "tabPageChart";
            this.tabPageChart.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChart.Size = new System.Drawing.Size(643, 299);
            this.tabPageChart.TabIndex = 1;
            this.tabPageChart.Text = "图表";
            this.tabPageChart.UseVisualStyleBackColor = true;
            // 
            // ExportChart
            // 
            this.ExportChart.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ExportChart.FlatAppearance.BorderSize = 0;
            this.ExportChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportChart.ForeColor = System.Drawing.Color.White;
            this.ExportChart.Location = new System.Drawing.Point(0, 0);
            this.ExportChart.Name = "ExportChart";
            this.ExportChart.Size = new System.Drawing.Size(70, 28);
            this.ExportChart.TabIndex = 50;
            this.ExportChart.Text = "导出";
            this.ExportChart.UseVisualStyleBackColor = false;
            this.ExportChart.Click += new System.EventHandler(this.ExportChart_Click);
            // 
            // defectChart
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.Name = "ChartArea1";
            this.defectChart.ChartAreas.Add(chartArea1);
            this.defectChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legendCellColumn1.BackColor = System.Drawing.Color.Transparent;
            legendCellColumn1.Name = "Column1";
            legendCellColumn1.Text = "#VAL";
            legend1.CellColumns.Add(legendCellColumn1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            legend1.Title = "图例";
            this.defectChart.Legends.Add(legend1);
            this.defectChart.Location = new System.Drawing.Point(3, 3);
            this.defectChart.Name = "defectChart";
            this.defectChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            series1.EmptyPointStyle.IsValueShownAsLabel = true;
            series1.EmptyPointStyle.Label = "255";
            series1.EmptyPointStyle.LabelAngle = 45;
            series1.EmptyPointStyle.LabelBackColor = System.Drawing.Color.Transparent;
            series1.IsValueShownAsLabel = true;
            series1.Label = "#VAL";
            series1.LabelBackColor = System.Drawing.Color.Transparent;
            series1.Legend = "Legend1";
            series1.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.defectChart.Series.Add(series1);
            this.defectChart.Size = new System.Drawing.Size(637, 293);
            this.defectChart.SuppressExceptions = true;
            this.defectChart.TabIndex = 49;
            this.defectChart.Text = "chart1";
            title1.BackColor = System.Drawing.Color.Transparent;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            title1.Name = "Title1";
            title1.Text = "缺陷大小分类统计";
            this.defectChart.Titles.Add(title1);
            // 
            // panelFilterSetting
            // 
            this.panelFilterSetting.AutoScroll = true;
            this.panelFilterSetting.Controls.Add(this.ucDefectFilterPad1);
            this.panelFilterSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterSetting.Location = new System.Drawing.Point(0, 0);
            this.panelFilterSetting.Name = "panelFilterSetting";
            this.panelFilterSetting.Size = new System.Drawing.Size(669, 300);
            this.panelFilterSetting.TabIndex = 49;
            // 
            // ucDefectFilterPad1
            // 
            this.ucDefectFilterPad1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ucDefectFilterPad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefectFilterPad1.Location = new System.Drawing.Point(0, 0);
            this.ucDefectFilterPad1.MinimumSize = new System.Drawing.Size(460, 298);
            this.ucDefectFilterPad1.Name = "ucDefectFilterPad1";
            this.ucDefectFilterPad1.Size = new System.Drawing.Size(669, 298);
            this.ucDefectFilterPad1.TabIndex = 0;
            // 
            // FormFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 610);
            this.Controls.Add(this.panelBelow);
            this.Controls.Add(this.panelFilterSetting);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(685, 636);
            this.Name = "FormFilter";
            this.Text = "过滤";
            ((System.ComponentModel.ISupportInitialize)(this.gridView_FilterResult)).EndInit();
            this.panelBelow.ResumeLayout(false);
            this.tabControlResult.ResumeLayout(false);
            this.tabPageGridView.ResumeLayout(false);
            this.tabPageChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.defectChart)).EndInit();
            this.panelFilterSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
