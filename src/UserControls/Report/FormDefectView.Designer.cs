namespace AT.Workflow.UserControls.Report
{
    partial class FormDefectView
    {
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("zoomout");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("zoomin");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_entity_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("die_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_count");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("field_row_col");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("scan_stripe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("image_path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("in_pic_position");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_position");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("relative_position");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("entity_type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("entity_desc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("entity_val", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_type_str");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_user_type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_status");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_entity_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("die_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_count");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("field_row_col");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("scan_stripe");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("image_path");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("in_pic_position");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_position");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("relative_position");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("entity_type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("entity_desc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("entity_val");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_type_str");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_user_type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("defect_status");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDefectView));
            Infragistics.Win.UltraWinToolbars.OptionSet OptionSet_ViewStyle = new Infragistics.Win.UltraWinToolbars.OptionSet("viewstyle");
            Infragistics.Win.UltraWinToolbars.RibbonTab Tab_Defect = new Infragistics.Win.UltraWinToolbars.RibbonTab("Start");
            Infragistics.Win.UltraWinToolbars.RibbonGroup Group_Defect_Tool = new Infragistics.Win.UltraWinToolbars.RibbonGroup("defect");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_Refreash = new Infragistics.Win.UltraWinToolbars.ButtonTool("refreash");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_ExpandAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("expandAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_SelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("selectAll");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tool_Defect_AutoLocation = new Infragistics.Win.UltraWinToolbars.StateButtonTool("autolocation", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_Defect_Locate = new Infragistics.Win.UltraWinToolbars.ButtonTool("defect_locate");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_DefectReview_OpenCamera = new Infragistics.Win.UltraWinToolbars.ButtonTool("opencamera");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool tool_FilterDefect = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("popupfilter");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool tool_Defect_GenReport = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("generate_report");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_DefectReview_ExportExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_Defect_ViewReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenPDF_RPT");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_DefectReview_ExportDefectMap = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportMap");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tool_ViewStyle_DieLevel = new Infragistics.Win.UltraWinToolbars.StateButtonTool("vStyle_Die", "viewstyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tool_ViewStyle_ItemLevel = new Infragistics.Win.UltraWinToolbars.StateButtonTool("vStyle_Item", "viewstyle");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tool_ViewStyle_Level = new Infragistics.Win.UltraWinToolbars.StateButtonTool("vStyle_Level", "viewstyle");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("refreash");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("expandAll");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("popupfilter");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("selectAll");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("autolocation", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("defect_locate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("opencamera");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("generate_report");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("列表样式");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("vStyle_Die", "viewstyle");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("vStyle_Item", "viewstyle");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("vStyle_Level", "viewstyle");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenPDF_RPT");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportMap");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMarkNG = new Infragistics.Win.Misc.UltraButton();
            this.btnMarkOK = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveMap = new Infragistics.Win.Misc.UltraButton();
            this.btnFilter = new Infragistics.Win.Misc.UltraButton();
            this.lblSelectedDies = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_Defects = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.lbl_TaskStartTime = new System.Windows.Forms.TextBox();
            this.lbl_InspectedTime = new System.Windows.Forms.TextBox();
            this.lbl_task_recipename = new System.Windows.Forms.TextBox();
            this.lbl_TotalDies = new System.Windows.Forms.TextBox();
            this.lbl_ScannedDies = new System.Windows.Forms.TextBox();
            this.lb_lot_yield = new System.Windows.Forms.TextBox();
            this.lbl_GoodDice = new System.Windows.Forms.TextBox();
            this.lbl_BadDice = new System.Windows.Forms.TextBox();
            this.lbl_yield = new System.Windows.Forms.TextBox();
            this.lbl_operator = new System.Windows.Forms.TextBox();
            this.lbl_TaskState = new System.Windows.Forms.TextBox();
            this.txtWaferID = new System.Windows.Forms.TextBox();
            this.txtLotID = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.backgroundColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraComboEditorZoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ckPhysicalName = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.picNGDie = new System.Windows.Forms.PictureBox();
            this.picOKDie = new System.Windows.Forms.PictureBox();
            this.picTobeInspect = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.picNoneInspect = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ultraGridDefect = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.grp_filter_info = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.lbl_QryResult_ItemCnt = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbl_QryResult_DieCnt = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.splitContainer_rightBottom = new System.Windows.Forms.SplitContainer();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.toolStripCamera = new System.Windows.Forms.ToolStrip();
            this.toolStripSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSelect = new System.Windows.Forms.ToolStripButton();
            this.toolstrip_line = new System.Windows.Forms.ToolStripButton();
            this.toolStripHLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripVline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripActualSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripFitSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripMoveStage = new System.Windows.Forms.ToolStripButton();
            this.ultraPanelGenRpt = new Infragistics.Win.Misc.UltraPanel();
            this.GenPicWithMark = new Infragistics.Win.Misc.UltraButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowlayout1 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.txtContainUserTypes = new System.Windows.Forms.TextBox();
            this.ultraGen = new Infragistics.Win.Misc.UltraButton();
            this.chkGenImage = new System.Windows.Forms.CheckBox();
            this.control_defect_image = new ScalablePictureBox.ScalablePictureBox();
            this.ConttextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item_locate_in_explorer = new System.Windows.Forms.ToolStripMenuItem();
            this.item_save_pic = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_filter = new Infragistics.Win.Misc.UltraPanel();
            this.chkHideIgnored = new System.Windows.Forms.CheckBox();
            this.cbxConfirmType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btn_Query = new Infragistics.Win.Misc.UltraButton();
            this.chk_filter_item = new System.Windows.Forms.CheckBox();
            this.chk_Die_filter = new System.Windows.Forms.CheckBox();
            this.txtDefectPixel_Item_Max = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDefectPixel_Die_Max = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDefectPixel_Item_Min = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDefectPixel_Die_Min = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkUserType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtDefectCnt_Die_Max = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkDefectType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtDefectCnt_Die_Min = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cbxDieID = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExportMap = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveAs = new Infragistics.Win.Misc.UltraButton();
            this.btnOpenInExplorer = new Infragistics.Win.Misc.UltraButton();
            this.btnLocate2Map = new Infragistics.Win.Misc.UltraButton();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cbxNextBy = new System.Windows.Forms.ComboBox();
            this.ultraBar_enh_percent = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.btnNextPic = new Infragistics.Win.Misc.UltraButton();
            this.btnLastPic = new Infragistics.Win.Misc.UltraButton();
            this.chkEhnImage = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._FormDefectView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormDefectView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormDefectView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormDefectView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ucConfirmPanel = new Storm.Defect.Pad.DefectConfirmPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();  

            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNGDie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOKDie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTobeInspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoneInspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDefect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.grp_filter_info)).BeginInit();
            this.grp_filter_info.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_rightBottom)).BeginInit();
            this.splitContainer_rightBottom.Panel1.SuspendLayout();
            this.splitContainer_rightBottom.Panel2.SuspendLayout();
            this.splitContainer_rightBottom.SuspendLayout();
            this.toolStripCamera.SuspendLayout();
            this.ultraPanelGenRpt.ClientArea.SuspendLayout();
            this.ultraPanelGenRpt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowlayout1.SuspendLayout();
            this.ConttextMenu.SuspendLayout();
            this.panel_filter.ClientArea.SuspendLayout();
            this.panel_filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxConfirmType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Item_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Die_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Item_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Die_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectCnt_Die_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectCnt_Die_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDieID)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraBar_enh_percent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 143);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1447, 635);
            this.splitContainer1.SplitterDistance = 652;
            this.splitContainer1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btnMarkNG);
            this.panel1.Controls.Add(this.btnMarkOK);
            this.panel1.Controls.Add(this.btnSaveMap);
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Controls.Add(this.lblSelectedDies);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.backgroundColor);
            this.panel1.Controls.Add(this.ultraComboEditorZoom);
            this.panel1.Controls.Add(this.ckPhysicalName);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.picNGDie);
            this.panel1.Controls.Add(this.picOKDie);
            this.panel1.Controls.Add(this.picTobeInspect);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.picNoneInspect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 635);
            this.panel1.TabIndex = 10;
            // 
            // btnMarkNG
            // 
            this.btnMarkNG.AcceptsFocus = false;
            this.btnMarkNG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Red;
            this.btnMarkNG.Appearance = appearance1;
            this.btnMarkNG.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnMarkNG.Location = new System.Drawing.Point(454, 46);
            this.btnMarkNG.Name = "btnMarkNG";
            this.btnMarkNG.ShowFocusRect = false;
            this.btnMarkNG.Size = new System.Drawing.Size(40, 25);
            this.btnMarkNG.TabIndex = 105;
            this.btnMarkNG.Tag = "NG";
            this.btnMarkNG.Text = "NG";
            this.btnMarkNG.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMarkNG.Visible = false;
            this.btnMarkNG.Click += new System.EventHandler(this.OnMarkClick);
            // 
            // btnMarkOK
            // 
            this.btnMarkOK.AcceptsFocus = false;
            this.btnMarkOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.ForestGreen;
            this.btnMarkOK.Appearance = appearance2;
            this.btnMarkOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnMarkOK.Location = new System.Drawing.Point(410, 46);
            this.btnMarkOK.Name = "btnMarkOK";
            this.btnMarkOK.ShowFocusRect = false;
            this.btnMarkOK.Size = new System.Drawing.Size(40, 25);
            this.btnMarkOK.TabIndex = 104;
            this.btnMarkOK.Tag = "OK";
            this.btnMarkOK.Text = "OK";
            this.btnMarkOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMarkOK.Visible = false;
            this.btnMarkOK.Click += new System.EventHandler(this.OnMarkClick);
            // 
            // btnSaveMap
            // 
            this.btnSaveMap.AcceptsFocus = false;
            this.btnSaveMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnSaveMap.Appearance = appearance3;
            this.btnSaveMap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnSaveMap.Location = new System.Drawing.Point(505, 46);
            this.btnSaveMap.Name = "btnSaveMap";
            this.btnSaveMap.ShowFocusRect = false;
            this.btnSaveMap.Size = new System.Drawing.Size(67, 25);
            this.btnSaveMap.TabIndex = 103;
            this.btnSaveMap.Tag = "normal";
            this.btnSaveMap.Text = "保存MAP";
            this.btnSaveMap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSaveMap.Click += new System.EventHandler(this.btnSaveMap_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.AcceptsFocus = false;
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnFilter.Appearance = appearance5;
            this.btnFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnFilter.Location = new System.Drawing.Point(578, 46);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.ShowFocusRect = false;
            this.btnFilter.Size = new System.Drawing.Size(67, 25);
            this.btnFilter.TabIndex = 101;
            this.btnFilter.Tag = "normal";
            this.btnFilter.Text = "过滤";
            this.btnFilter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // lblSelectedDies
            // 
            this.lblSelectedDies.AutoSize = true;
            this.lblSelectedDies.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectedDies.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSelectedDies.Location = new System.Drawing.Point(73, 46);
            this.lblSelectedDies.Name = "lblSelectedDies";
            this.lblSelectedDies.Size = new System.Drawing.Size(0, 12);
            this.lblSelectedDies.TabIndex = 92;
            this.lblSelectedDies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label30.Location = new System.Drawing.Point(8, 46);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(59, 12);
            this.label30.TabIndex = 93;
            this.label30.Text = "选中DIE:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ultraGroupBox2
            // 
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            this.ultraGroupBox2.Appearance = appearance6;
            this.ultraGroupBox2.Controls.Add(this.lbl_Defects);
            this.ultraGroupBox2.Controls.Add(this.label35);
            this.ultraGroupBox2.Controls.Add(this.lbl_TaskStartTime);
            this.ultraGroupBox2.Controls.Add(this.lbl_InspectedTime);
            this.ultraGroupBox2.Controls.Add(this.lbl_task_recipename);
            this.ultraGroupBox2.Controls.Add(this.lbl_TotalDies);
            this.ultraGroupBox2.Controls.Add(this.lbl_ScannedDies);
            this.ultraGroupBox2.Controls.Add(this.lb_lot_yield);
            this.ultraGroupBox2.Controls.Add(this.lbl_GoodDice);
            this.ultraGroupBox2.Controls.Add(this.lbl_BadDice);
            this.ultraGroupBox2.Controls.Add(this.lbl_yield);
            this.ultraGroupBox2.Controls.Add(this.lbl_operator);
            this.ultraGroupBox2.Controls.Add(this.lbl_TaskState);
            this.ultraGroupBox2.Controls.Add(this.txtWaferID);
            this.ultraGroupBox2.Controls.Add(this.txtLotID);
            this.ultraGroupBox2.Controls.Add(this.label25);
            this.ultraGroupBox2.Controls.Add(this.label20);
            this.ultraGroupBox2.Controls.Add(this.label8);
            this.ultraGroupBox2.Controls.Add(this.label21);
            this.ultraGroupBox2.Controls.Add(this.label10);
            this.ultraGroupBox2.Controls.Add(this.label19);
            this.ultraGroupBox2.Controls.Add(this.label18);
            this.ultraGroupBox2.Controls.Add(this.label36);
            this.ultraGroupBox2.Controls.Add(this.label7);
            this.ultraGroupBox2.Controls.Add(this.label17);
            this.ultraGroupBox2.Controls.Add(this.label2);
            this.ultraGroupBox2.Controls.Add(this.label9);
            this.ultraGroupBox2.Controls.Add(this.label4);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            appearance7.BackColor = System.Drawing.Color.Silver;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox2.HeaderAppearance = appearance7;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 425);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(652, 210);

            this.ultraGroupBox2.TabIndex = 9;
            // 
            // lbl_Defects
            // 
            this.lbl_Defects.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_Defects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_Defects.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Defects.ForeColor = System.Drawing.Color.Red;
            this.lbl_Defects.Location = new System.Drawing.Point(527, 112);
            this.lbl_Defects.Name = "lbl_Defects";
            this.lbl_Defects.ReadOnly = true;
            this.lbl_Defects.Size = new System.Drawing.Size(118, 14);
            this.lbl_Defects.TabIndex = 23;
            this.lbl_Defects.Text = "-";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(450, 112);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(41, 12);
            this.label35.TabIndex = 22;
            this.label35.Text = "缺陷数";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_TaskStartTime
            // 
            this.lbl_TaskStartTime.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_TaskStartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_TaskStartTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TaskStartTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_TaskStartTime.Location = new System.Drawing.Point(282, 46);
            this.lbl_TaskStartTime.Name = "lbl_TaskStartTime";
            this.lbl_TaskStartTime.ReadOnly = true;
            this.lbl_TaskStartTime.Size = new System.Drawing.Size(155, 14);
            this.lbl_TaskStartTime.TabIndex = 21;
            this.lbl_TaskStartTime.Text = "-";
            // 
            // lbl_InspectedTime
            // 
            this.lbl_InspectedTime.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_InspectedTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_InspectedTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InspectedTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_InspectedTime.Location = new System.Drawing.Point(527, 46);
            this.lbl_InspectedTime.Name = "lbl_InspectedTime";
            this.lbl_InspectedTime.ReadOnly = true;
            this.lbl_InspectedTime.Size = new System.Drawing.Size(119, 14);
            this.lbl_InspectedTime.TabIndex = 21;
            this.lbl_InspectedTime.Text = "-";
            // 
            // lbl_task_recipename
            // 
            this.lbl_task_recipename.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_task_recipename.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_task_recipename.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_task_recipename.ForeColor = System.Drawing.Color.Green;
            this.lbl_task_recipename.Location = new System.Drawing.Point(76, 74);
            this.lbl_task_recipename.Name = "lbl_task_recipename";
            this.lbl_task_recipename.ReadOnly = true;
            this.lbl_task_recipename.Size = new System.Drawing.Size(361, 14);
            this.lbl_task_recipename.TabIndex = 21;
            this.lbl_task_recipename.Text = "-";
            // 
            // lbl_TotalDies
            // 
            this.lbl_TotalDies.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_TotalDies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_TotalDies.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TotalDies.ForeColor = System.Drawing.Color.Green;
            this.lbl_TotalDies.Location = new System.Drawing.Point(76, 110);
            this.lbl_TotalDies.Name = "lbl_TotalDies";
            this.lbl_TotalDies.ReadOnly = true;
            this.lbl_TotalDies.Size = new System.Drawing.Size(133, 14);
            this.lbl_TotalDies.TabIndex = 21;
            this.lbl_TotalDies.Text = "-";
            // 
            // lbl_ScannedDies
            // 
            this.lbl_ScannedDies.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_ScannedDies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_ScannedDies.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ScannedDies.ForeColor = System.Drawing.Color.Green;
            this.lbl_ScannedDies.Location = new System.Drawing.Point(282, 112);
            this.lbl_ScannedDies.Name = "lbl_ScannedDies";
            this.lbl_ScannedDies.ReadOnly = true;
            this.lbl_ScannedDies.Size = new System.Drawing.Size(100, 14);
            this.lbl_ScannedDies.TabIndex = 21;
            this.lbl_ScannedDies.Text = "-";
            // 
            // lb_lot_yield
            // 
            this.lb_lot_yield.BackColor = System.Drawing.SystemColors.Control;
            this.lb_lot_yield.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_lot_yield.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_lot_yield.ForeColor = System.Drawing.Color.Green;
            this.lb_lot_yield.Location = new System.Drawing.Point(75, 166);
            this.lb_lot_yield.Name = "lb_lot_yield";
            this.lb_lot_yield.ReadOnly = true;
            this.lb_lot_yield.Size = new System.Drawing.Size(200, 14);
            this.lb_lot_yield.TabIndex = 21;
            this.lb_lot_yield.Text = "-";
            // 
            // lbl_GoodDice
            // 
            this.lbl_GoodDice.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_GoodDice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_GoodDice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_GoodDice.ForeColor = System.Drawing.Color.Green;
            this.lbl_GoodDice.Location = new System.Drawing.Point(75, 137);
            this.lbl_GoodDice.Name = "lbl_GoodDice";
            this.lbl_GoodDice.ReadOnly = true;
            this.lbl_GoodDice.Size = new System.Drawing.Size(134, 14);
            this.lbl_GoodDice.TabIndex = 21;
            this.lbl_GoodDice.Text = "-";
            // 
            // lbl_BadDice
            // 
            this.lbl_BadDice.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_BadDice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_BadDice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BadDice.ForeColor = System.Drawing.Color.Red;
            this.lbl_BadDice.Location = new System.Drawing.Point(282, 136);
            this.lbl_BadDice.Name = "lbl_BadDice";
            this.lbl_BadDice.ReadOnly = true;
            this.lbl_BadDice.Size = new System.Drawing.Size(100, 14);
            this.lbl_BadDice.TabIndex = 21;
            this.lbl_BadDice.Text = "-";
            // 
            // lbl_yield
            // 
            this.lbl_yield.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_yield.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_yield.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_yield.ForeColor = System.Drawing.Color.Red;
            this.lbl_yield.Location = new System.Drawing.Point(528, 136);
            this.lbl_yield.Name = "lbl_yield";
            this.lbl_yield.ReadOnly = true;
            this.lbl_yield.Size = new System.Drawing.Size(118, 14);
            this.lbl_yield.TabIndex = 21;
            this.lbl_yield.Text = "-";
            // 
            // lbl_operator
            // 
            this.lbl_operator.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_operator.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_operator.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_operator.ForeColor = System.Drawing.Color.Green;
            this.lbl_operator.Location = new System.Drawing.Point(527, 20);
            this.lbl_operator.Name = "lbl_operator";
            this.lbl_operator.ReadOnly = true;
            this.lbl_operator.Size = new System.Drawing.Size(119, 14);
            this.lbl_operator.TabIndex = 21;
            this.lbl_operator.Text = "-";
            // 
            // lbl_TaskState
            // 
            this.lbl_TaskState.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_TaskState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_TaskState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TaskState.ForeColor = System.Drawing.Color.Green;
            this.lbl_TaskState.Location = new System.Drawing.Point(76, 46);
            this.lbl_TaskState.Name = "lbl_TaskState";
            this.lbl_TaskState.ReadOnly = true;
            this.lbl_TaskState.Size = new System.Drawing.Size(133, 14);
            this.lbl_TaskState.TabIndex = 21;
            this.lbl_TaskState.Text = "-";
            // 
            // txtWaferID
            // 
            this.txtWaferID.BackColor = System.Drawing.SystemColors.Control;
            this.txtWaferID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWaferID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWaferID.ForeColor = System.Drawing.Color.Green;
            this.txtWaferID.Location = new System.Drawing.Point(282, 20);
            this.txtWaferID.Name = "txtWaferID";
            this.txtWaferID.ReadOnly = true;
            this.txtWaferID.Size = new System.Drawing.Size(155, 14);
            this.txtWaferID.TabIndex = 21;
            this.txtWaferID.Text = "-";
            // 
            // txtLotID
            // 
            this.txtLotID.BackColor = System.Drawing.SystemColors.Control;
            this.txtLotID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLotID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLotID.ForeColor = System.Drawing.Color.Green;
            this.txtLotID.Location = new System.Drawing.Point(76, 20);
            this.txtLotID.Name = "txtLotID";
            this.txtLotID.ReadOnly = true;
            this.txtLotID.Size = new System.Drawing.Size(133, 14);
            this.txtLotID.TabIndex = 21;
            this.txtLotID.Text = "-";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(223, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "Wafer ID";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 12);
            this.label20.TabIndex = 18;
            this.label20.Text = "LOT ID";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(220, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "扫描 Dice";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(450, 136);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 8;
            this.label21.Text = "良品率(%)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(220, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "缺陷 Dice";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 16;
            this.label19.Text = "Recipe";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(458, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 14;
            this.label18.Text = "操作员";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 165);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 12);
            this.label36.TabIndex = 10;
            this.label36.Text = "LOT良率(%)";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "合格 Dice";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(223, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 12;
            this.label17.Text = "开始时间";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "任务状态";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(458, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "检测耗时";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "总 Dice";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(86, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 16;
            this.label16.Text = "缩放";
            // 
            // backgroundColor
            // 
            this.backgroundColor.AutoSize = false;
            this.backgroundColor.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.backgroundColor.Color = System.Drawing.Color.Transparent;
            this.backgroundColor.Location = new System.Drawing.Point(209, 9);
            this.backgroundColor.Name = "backgroundColor";
            this.backgroundColor.Size = new System.Drawing.Size(102, 24);
            this.backgroundColor.TabIndex = 14;
            this.backgroundColor.Text = "Transparent";
            this.backgroundColor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.backgroundColor.ColorChanged += new System.EventHandler(this.backgroundColor_ColorChanged);
            // 
            // ultraComboEditorZoom
            // 
            this.ultraComboEditorZoom.AutoSize = false;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            editorButton1.Key = "zoomout";
            editorButton1.Text = "-";
            this.ultraComboEditorZoom.ButtonsLeft.Add(editorButton1);
            editorButton2.Key = "zoomin";
            editorButton2.Text = "+";
            this.ultraComboEditorZoom.ButtonsRight.Add(editorButton2);
            this.ultraComboEditorZoom.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            valueListItem1.DataValue = "50%";
            valueListItem1.DisplayText = "50%";
            valueListItem2.DataValue = "75%";
            valueListItem2.DisplayText = "75%";
            valueListItem3.DataValue = "100%";
            valueListItem3.DisplayText = "100%";
            valueListItem4.DataValue = "120%";
            valueListItem4.DisplayText = "120%";
            valueListItem5.DataValue = "140%";
            valueListItem5.DisplayText = "140%";
            valueListItem6.DataValue = "160%";
            valueListItem6.DisplayText = "160%";
            valueListItem7.DataValue = "180%";
            valueListItem7.DisplayText = "180%";
            valueListItem8.DataValue = "200%";
            valueListItem8.DisplayText = "200%";
            valueListItem9.DataValue = "250%";
            valueListItem9.DisplayText = "250%";
            valueListItem10.DataValue = "300%";
            valueListItem10.DisplayText = "300%";
            valueListItem11.DataValue = "350%";
            valueListItem11.DisplayText = "350%";
            valueListItem12.DataValue = "400%";
            valueListItem12.DisplayText = "400%";
            valueListItem13.DataValue = "450%";
            valueListItem13.DisplayText = "450%";
            valueListItem14.DataValue = "500%";
            valueListItem14.DisplayText = "500%";
            this.ultraComboEditorZoom.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this.ultraComboEditorZoom.Location = new System.Drawing.Point(121, 9);
            this.ultraComboEditorZoom.Name = "ultraComboEditorZoom";
            this.ultraComboEditorZoom.Size = new System.Drawing.Size(82, 24);
            this.ultraComboEditorZoom.TabIndex = 13;
            this.ultraComboEditorZoom.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorZoom_EditorButtonClick);
            this.ultraComboEditorZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorZoom_KeyDown);
            // 
            // ckPhysicalName
            // 
            this.ckPhysicalName.AutoSize = true;
            this.ckPhysicalName.ForeColor = System.Drawing.Color.Black;
            this.ckPhysicalName.Location = new System.Drawing.Point(8, 17);
            this.ckPhysicalName.Name = "ckPhysicalName";
            this.ckPhysicalName.Size = new System.Drawing.Size(72, 16);
            this.ckPhysicalName.TabIndex = 12;
            this.ckPhysicalName.Tag = "PhysicalName";
            this.ckPhysicalName.Text = "显示编号";
            this.ckPhysicalName.UseVisualStyleBackColor = true;
            this.ckPhysicalName.Click += new System.EventHandler(this.OnCheckChanged);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(553, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "合格";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(477, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "不检测";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(618, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 5;
            this.label14.Text = "缺陷";
            // 
            // picNGDie
            // 
            this.picNGDie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNGDie.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNGDie.Location = new System.Drawing.Point(592, 13);
            this.picNGDie.Name = "picNGDie";
            this.picNGDie.Size = new System.Drawing.Size(20, 20);
            this.picNGDie.TabIndex = 3;
            this.picNGDie.TabStop = false;
            // 
            // picOKDie
            // 
            this.picOKDie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOKDie.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOKDie.Location = new System.Drawing.Point(528, 13);
            this.picOKDie.Name = "picOKDie";
            this.picOKDie.Size = new System.Drawing.Size(20, 20);
            this.picOKDie.TabIndex = 2;
            this.picOKDie.TabStop = false;
            // 
            // picTobeInspect
            // 
            this.picTobeInspect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picTobeInspect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTobeInspect.Location = new System.Drawing.Point(376, 13);
            this.picTobeInspect.Name = "picTobeInspect";
            this.picTobeInspect.Size = new System.Drawing.Size(20, 20);
            this.picTobeInspect.TabIndex = 0;
            this.picTobeInspect.TabStop = false;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(401, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "待检测";
            // 
            // picNoneInspect
            // 
            this.picNoneInspect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNoneInspect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNoneInspect.Location = new System.Drawing.Point(452, 13);
            this.picNoneInspect.Name = "picNoneInspect";
            this.picNoneInspect.Size = new System.Drawing.Size(20, 20);
            this.picNoneInspect.TabIndex = 1;
            this.picNoneInspect.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ultraGridDefect);
            this.splitContainer2.Panel1.Controls.Add(this.grp_filter_info);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer_rightBottom);
            this.splitContainer2.Panel2.Controls.Add(this.ucConfirmPanel);
            this.splitContainer2.Size = new System.Drawing.Size(791, 635);
            this.splitContainer2.SplitterDistance = 234;
            this.splitContainer2.TabIndex = 15;
            // 
            // ultraGridDefect
            // 
            this.ultraGridDefect.DataMember = "Band 0";
            this.ultraGridDefect.DataSource = this.ultraDataSource1;
            appearance9.BackColor = System.Drawing.Color.White;
            this.ultraGridDefect.DisplayLayout.Appearance = appearance9;
            this.ultraGridDefect.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            ultraGridColumn1.Header.Caption = "缺陷指标ID";
            ultraGridColumn1.Header.VisiblePosition = 16;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn1.Width = 116;
            ultraGridColumn2.Header.Caption = "DIE编号";
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
            ultraGridColumn2.Width = 71;
            ultraGridColumn3.Header.Caption = "缺陷数";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn3.Width = 67;
            ultraGridColumn4.Header.Caption = "缺陷ID";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn4.Width = 85;
            ultraGridColumn5.Header.Caption = "DIE内行列号";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn5.Width = 44;
            ultraGridColumn6.Header.Caption = "扫描条带";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn6.Width = 44;
            ultraGridColumn7.Header.Caption = "缺陷图路径";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn7.Width = 44;
            ultraGridColumn8.Header.Caption = "缺陷位置";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn8.Width = 61;
            ultraGridColumn9.Header.Caption = "缺陷绝对坐标";
            ultraGridColumn9.Header.VisiblePosition = 15;
            ultraGridColumn9.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn9.Width = 97;
            ultraGridColumn10.Header.Caption = "缺陷相对坐标";
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn10.Width = 51;
            ultraGridColumn11.Header.Caption = "项类型";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 77;
            ultraGridColumn12.Header.Caption = "项";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Width = 104;
            ultraGridColumn13.Header.Caption = "值";
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Width = 122;
            ultraGridColumn14.Header.Caption = "缺陷类型INT";
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            ultraGridColumn14.Width = 44;
            ultraGridColumn15.Header.Caption = "缺陷类型";
            ultraGridColumn15.Header.VisiblePosition = 8;
            ultraGridColumn15.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
            ultraGridColumn15.Width = 93;
            ultraGridColumn16.Header.Caption = "用户分类";
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.Width = 97;
            ultraGridColumn17.Header.Caption = "状态";
            ultraGridColumn17.Header.VisiblePosition = 14;
            ultraGridColumn17.Width = 90;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            this.ultraGridDefect.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridDefect.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridDefect.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDefect.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridDefect.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDefect.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridDefect.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.ultraGridDefect.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ultraGridDefect.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridDefect.DisplayLayout.Override.RowSelectorWidth = 30;
            this.ultraGridDefect.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridDefect.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGridDefect.DisplayLayout.UseFixedHeaders = true;
            this.ultraGridDefect.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridDefect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridDefect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ultraGridDefect.Location = new System.Drawing.Point(0, 58);
            this.ultraGridDefect.Name = "ultraGridDefect";
            this.ultraGridDefect.Size = new System.Drawing.Size(791, 176);
            this.ultraGridDefect.TabIndex = 0;
            this.ultraGridDefect.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridDefect.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDefect.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridDefectImage_InitializeLayout);
            this.ultraGridDefect.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridDefect_AfterSelectChange);
            this.ultraGridDefect.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridDefect_DoubleClickRow);
            this.ultraGridDefect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridDefect_KeyDown);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn30.DataType = typeof(double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34});
            // 
            // grp_filter_info
            // 
            this.grp_filter_info.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.grp_filter_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_filter_info.ExpandedSize = new System.Drawing.Size(791, 58);
            this.grp_filter_info.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            appearance21.FontData.BoldAsString = "True";
            appearance21.ForeColor = System.Drawing.Color.Green;
            this.grp_filter_info.HeaderAppearance = appearance21;
            this.grp_filter_info.Location = new System.Drawing.Point(0, 0);
            this.grp_filter_info.Name = "grp_filter_info";
            this.grp_filter_info.Size = new System.Drawing.Size(791, 58);
            this.grp_filter_info.TabIndex = 1;
            this.grp_filter_info.Text = "查询结果";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lbl_QryResult_ItemCnt);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label29);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lbl_QryResult_DieCnt);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label28);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 18);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(785, 37);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // lbl_QryResult_ItemCnt
            // 
            this.lbl_QryResult_ItemCnt.AutoSize = true;
            this.lbl_QryResult_ItemCnt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_QryResult_ItemCnt.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_QryResult_ItemCnt.Location = new System.Drawing.Point(203, 7);
            this.lbl_QryResult_ItemCnt.Name = "lbl_QryResult_ItemCnt";
            this.lbl_QryResult_ItemCnt.Size = new System.Drawing.Size(0, 14);
            this.lbl_QryResult_ItemCnt.TabIndex = 22;
            this.lbl_QryResult_ItemCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(160, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 21;
            this.label29.Text = "缺陷数";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_QryResult_DieCnt
            // 
            this.lbl_QryResult_DieCnt.AutoSize = true;
            this.lbl_QryResult_DieCnt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_QryResult_DieCnt.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_QryResult_DieCnt.Location = new System.Drawing.Point(72, 7);
            this.lbl_QryResult_DieCnt.Name = "lbl_QryResult_DieCnt";
            this.lbl_QryResult_DieCnt.Size = new System.Drawing.Size(0, 14);
            this.lbl_QryResult_DieCnt.TabIndex = 22;
            this.lbl_QryResult_DieCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 21;
            this.label28.Text = "缺陷DIE数";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer_rightBottom
            // 
            this.splitContainer_rightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_rightBottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_rightBottom.Name = "splitContainer_rightBottom";
            // 
            // splitContainer_rightBottom.Panel1
            // 
            this.splitContainer_rightBottom.Panel1.Controls.Add(this.panelCamera);
            this.splitContainer_rightBottom.Panel1.Controls.Add(this.toolStripCamera);
            this.splitContainer_rightBottom.Panel1Collapsed = true;
            // 
            // splitContainer_rightBottom.Panel2
            // 
            this.splitContainer_rightBottom.Panel2.Controls.Add(this.ultraPanelGenRpt);
            this.splitContainer_rightBottom.Panel2.Controls.Add(this.control_defect_image);
            this.splitContainer_rightBottom.Panel2.Controls.Add(this.panel_filter);
            this.splitContainer_rightBottom.Panel2.Controls.Add(this.panel2);
            this.splitContainer_rightBottom.Size = new System.Drawing.Size(555, 397);
            this.splitContainer_rightBottom.SplitterDistance = 262;
            this.splitContainer_rightBottom.TabIndex = 4;
            // 
            // panelCamera
            // 
            this.panelCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCamera.Location = new System.Drawing.Point(0, 25);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(262, 75);
            this.panelCamera.TabIndex = 29;
            // 
            // toolStripCamera
            // 
            this.toolStripCamera.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSave,
            this.toolStripSelect,
            this.toolstrip_line,
            this.toolStripHLine,
            this.toolStripVline,
            this.toolStripSeparator1,
            this.toolStripActualSize,
            this.toolStripFitSize,
            this.toolStripRemove,
            this.toolStripRemoveAll,
            this.toolStripMoveStage});
            this.toolStripCamera.Location = new System.Drawing.Point(0, 0);
            this.toolStripCamera.Name = "toolStripCamera";
            this.toolStripCamera.Size = new System.Drawing.Size(262, 25);
            this.toolStripCamera.TabIndex = 28;
            this.toolStripCamera.Text = "toolStrip1";
            // 
            // toolStripSave
            // 
            this.toolStripSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSave.Image = global::AT.Workflow.Properties.Resources.Save_32x32;
            this.toolStripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripSave.Tag = "save";
            this.toolStripSave.Text = "保存";
            this.toolStripSave.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripSelect
            // 
            this.toolStripSelect.CheckOnClick = true;
            this.toolStripSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSelect.Image = global::AT.Workflow.Properties.Resources.Pointer_16x16;
            this.toolStripSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSelect.Name = "toolStripSelect";
            this.toolStripSelect.Size = new System.Drawing.Size(23, 22);
            this.toolStripSelect.Tag = "select";
            this.toolStripSelect.Text = "选择";
            this.toolStripSelect.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolstrip_line
            // 
            this.toolstrip_line.CheckOnClick = true;
            this.toolstrip_line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstrip_line.Image = global::AT.Workflow.Properties.Resources.Icons_16x16_NoneLine;
            this.toolstrip_line.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_line.Name = "toolstrip_line";
            this.toolstrip_line.Size = new System.Drawing.Size(23, 22);
            this.toolstrip_line.Tag = "line";
            this.toolstrip_line.Text = "线条";
            this.toolstrip_line.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripHLine
            // 
            this.toolStripHLine.CheckOnClick = true;
            this.toolStripHLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripHLine.Image = global::AT.Workflow.Properties.Resources.Icons_16x16_HorizonLine;
            this.toolStripHLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHLine.Name = "toolStripHLine";
            this.toolStripHLine.Size = new System.Drawing.Size(23, 22);
            this.toolStripHLine.Tag = "hline";
            this.toolStripHLine.Text = "水平线";
            this.toolStripHLine.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripVline
            // 
            this.toolStripVline.CheckOnClick = true;
            this.toolStripVline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripVline.Image = global::AT.Workflow.Properties.Resources.Icons_16x16_VerticalLine;
            this.toolStripVline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripVline.Name = "toolStripVline";
            this.toolStripVline.Size = new System.Drawing.Size(23, 22);
            this.toolStripVline.Tag = "vline";
            this.toolStripVline.Text = "垂直线";
            this.toolStripVline.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripActualSize
            // 
            this.toolStripActualSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripActualSize.Image = global::AT.Workflow.Properties.Resources.Zoom100_16x16;
            this.toolStripActualSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripActualSize.Name = "toolStripActualSize";
            this.toolStripActualSize.Size = new System.Drawing.Size(23, 22);
            this.toolStripActualSize.Tag = "actualsize";
            this.toolStripActualSize.Text = "实际大小";
            this.toolStripActualSize.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripFitSize
            // 
            this.toolStripFitSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripFitSize.Image = global::AT.Workflow.Properties.Resources.Zoom2_16x16;
            this.toolStripFitSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripFitSize.Name = "toolStripFitSize";
            this.toolStripFitSize.Size = new System.Drawing.Size(23, 22);
            this.toolStripFitSize.Tag = "fitsize";
            this.toolStripFitSize.Text = "适应窗口";
            this.toolStripFitSize.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripRemove
            // 
            this.toolStripRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRemove.Image = global::AT.Workflow.Properties.Resources.Delete_16x16;
            this.toolStripRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRemove.Name = "toolStripRemove";
            this.toolStripRemove.Size = new System.Drawing.Size(23, 22);
            this.toolStripRemove.Tag = "remove";
            this.toolStripRemove.Text = "删除";
            this.toolStripRemove.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripRemoveAll
            // 
            this.toolStripRemoveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRemoveAll.Image = global::AT.Workflow.Properties.Resources.Delete_16x16＿All;
            this.toolStripRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRemoveAll.Name = "toolStripRemoveAll";
            this.toolStripRemoveAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripRemoveAll.Tag = "removeall";
            this.toolStripRemoveAll.Text = "删除所有";
            this.toolStripRemoveAll.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // toolStripMoveStage
            // 
            this.toolStripMoveStage.CheckOnClick = true;
            this.toolStripMoveStage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMoveStage.Image = global::AT.Workflow.Properties.Resources.MoveStage16;
            this.toolStripMoveStage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMoveStage.Name = "toolStripMoveStage";
            this.toolStripMoveStage.Size = new System.Drawing.Size(23, 22);
            this.toolStripMoveStage.Tag = "stagemove";
            this.toolStripMoveStage.Text = "移动平台";
            this.toolStripMoveStage.Click += new System.EventHandler(this.OnCameraToolClick);
            // 
            // ultraPanelGenRpt
            // 
            // 
            // ultraPanelGenRpt.ClientArea
            // 
            this.ultraPanelGenRpt.ClientArea.Controls.Add(this.GenPicWithMark);
            this.ultraPanelGenRpt.ClientArea.Controls.Add(this.groupBox2);
            this.ultraPanelGenRpt.ClientArea.Controls.Add(this.ultraGen);
            this.ultraPanelGenRpt.ClientArea.Controls.Add(this.chkGenImage);
            this.ultraPanelGenRpt.Location = new System.Drawing.Point(8, 88);
            this.ultraPanelGenRpt.Name = "ultraPanelGenRpt";
            this.ultraPanelGenRpt.Size = new System.Drawing.Size(705, 201);
            this.ultraPanelGenRpt.TabIndex = 27;
            this.ultraPanelGenRpt.Visible = false;
            // 
            // GenPicWithMark
            // 
            this.GenPicWithMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance22.ForeColor = System.Drawing.Color.Black;
            this.GenPicWithMark.Appearance = appearance22;
            this.GenPicWithMark.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.GenPicWithMark.Location = new System.Drawing.Point(93, 162);
            this.GenPicWithMark.Name = "GenPicWithMark";
            this.GenPicWithMark.Size = new System.Drawing.Size(91, 27);
            this.GenPicWithMark.TabIndex = 30;
            this.GenPicWithMark.Tag = "0";
            this.GenPicWithMark.Text = "生成标记图片";
            this.GenPicWithMark.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.GenPicWithMark.Click += new System.EventHandler(this.GenPicWithMark_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.flowlayout1);
            this.groupBox2.Controls.Add(this.txtContainUserTypes);
            this.groupBox2.Location = new System.Drawing.Point(10, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(690, 117);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "包含缺陷分类";
            // 
            // flowlayout1
            // 
            this.flowlayout1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowlayout1.AutoScroll = true;
            this.flowlayout1.AutoSize = true;
            this.flowlayout1.Controls.Add(this.checkBox18);
            this.flowlayout1.Controls.Add(this.checkBox19);
            this.flowlayout1.Controls.Add(this.checkBox20);
            this.flowlayout1.Location = new System.Drawing.Point(6, 47);
            this.flowlayout1.Name = "flowlayout1";
            this.flowlayout1.Size = new System.Drawing.Size(678, 66);
            this.flowlayout1.TabIndex = 27;
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(3, 3);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(84, 16);
            this.checkBox18.TabIndex = 17;
            this.checkBox18.Text = "checkBox18";
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.Location = new System.Drawing.Point(93, 3);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(84, 16);
            this.checkBox19.TabIndex = 18;
            this.checkBox19.Text = "checkBox19";
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(183, 3);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(84, 16);
            this.checkBox20.TabIndex = 19;
            this.checkBox20.Text = "checkBox20";
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // txtContainUserTypes
            // 
            this.txtContainUserTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));

            this.txtContainUserTypes.Location = new System.Drawing.Point(6, 20);
            this.txtContainUserTypes.Name = "txtContainUserTypes";
            this.txtContainUserTypes.ReadOnly = true;
            this.txtContainUserTypes.Size = new System.Drawing.Size(678, 21);
            this.txtContainUserTypes.TabIndex = 26;
            
            // 
            // ultraGen
            // 
            this.ultraGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance23.ForeColor = System.Drawing.Color.Black;
            this.ultraGen.Appearance = appearance23;
            this.ultraGen.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraGen.Location = new System.Drawing.Point(10, 162);
            this.ultraGen.Name = "ultraGen";
            this.ultraGen.Size = new System.Drawing.Size(77, 27);
            this.ultraGen.TabIndex = 12;
            this.ultraGen.Tag = "0";
            this.ultraGen.Text = "生成报告";
            this.ultraGen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGen.Click += new System.EventHandler(this.ultraGen_Click);
            // 
            // chkGenImage
            // 
            this.chkGenImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGenImage.AutoSize = true;
            this.chkGenImage.Location = new System.Drawing.Point(10, 139);
            this.chkGenImage.Name = "chkGenImage";
            this.chkGenImage.Size = new System.Drawing.Size(72, 16);
            this.chkGenImage.TabIndex = 15;
            this.chkGenImage.Text = "包含图片";
            this.chkGenImage.UseVisualStyleBackColor = true;
            // 
            // control_defect_image
            // 
            this.control_defect_image.ContextMenuStrip = this.ConttextMenu;
            this.control_defect_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_defect_image.Location = new System.Drawing.Point(0, 55);
            this.control_defect_image.Name = "control_defect_image";
            this.control_defect_image.Picture = null;
            this.control_defect_image.Size = new System.Drawing.Size(555, 342);
            this.control_defect_image.SourceImagePath = "";
            this.control_defect_image.TabIndex = 1;
            // 
            // ConttextMenu
            // 
            this.ConttextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item_locate_in_explorer,
            this.item_save_pic});
            this.ConttextMenu.Name = "ConttextMenu";
            this.ConttextMenu.ShowImageMargin = false;
            this.ConttextMenu.Size = new System.Drawing.Size(124, 48);
            this.ConttextMenu.Text = "打开图片位置";
            // 
            // item_locate_in_explorer
            // 
            this.item_locate_in_explorer.Name = "item_locate_in_explorer";
            this.item_locate_in_explorer.Size = new System.Drawing.Size(123, 22);
            this.item_locate_in_explorer.Text = "打开图片位置";
            this.item_locate_in_explorer.Click += new System.EventHandler(this.item_locate_in_explorer_Click);
            // 
            // item_save_pic
            // 
            this.item_save_pic.Name = "item_save_pic";
            this.item_save_pic.Size = new System.Drawing.Size(123, 22);
            this.item_save_pic.Text = "图片另存为...";
            this.item_save_pic.Click += new System.EventHandler(this.item_save_pic_Click);
            // 
            // panel_filter
            // 
            // 
            // panel_filter.ClientArea
            // 
            this.panel_filter.ClientArea.Controls.Add(this.chkHideIgnored);
            this.panel_filter.ClientArea.Controls.Add(this.cbxConfirmType);
            this.panel_filter.ClientArea.Controls.Add(this.btn_Query);
            this.panel_filter.ClientArea.Controls.Add(this.chk_filter_item);
            this.panel_filter.ClientArea.Controls.Add(this.chk_Die_filter);
            this.panel_filter.ClientArea.Controls.Add(this.txtDefectPixel_Item_Max);
            this.panel_filter.ClientArea.Controls.Add(this.txtDefectPixel_Die_Max);
            this.panel_filter.ClientArea.Controls.Add(this.txtDefectPixel_Item_Min);
            this.panel_filter.ClientArea.Controls.Add(this.txtDefectPixel_Die_Min);
            this.panel_filter.ClientArea.Controls.Add(this.chkUserType);
            this.panel_filter.ClientArea.Controls.Add(this.txtDefectCnt_Die_Max);
            this.panel_filter.ClientArea.Controls.Add(this.chkDefectType);
            this.panel_filter.ClientArea.Controls.Add(this.label22);
            this.panel_filter.ClientArea.Controls.Add(this.label1);
            this.panel_filter.ClientArea.Controls.Add(this.label6);
            this.panel_filter.ClientArea.Controls.Add(this.label24);
            this.panel_filter.ClientArea.Controls.Add(this.label3);
            this.panel_filter.ClientArea.Controls.Add(this.label23);
            this.panel_filter.ClientArea.Controls.Add(this.txtDefectCnt_Die_Min);
            this.panel_filter.ClientArea.Controls.Add(this.label27);
            this.panel_filter.ClientArea.Controls.Add(this.label5);
            this.panel_filter.ClientArea.Controls.Add(this.label11);
            this.panel_filter.ClientArea.Controls.Add(this.label26);
            this.panel_filter.ClientArea.Controls.Add(this.cbxDieID);
            this.panel_filter.Location = new System.Drawing.Point(24, 66);
            this.panel_filter.Name = "panel_filter";
            this.panel_filter.Size = new System.Drawing.Size(705, 230);
            this.panel_filter.TabIndex = 21;
            this.panel_filter.Visible = false;
            // 
            // chkHideIgnored
            // 
            this.chkHideIgnored.AutoSize = true;
            this.chkHideIgnored.Checked = true;
            this.chkHideIgnored.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHideIgnored.Location = new System.Drawing.Point(15, 167);
            this.chkHideIgnored.Name = "chkHideIgnored";
            this.chkHideIgnored.Size = new System.Drawing.Size(132, 16);
            this.chkHideIgnored.TabIndex = 27;
            this.chkHideIgnored.Text = "不显示已忽略的缺陷";
            this.chkHideIgnored.UseVisualStyleBackColor = true;
            // 
            // cbxConfirmType
            // 
            this.cbxConfirmType.CheckedListSettings.ListSeparator = "|";
            this.cbxConfirmType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbxConfirmType.Enabled = false;
            this.cbxConfirmType.Location = new System.Drawing.Point(93, 127);
            this.cbxConfirmType.Name = "cbxConfirmType";
            this.cbxConfirmType.Size = new System.Drawing.Size(87, 21);
            this.cbxConfirmType.TabIndex = 26;
            this.cbxConfirmType.Tag = "DefectType";
            // 
            // btn_Query
            // 
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.btn_Query.Appearance = appearance24;
            this.btn_Query.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_Query.Location = new System.Drawing.Point(10, 192);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(77, 27);
            this.btn_Query.TabIndex = 12;
            this.btn_Query.Tag = "0";
            this.btn_Query.Text = "查询";
            this.btn_Query.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // chk_filter_item
            // 
            this.chk_filter_item.AutoSize = true;
            this.chk_filter_item.Location = new System.Drawing.Point(15, 72);
            this.chk_filter_item.Name = "chk_filter_item";
            this.chk_filter_item.Size = new System.Drawing.Size(96, 16);
            this.chk_filter_item.TabIndex = 15;
            this.chk_filter_item.Text = "按照缺陷过滤";
            this.chk_filter_item.UseVisualStyleBackColor = true;
            this.chk_filter_item.CheckedChanged += new System.EventHandler(this.chk_filter_item_CheckedChanged);
            // 
            // chk_Die_filter
            // 
            this.chk_Die_filter.AutoSize = true;
            this.chk_Die_filter.Location = new System.Drawing.Point(15, 12);
            this.chk_Die_filter.Name = "chk_Die_filter";
            this.chk_Die_filter.Size = new System.Drawing.Size(90, 16);
            this.chk_Die_filter.TabIndex = 25;
            this.chk_Die_filter.Text = "按照DIE过滤";
            this.chk_Die_filter.UseVisualStyleBackColor = true;
            this.chk_Die_filter.CheckedChanged += new System.EventHandler(this.chk_Die_filter_CheckedChanged);
            // 
            // txtDefectPixel_Item_Max
            // 
            this.txtDefectPixel_Item_Max.Enabled = false;
            this.txtDefectPixel_Item_Max.Location = new System.Drawing.Point(358, 97);
            this.txtDefectPixel_Item_Max.Name = "txtDefectPixel_Item_Max";
            this.txtDefectPixel_Item_Max.Size = new System.Drawing.Size(71, 21);
            this.txtDefectPixel_Item_Max.TabIndex = 14;
            // 
            // txtDefectPixel_Die_Max
            // 
            this.txtDefectPixel_Die_Max.Enabled = false;
            this.txtDefectPixel_Die_Max.Location = new System.Drawing.Point(610, 36);
            this.txtDefectPixel_Die_Max.Name = "txtDefectPixel_Die_Max";
            this.txtDefectPixel_Die_Max.Size = new System.Drawing.Size(60, 21);
            this.txtDefectPixel_Die_Max.TabIndex = 21;
            // 
            // txtDefectPixel_Item_Min
            // 
            this.txtDefectPixel_Item_Min.Enabled = false;
            this.txtDefectPixel_Item_Min.Location = new System.Drawing.Point(269, 97);
            this.txtDefectPixel_Item_Min.Name = "txtDefectPixel_Item_Min";
            this.txtDefectPixel_Item_Min.Size = new System.Drawing.Size(60, 21);
            this.txtDefectPixel_Item_Min.TabIndex = 14;
            // 
            // txtDefectPixel_Die_Min
            // 
            this.txtDefectPixel_Die_Min.Enabled = false;
            this.txtDefectPixel_Die_Min.Location = new System.Drawing.Point(521, 36);
            this.txtDefectPixel_Die_Min.Name = "txtDefectPixel_Die_Min";
            this.txtDefectPixel_Die_Min.Size = new System.Drawing.Size(60, 21);
            this.txtDefectPixel_Die_Min.TabIndex = 22;
            // 
            // chkUserType
            // 
            this.chkUserType.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.Checkbox;
            this.chkUserType.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.chkUserType.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.chkUserType.CheckedListSettings.ListSeparator = "|";
            this.chkUserType.Enabled = false;
            this.chkUserType.Location = new System.Drawing.Point(521, 94);
            this.chkUserType.Name = "chkUserType";
            this.chkUserType.Size = new System.Drawing.Size(87, 21);
            this.chkUserType.TabIndex = 13;
            this.chkUserType.Tag = "UserType";

            this.chkUserType.SelectionChanged += new System.EventHandler(this.cbxDieID_SelectionChanged);
            // 
            // txtDefectCnt_Die_Max
            // 
            this.txtDefectCnt_Die_Max.Enabled = false;
            this.txtDefectCnt_Die_Max.Location = new System.Drawing.Point(338, 35);
            this.txtDefectCnt_Die_Max.Name = "txtDefectCnt_Die_Max";
            this.txtDefectCnt_Die_Max.Size = new System.Drawing.Size(71, 21);
            this.txtDefectCnt_Die_Max.TabIndex = 23;
            // 
            // chkDefectType
            // 
            this.chkDefectType.CheckedListSettings.ListSeparator = "|";
            this.chkDefectType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.chkDefectType.Enabled = false;
            this.chkDefectType.Location = new System.Drawing.Point(93, 97);
            this.chkDefectType.Name = "chkDefectType";
            this.chkDefectType.Size = new System.Drawing.Size(64, 21);
            this.chkDefectType.TabIndex = 13;
            this.chkDefectType.Tag = "DefectType";

            this.chkDefectType.SelectionChanged += new System.EventHandler(this.cbxDieID_SelectionChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(587, 40);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 16;
            this.label22.Text = "至";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "缺陷数范围";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(315, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "至";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(335, 103);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 12;
            this.label24.Text = "至";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(426, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "缺陷面积(um^2)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(174, 101);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 12);
            this.label23.TabIndex = 12;
            this.label23.Text = "缺陷面积(um^2)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDefectCnt_Die_Min
            // 
            this.txtDefectCnt_Die_Min.Enabled = false;
            this.txtDefectCnt_Die_Min.Location = new System.Drawing.Point(249, 35);
            this.txtDefectCnt_Die_Min.Name = "txtDefectCnt_Die_Min";
            this.txtDefectCnt_Die_Min.Size = new System.Drawing.Size(60, 21);
            this.txtDefectCnt_Die_Min.TabIndex = 24;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(34, 101);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 12;
            this.label27.Text = "缺陷类型";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label27.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "确认状态";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(34, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "编号";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(462, 101);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 12;
            this.label26.Text = "用户分类";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxDieID
            // 
            this.cbxDieID.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.Checkbox;
            this.cbxDieID.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.cbxDieID.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.cbxDieID.CheckedListSettings.ListSeparator = "|";
            this.cbxDieID.Enabled = false;

            this.cbxDieID.Location = new System.Drawing.Point(69, 35);
            this.cbxDieID.MaxDropDownItems = 20;
            this.cbxDieID.Name = "cbxDieID";
            this.cbxDieID.Size = new System.Drawing.Size(88, 21);
            this.cbxDieID.TabIndex = 20;
            this.cbxDieID.Tag = "DIE";

            this.cbxDieID.SelectionChanged += new System.EventHandler(this.cbxDieID_SelectionChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExportMap);
            this.panel2.Controls.Add(this.btnSaveAs);
            this.panel2.Controls.Add(this.btnOpenInExplorer);
            this.panel2.Controls.Add(this.btnLocate2Map);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.cbxNextBy);
            this.panel2.Controls.Add(this.ultraBar_enh_percent);
            this.panel2.Controls.Add(this.btnNextPic);
            this.panel2.Controls.Add(this.btnLastPic);
            this.panel2.Controls.Add(this.chkEhnImage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(555, 55);
            this.panel2.TabIndex = 28;
            // 
            // btnExportMap
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance26.ForeColor = System.Drawing.Color.Black;
            this.btnExportMap.Appearance = appearance26;
            this.btnExportMap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnExportMap.Location = new System.Drawing.Point(514, 3);
            this.btnExportMap.Name = "btnExportMap";
            this.btnExportMap.Size = new System.Drawing.Size(64, 26);
            this.btnExportMap.TabIndex = 30;
            this.btnExportMap.Tag = "0";
            this.btnExportMap.Text = "导出Map";
            this.btnExportMap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnExportMap.Click += new System.EventHandler(this.btnExportMap_Click);
            // 
            // btnSaveAs
            // 
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance27.ForeColor = System.Drawing.Color.Black;
            this.btnSaveAs.Appearance = appearance27;
            this.btnSaveAs.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSaveAs.Location = new System.Drawing.Point(348, 3);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(64, 26);
            this.btnSaveAs.TabIndex = 30;
            this.btnSaveAs.Tag = "0";
            this.btnSaveAs.Text = "另存...";
            this.btnSaveAs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnOpenInExplorer
            // 
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.btnOpenInExplorer.Appearance = appearance28;
            this.btnOpenInExplorer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnOpenInExplorer.Location = new System.Drawing.Point(278, 3);
            this.btnOpenInExplorer.Name = "btnOpenInExplorer";
            this.btnOpenInExplorer.Size = new System.Drawing.Size(64, 27);
            this.btnOpenInExplorer.TabIndex = 29;
            this.btnOpenInExplorer.Tag = "0";
            this.btnOpenInExplorer.Text = "打开路径";
            this.btnOpenInExplorer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnOpenInExplorer.Click += new System.EventHandler(this.btnOpenInExplorer_Click);
            // 
            // btnLocate2Map
            // 
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance30.ForeColor = System.Drawing.Color.Black;
            this.btnLocate2Map.Appearance = appearance30;
            this.btnLocate2Map.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnLocate2Map.Location = new System.Drawing.Point(198, 3);
            this.btnLocate2Map.Name = "btnLocate2Map";
            this.btnLocate2Map.Size = new System.Drawing.Size(74, 27);
            this.btnLocate2Map.TabIndex = 31;
            this.btnLocate2Map.Tag = "0";
            this.btnLocate2Map.Text = "定位至Map";
            this.btnLocate2Map.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnLocate2Map.Click += new System.EventHandler(this.btnLocate2Map_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(163, 35);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 32;
            this.label31.Text = "下一个：";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label32.Location = new System.Drawing.Point(217, 35);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 33;
            this.label32.Text = "↓ / Space";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label33.Location = new System.Drawing.Point(51, 35);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(101, 12);
            this.label33.TabIndex = 34;
            this.label33.Text = "↑ / Alt + Space";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(3, 35);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 35;
            this.label34.Text = "上一个：";
            // 
            // cbxNextBy
            // 
            this.cbxNextBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNextBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxNextBy.FormattingEnabled = true;
            this.cbxNextBy.Items.AddRange(new object[] {
            "按缺陷",
            "按缺陷图",
            "按缺陷DIE"});
            this.cbxNextBy.Location = new System.Drawing.Point(94, 7);
            this.cbxNextBy.Name = "cbxNextBy";
            this.cbxNextBy.Size = new System.Drawing.Size(98, 20);
            this.cbxNextBy.TabIndex = 31;
            this.cbxNextBy.TabStop = false;
            this.cbxNextBy.SelectedIndexChanged += new System.EventHandler(this.cbxNextBy_SelectedIndexChanged);
            // 
            // ultraBar_enh_percent
            // 
            this.ultraBar_enh_percent.AutoSize = false;
            this.ultraBar_enh_percent.ButtonSettings.ShowIncrementButtons = Infragistics.Win.DefaultableBoolean.False;
            this.ultraBar_enh_percent.LargeChange = 10;
            this.ultraBar_enh_percent.Location = new System.Drawing.Point(472, 23);
            this.ultraBar_enh_percent.MaxValue = 100;
            this.ultraBar_enh_percent.Name = "ultraBar_enh_percent";
            this.ultraBar_enh_percent.Size = new System.Drawing.Size(80, 29);
            this.ultraBar_enh_percent.SmallChange = 5;
            this.ultraBar_enh_percent.TabIndex = 17;
            this.ultraBar_enh_percent.TickmarkSettingsMajor.Extent = 10;
            this.ultraBar_enh_percent.TickmarkSettingsMajor.Visible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraBar_enh_percent.TickmarkSettingsMinor.Visible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraBar_enh_percent.TrackClickAction = Infragistics.Win.UltraWinEditors.TrackClickAction.MoveToClickPoint;
            this.ultraBar_enh_percent.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.VerticalArrowDiamondEdge;
            this.ultraBar_enh_percent.Visible = false;
            this.ultraBar_enh_percent.ValueChanged += new System.EventHandler(this.ultraBar_enh_percent_ValueChanged);
            // 
            // btnNextPic
            // 
            this.btnNextPic.AcceptsFocus = false;
            appearance31.BackColor = System.Drawing.Color.LimeGreen;
            appearance31.FontData.BoldAsString = "False";
            appearance31.ForeColor = System.Drawing.Color.Black;
            this.btnNextPic.Appearance = appearance31;
            this.btnNextPic.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnNextPic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNextPic.Location = new System.Drawing.Point(48, 3);
            this.btnNextPic.Name = "btnNextPic";
            this.btnNextPic.Size = new System.Drawing.Size(41, 27);
            this.btnNextPic.TabIndex = 29;
            this.btnNextPic.TabStop = false;
            this.btnNextPic.Tag = "1";
            this.btnNextPic.Text = "〉";
            this.btnNextPic.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnNextPic.Click += new System.EventHandler(this.OnExplorer_Prev_Next);
            // 
            // btnLastPic
            // 
            this.btnLastPic.AcceptsFocus = false;
            appearance32.BackColor = System.Drawing.Color.LimeGreen;
            appearance32.FontData.BoldAsString = "False";
            appearance32.ForeColor = System.Drawing.Color.Black;
            this.btnLastPic.Appearance = appearance32;
            this.btnLastPic.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnLastPic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLastPic.Location = new System.Drawing.Point(4, 3);
            this.btnLastPic.Name = "btnLastPic";
            this.btnLastPic.Size = new System.Drawing.Size(41, 27);
            this.btnLastPic.TabIndex = 30;
            this.btnLastPic.TabStop = false;
            this.btnLastPic.Tag = "-1";
            this.btnLastPic.Text = "〈";
            this.btnLastPic.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnLastPic.Click += new System.EventHandler(this.OnExplorer_Prev_Next);
            // 
            // chkEhnImage
            // 
            this.chkEhnImage.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEhnImage.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.chkEhnImage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Green;
            this.chkEhnImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkEhnImage.ForeColor = System.Drawing.Color.White;
            this.chkEhnImage.Location = new System.Drawing.Point(440, 2);
            this.chkEhnImage.Name = "chkEhnImage";
            this.chkEhnImage.Size = new System.Drawing.Size(68, 27);
            this.chkEhnImage.TabIndex = 16;
            this.chkEhnImage.TabStop = false;
            this.chkEhnImage.Text = "图像增强";
            this.chkEhnImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEhnImage.UseVisualStyleBackColor = true;
            this.chkEhnImage.CheckedChanged += new System.EventHandler(this.chkEhnImage_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ExpandCollapse_32x32.png");
            this.imageList1.Images.SetKeyName(1, "Filter_32x32.png");
            this.imageList1.Images.SetKeyName(2, "Refresh_32x32.png");
            this.imageList1.Images.SetKeyName(3, "Report2_32x32.png");
            this.imageList1.Images.SetKeyName(4, "SelectAll_32x32.png");
            this.imageList1.Images.SetKeyName(5, "Show_32x32.png");
            this.imageList1.Images.SetKeyName(6, "FlowLayout_32x32.png");
            this.imageList1.Images.SetKeyName(7, "DrillDown_32x32.png");
            this.imageList1.Images.SetKeyName(8, "Hide_32x32.png");
            this.imageList1.Images.SetKeyName(9, "Filter_32x32_Green.png");
            this.imageList1.Images.SetKeyName(10, "ExportToXLSX_32x32.png");
            this.imageList1.Images.SetKeyName(11, "ExpandCollapse_16x16.png");
            this.imageList1.Images.SetKeyName(12, "List_16x16.png");
            this.imageList1.Images.SetKeyName(13, "Pages_16x16.png");
            this.imageList1.Images.SetKeyName(14, "ExportToPDF_32x32.png");
            // 
            // _FormDefectView_Toolbars_Dock_Area_Left
            // 
            this._FormDefectView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormDefectView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormDefectView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormDefectView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormDefectView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormDefectView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 143);
            this._FormDefectView_Toolbars_Dock_Area_Left.Name = "_FormDefectView_Toolbars_Dock_Area_Left";
            this._FormDefectView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 635);
            this._FormDefectView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(AT.Workflow.WinForms.FormBase);
            this.ultraToolbarsManager1.ImageListLarge = this.imageList1;
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            OptionSet_ViewStyle.AllowAllUp = false;
            this.ultraToolbarsManager1.OptionSets.Add(OptionSet_ViewStyle);
            this.ultraToolbarsManager1.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
            Tab_Defect.Caption = "Start";
            Group_Defect_Tool.Caption = "缺陷";
            tool_Refreash.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_Refreash.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_ExpandAll.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_ExpandAll.Tag = "expand";
            tool_SelectAll.InstanceProps.IsFirstInGroup = true;
            tool_SelectAll.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            tool_SelectAll.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_Defect_AutoLocation.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_Defect_Locate.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_DefectReview_OpenCamera.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_FilterDefect.InstanceProps.IsFirstInGroup = true;
            tool_FilterDefect.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_FilterDefect.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            tool_Defect_GenReport.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_DefectReview_ExportExcel.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_Defect_ViewReport.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tool_DefectReview_ExportDefectMap.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            Group_Defect_Tool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tool_Refreash,
            tool_ExpandAll,
            tool_SelectAll,
            tool_Defect_AutoLocation,
            tool_Defect_Locate,
            tool_DefectReview_OpenCamera,
            tool_FilterDefect,
            tool_Defect_GenReport,
            tool_DefectReview_ExportExcel,
            tool_Defect_ViewReport,
            tool_DefectReview_ExportDefectMap});
            ribbonGroup1.Caption = "视图";
            tool_ViewStyle_DieLevel.InstanceProps.ButtonGroup = "ViewStyle";
            tool_ViewStyle_ItemLevel.InstanceProps.ButtonGroup = "ViewStyle";
            tool_ViewStyle_Level.Checked = true;
            tool_ViewStyle_Level.InstanceProps.ButtonGroup = "ViewStyle";
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tool_ViewStyle_DieLevel,
            tool_ViewStyle_ItemLevel,
            tool_ViewStyle_Level});
            ribbonGroup1.Visible = false;
            Tab_Defect.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            Group_Defect_Tool,
            ribbonGroup1});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            Tab_Defect});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            appearance4.Image = "FlowLayout_32x32.png";
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            buttonTool1.SharedPropsInternal.Caption = "刷新";
            buttonTool1.SharedPropsInternal.PopularCommand = true;
            appearance8.Image = "DrillDown_32x32.png";
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            buttonTool2.SharedPropsInternal.Caption = "展开所有";
            popupControlContainerTool1.ControlName = "panel_filter";
            popupControlContainerTool1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance10.Image = "Show_32x32.png";
            popupControlContainerTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            popupControlContainerTool1.SharedPropsInternal.Caption = "按条件过滤";
            appearance12.Image = "SelectAll_32x32.png";
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = "SelectAll_32x32.png";
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool3.SharedPropsInternal.Caption = "选择所有";
            stateButtonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            stateButtonTool1.SharedPropsInternal.Caption = "平台自动定位";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            buttonTool4.SharedPropsInternal.Caption = "缺陷定位";
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            buttonTool5.SharedPropsInternal.Caption = "打开相机";
            appearance14.Image = "ExportToXLSX_32x32.png";
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            buttonTool6.SharedPropsInternal.Caption = "导出Excel";
            popupControlContainerTool2.ControlName = "ultraPanelGenRpt";
            popupControlContainerTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance15.Image = "Report2_32x32.png";
            popupControlContainerTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            popupControlContainerTool2.SharedPropsInternal.Caption = "生成报告";
            labelTool1.SharedPropsInternal.Caption = "列表样式";
            stateButtonTool2.OptionSetKey = "viewstyle";
            appearance16.Image = "Pages_16x16.png";
            stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            stateButtonTool2.SharedPropsInternal.Caption = "DIE视图";
            stateButtonTool3.OptionSetKey = "viewstyle";
            appearance17.Image = "List_16x16.png";
            stateButtonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            stateButtonTool3.SharedPropsInternal.Caption = "Item视图";
            stateButtonTool4.Checked = true;
            stateButtonTool4.OptionSetKey = "viewstyle";
            appearance18.Image = "ExpandCollapse_16x16.png";
            stateButtonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            stateButtonTool4.SharedPropsInternal.Caption = "分级视图";
            appearance19.Image = "ExportToPDF_32x32.png";
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            buttonTool7.SharedPropsInternal.Caption = "查看报告(PDF)";
            appearance20.Image = "DrillDown_32x32.png";
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            buttonTool8.SharedPropsInternal.Caption = "导出MAP";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            popupControlContainerTool1,
            buttonTool3,
            stateButtonTool1,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupControlContainerTool2,
            labelTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            buttonTool7,
            buttonTool8});

            this.ultraToolbarsManager1.Visible = false;

            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.OnToolBarClick);
            // 
            // _FormDefectView_Toolbars_Dock_Area_Right
            // 
            this._FormDefectView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormDefectView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormDefectView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormDefectView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormDefectView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormDefectView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1451, 143);
            this._FormDefectView_Toolbars_Dock_Area_Right.Name = "_FormDefectView_Toolbars_Dock_Area_Right";
            this._FormDefectView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 635);
            this._FormDefectView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormDefectView_Toolbars_Dock_Area_Top
            // 
            this._FormDefectView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormDefectView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormDefectView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormDefectView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormDefectView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormDefectView_Toolbars_Dock_Area_Top.Name = "_FormDefectView_Toolbars_Dock_Area_Top";
            this._FormDefectView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1455, 143);
            this._FormDefectView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormDefectView_Toolbars_Dock_Area_Bottom
            // 
            this._FormDefectView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormDefectView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormDefectView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormDefectView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormDefectView_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._FormDefectView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 778);
            this._FormDefectView_Toolbars_Dock_Area_Bottom.Name = "_FormDefectView_Toolbars_Dock_Area_Bottom";
            this._FormDefectView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1455, 4);
            this._FormDefectView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "New.png");
            this.imageList2.Images.SetKeyName(1, "OFF.png");
            this.imageList2.Images.SetKeyName(2, "ON.png");
            this.imageList2.Images.SetKeyName(3, "Open.png");
            this.imageList2.Images.SetKeyName(4, "CrossbandBox_16x16.png");
            this.imageList2.Images.SetKeyName(5, "CrossbandBox_32x32.png");
            this.imageList2.Images.SetKeyName(6, "Delete_16x16.png");
            this.imageList2.Images.SetKeyName(7, "Delete_32x32.png");
            this.imageList2.Images.SetKeyName(8, "Design_32x32.ico");
            this.imageList2.Images.SetKeyName(9, "FolderPanel_16x16.png");
            this.imageList2.Images.SetKeyName(10, "FolderPanel_32x32.png");
            this.imageList2.Images.SetKeyName(11, "Moveimg.png");
            this.imageList2.Images.SetKeyName(12, "Moveimg16.png");
            this.imageList2.Images.SetKeyName(13, "MoveStage.png");
            this.imageList2.Images.SetKeyName(14, "MoveStage16.png");
            this.imageList2.Images.SetKeyName(15, "passive_focus.png");
            this.imageList2.Images.SetKeyName(16, "Pointer_16x16.png");
            this.imageList2.Images.SetKeyName(17, "Pointer_32x32.png");
            this.imageList2.Images.SetKeyName(18, "realtime_focus.png");
            this.imageList2.Images.SetKeyName(19, "SnapToCells_32x32.png");
            this.imageList2.Images.SetKeyName(20, "stop_focus.png");
            this.imageList2.Images.SetKeyName(21, "Zoom2_16x16.png");
            this.imageList2.Images.SetKeyName(22, "Zoom100_16x16.png");
            this.imageList2.Images.SetKeyName(23, "Zoom100_32x32.png");
            this.imageList2.Images.SetKeyName(24, "ZoomIn_32x32.png");
            this.imageList2.Images.SetKeyName(25, "ZoomOut_32x32.png");
            this.imageList2.Images.SetKeyName(26, "输出.png");
            this.imageList2.Images.SetKeyName(27, "输出16.png");
            this.imageList2.Images.SetKeyName(28, "ZoomIn_16x16.png");
            this.imageList2.Images.SetKeyName(29, "ZoomOut_16x16.png");
            this.imageList2.Images.SetKeyName(30, "openCamera.png");
            this.imageList2.Images.SetKeyName(31, "openfile_32x32.png");
            this.imageList2.Images.SetKeyName(32, "Icons_16x16_Angle.png");
            this.imageList2.Images.SetKeyName(33, "Icons_16x16_HorizonLine.png");
            this.imageList2.Images.SetKeyName(34, "Icons_16x16_NoneLine.png");
            this.imageList2.Images.SetKeyName(35, "Icons_16x16_VerticalLine.png");
            this.imageList2.Images.SetKeyName(36, "Save_32x32.png");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "bmp";
            this.saveFileDialog1.Filter = "图像文件|*.bmp|所有文件|*.*";
            this.saveFileDialog1.Title = "文件另存为";
            // 
            // ucConfirmPanel
            // 
            this.ucConfirmPanel.CausesValidation = false;
            this.ucConfirmPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucConfirmPanel.Location = new System.Drawing.Point(555, 0);
            this.ucConfirmPanel.Name = "ucConfirmPanel";
            this.ucConfirmPanel.Size = new System.Drawing.Size(236, 397);
            this.ucConfirmPanel.TabIndex = 2;
            // 
            // FormDefectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1455, 782);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._FormDefectView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormDefectView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormDefectView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormDefectView_Toolbars_Dock_Area_Top);
            this.KeyPreview = true;
            this.Name = "FormDefectView";
            this.Text = "FormDefectView";
            this.Load += new System.EventHandler(this.FormDefectView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDefectView_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();         
            
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNGDie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOKDie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTobeInspect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoneInspect)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDefect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_filter_info)).EndInit();
            this.grp_filter_info.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.splitContainer_rightBottom.Panel1.ResumeLayout(false);
            this.splitContainer_rightBottom.Panel1.PerformLayout();
            this.splitContainer_rightBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_rightBottom)).EndInit();
            this.splitContainer_rightBottom.ResumeLayout(false);
            this.toolStripCamera.ResumeLayout(false);
            this.toolStripCamera.PerformLayout();
            this.ultraPanelGenRpt.ClientArea.ResumeLayout(false);
            this.ultraPanelGenRpt.ClientArea.PerformLayout();
            this.ultraPanelGenRpt.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.flowlayout1.ResumeLayout(false);
            this.flowlayout1.PerformLayout();
            this.ConttextMenu.ResumeLayout(false);
            this.panel_filter.ClientArea.ResumeLayout(false);
            this.panel_filter.ClientArea.PerformLayout();
            this.panel_filter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxConfirmType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Item_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Die_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Item_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectPixel_Die_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUserType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectCnt_Die_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefectCnt_Die_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDieID)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraBar_enh_percent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion  
    }
}
