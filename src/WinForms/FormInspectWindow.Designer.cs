namespace AT.Workflow.WinForms
{
    partial class FormInspectWindow
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInspectWindow));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel7 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel8 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel9 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("zoomout");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("zoomin");
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lot_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("wafer_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("total_dice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("scanned_dice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("good_dice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bad_dice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("yield");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("defect_count", 0);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane5 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("475ccf17-2bf6-4594-bfae-61bf84d1eaee"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("d1376a47-bb26-466f-b159-0cfd401123c0"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("553fd401-adf5-4b97-9c30-e09401d9a4d5"), new System.Guid("d1376a47-bb26-466f-b159-0cfd401123c0"), 0, new System.Guid("475ccf17-2bf6-4594-bfae-61bf84d1eaee"), 0);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("e28bdb4f-9c51-4065-b358-88fc1c71794e"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("bff5e37f-f736-44ba-8bb2-3956c475a1fb"), new System.Guid("e28bdb4f-9c51-4065-b358-88fc1c71794e"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("716c2bc0-eeb5-427a-8641-d403eeda4cf9"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("fa6c8e72-5f9d-45a7-a417-7b1df471f89d"), new System.Guid("716c2bc0-eeb5-427a-8641-d403eeda4cf9"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            this.messageGridViewer1 = new AT.Logging.MessageGridViewer();
            this.ucMainControlPanel1 = new Storm.WaferStage.Common.UCMainControlPanel();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.radioProduction = new System.Windows.Forms.RadioButton();
            this.radioManual = new System.Windows.Forms.RadioButton();
            this.btnSelectJob = new Infragistics.Win.Misc.UltraButton();
            this.txtSelectedJobName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.panelCST = new System.Windows.Forms.Panel();
            this.panelDebug = new Infragistics.Win.Misc.UltraPanel();
            this.btnSetSoftPara = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSoftDebugPara = new System.Windows.Forms.TextBox();
            this.btn_duplicate24 = new System.Windows.Forms.Button();
            this.btnLotSet = new System.Windows.Forms.Button();
            this.panelCmdStripe = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnMap = new Infragistics.Win.Misc.UltraButton();
            this.cbxMap = new System.Windows.Forms.CheckBox();
            this.txtMap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCtrlPad = new Infragistics.Win.Misc.UltraButton();
            this.btnFullScreen = new Infragistics.Win.Misc.UltraButton();
            this.btnCamera = new Infragistics.Win.Misc.UltraButton();
            this.btnLogView = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxBtnArea = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSkip = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSaveDefectOpt = new System.Windows.Forms.ComboBox();
            this.btnAlarmReset = new Infragistics.Win.Misc.UltraButton();
            this.btnDebug = new Infragistics.Win.Misc.UltraButton();
            this.btnPause = new Infragistics.Win.Misc.UltraButton();
            this.chkJumpAutoLoader = new System.Windows.Forms.CheckBox();
            this.btnStop = new Infragistics.Win.Misc.UltraButton();
            this.btnStart = new Infragistics.Win.Misc.UltraButton();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.splitContainerMid = new System.Windows.Forms.SplitContainer();
            this.panelRecipeLayoutCtrl = new System.Windows.Forms.Panel();
            this.lblCurTotalDefect = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.picTobeInspect = new System.Windows.Forms.PictureBox();
            this.picNoneInspect = new System.Windows.Forms.PictureBox();
            this.picOKDie = new System.Windows.Forms.PictureBox();
            this.picNGDie = new System.Windows.Forms.PictureBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurShownWaferID = new System.Windows.Forms.Label();
            this.grpboxMapViewTool = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnFilter = new Infragistics.Win.Misc.UltraButton();
            this.btnInspectAll = new Infragistics.Win.Misc.UltraButton();
            this.btnCleanAll = new Infragistics.Win.Misc.UltraButton();
            this.lblOffsetY = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.txtOffsetY = new System.Windows.Forms.TextBox();
            this.txtOffsetX = new System.Windows.Forms.TextBox();
            this.cbxMoveTo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.imagelist_MoveToDie = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.lblSelectedDies = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkShowCurRecipe = new System.Windows.Forms.CheckBox();
            this.btnSaveMap = new Infragistics.Win.Misc.UltraButton();
            this.btnMarkNormalDIE = new Infragistics.Win.Misc.UltraButton();
            this.btnMarkInspDIE = new Infragistics.Win.Misc.UltraButton();
            this.ckPhysicalName = new System.Windows.Forms.CheckBox();
            this.label69 = new System.Windows.Forms.Label();
            this.backgroundColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraComboEditorZoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label70 = new System.Windows.Forms.Label();
            this.gridView_WafersResult = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelMain = new System.Windows.Forms.Panel();
            this.docks = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FormExposureWindowAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this._FormExposureWindowUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormExposureWindowUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormExposureWindowUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormExposureWindowUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.panelDebugContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedJobName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelCST.SuspendLayout();
            this.panelDebug.ClientArea.SuspendLayout();
            this.panelDebug.SuspendLayout();
            this.panelCmdStripe.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMap)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBtnArea)).BeginInit();
            this.ultraGroupBoxBtnArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMid)).BeginInit();
            this.splitContainerMid.Panel1.SuspendLayout();
            this.splitContainerMid.Panel2.SuspendLayout();
            this.splitContainerMid.SuspendLayout();
            this.panelRecipeLayoutCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTobeInspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoneInspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOKDie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNGDie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpboxMapViewTool)).BeginInit();
            this.grpboxMapViewTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMoveTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_WafersResult)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.docks)).BeginInit();
            this.windowDockingArea3.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.windowDockingArea5.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageGridViewer1
            // 
            this.messageGridViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageGridViewer1.Location = new System.Drawing.Point(0, 16);
            this.messageGridViewer1.Margin = new System.Windows.Forms.Padding(4);
            this.messageGridViewer1.Name = "messageGridViewer1";
            this.messageGridViewer1.Size = new System.Drawing.Size(722, 237);
            this.messageGridViewer1.TabIndex = 82;
            // 
            // ucMainControlPanel1
            // 
            this.ucMainControlPanel1.Location = new System.Drawing.Point(0, 16);
            this.ucMainControlPanel1.MinimumSize = new System.Drawing.Size(746, 258);
            this.ucMainControlPanel1.Name = "ucMainControlPanel1";
            this.ucMainControlPanel1.Size = new System.Drawing.Size(746, 320);
            this.ucMainControlPanel1.TabIndex = 0;
            // 
            // panelCamera
            // 
            this.panelCamera.Location = new System.Drawing.Point(0, 18);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(526, 390);
            this.panelCamera.TabIndex = 1;
            // 
            // radioProduction
            // 
            this.radioProduction.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioProduction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioProduction.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioProduction.Location = new System.Drawing.Point(11, 10);
            this.radioProduction.Name = "radioProduction";
            this.radioProduction.Size = new System.Drawing.Size(71, 35);
            this.radioProduction.TabIndex = 87;
            this.radioProduction.Text = "连续检测\r\n模式";
            this.radioProduction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTips.SetToolTip(this.radioProduction, "检测任务运行时，\r\n将自动检测每一个登记的LOT中的所有样片，\r\n直至用户点下停止按钮");
            this.radioProduction.UseVisualStyleBackColor = false;
            this.radioProduction.CheckedChanged += new System.EventHandler(this.radioManual_CheckedChanged);
            // 
            // radioManual
            // 
            this.radioManual.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioManual.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.radioManual.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioManual.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioManual.Location = new System.Drawing.Point(88, 10);
            this.radioManual.Name = "radioManual";
            this.radioManual.Size = new System.Drawing.Size(73, 35);
            this.radioManual.TabIndex = 86;
            this.radioManual.Text = "单次检测\r\n模式";
            this.radioManual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTips.SetToolTip(this.radioManual, "检测任务运行时，\r\n系统根据用户本次选择的样片执行检测，\r\n所有待检测的样片检测完成后，检测结束\r" +
        "\n");
            this.radioManual.UseVisualStyleBackColor = false;
            this.radioManual.CheckedChanged += new System.EventHandler(this.radioManual_CheckedChanged);
            // 
            // btnSelectJob
            // 
            this.btnSelectJob.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSelectJob.Appearance = appearance1;
            this.btnSelectJob.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSelectJob.Location = new System.Drawing.Point(-7, 6);
            this.btnSelectJob.Name = "btnSelectJob";
            this.btnSelectJob.ShowFocusRect = false;
            this.btnSelectJob.Size = new System.Drawing.Size(67, 26);
            this.btnSelectJob.TabIndex = 83;
            this.btnSelectJob.Tag = "1";
            this.btnSelectJob.Text = "选择JOB";
            this.btnSelectJob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSelectJob.Click += new System.EventHandler(this.btnSelectJob_Click);
            // 
            // txtSelectedJobName
            // 
            this.txtSelectedJobName.AutoSize = false;
            this.txtSelectedJobName.Location = new System.Drawing.Point(63, 6);
            this.txtSelectedJobName.Name = "txtSelectedJobName";
            this.txtSelectedJobName.ReadOnly = true;
            this.txtSelectedJobName.Size = new System.Drawing.Size(178, 25);
            this.txtSelectedJobName.TabIndex = 82;
            this.txtSelectedJobName.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.txtSelectedJobName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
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
            this.treeImageList.Images.SetKeyName(9, "open.png");
            this.treeImageList.Images.SetKeyName(10, "close.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "中止.png");
            this.imageList1.Images.SetKeyName(1, "暂停.png");
            this.imageList1.Images.SetKeyName(2, "曝光开始.png");
            this.imageList1.Images.SetKeyName(3, "New.png");
            this.imageList1.Images.SetKeyName(4, "OFF.png");
            this.imageList1.Images.SetKeyName(5, "ON.png");
            this.imageList1.Images.SetKeyName(6, "Open.png");
            this.imageList1.Images.SetKeyName(7, "CrossbandBox_16x16.png");
            this.imageList1.Images.SetKeyName(8, "CrossbandBox_32x32.png");
            this.imageList1.Images.SetKeyName(9, "Delete_16x16.png");
            this.imageList1.Images.SetKeyName(10, "Delete_32x32.png");
            this.imageList1.Images.SetKeyName(11, "Design_32x32.ico");
            this.imageList1.Images.SetKeyName(12, "FolderPanel_16x16.png");
            this.imageList1.Images.SetKeyName(13, "FolderPanel_32x32.png");
            this.imageList1.Images.SetKeyName(14, "Moveimg.png");
            this.imageList1.Images.SetKeyName(15, "Moveimg16.png");
            this.imageList1.Images.SetKeyName(16, "MoveStage.png");
            this.imageList1.Images.SetKeyName(17, "MoveStage16.png");
            this.imageList1.Images.SetKeyName(18, "Pointer_16x16.png");
            this.imageList1.Images.SetKeyName(19, "Pointer_32x32.png");
            this.imageList1.Images.SetKeyName(20, "SnapToCells_32x32.png");
            this.imageList1.Images.SetKeyName(21, "Zoom2_16x16.png");
            this.imageList1.Images.SetKeyName(22, "Zoom100_16x16.png");
            this.imageList1.Images.SetKeyName(23, "Zoom100_32x32.png");
            this.imageList1.Images.SetKeyName(24, "ZoomIn_32x32.png");
            this.imageList1.Images.SetKeyName(25, "ZoomOut_32x32.png");
            this.imageList1.Images.SetKeyName(26, "输出.png");
            this.imageList1.Images.SetKeyName(27, "输出16.png");
            this.imageList1.Images.SetKeyName(28, "ZoomIn_16x16.png");
            this.imageList1.Images.SetKeyName(29, "ZoomOut_16x16.png");
            this.imageList1.Images.SetKeyName(30, "Icons_16x16_Angle.png");
            this.imageList1.Images.SetKeyName(31, "Icons_16x16_HorizonLine.png");
            this.imageList1.Images.SetKeyName(32, "Icons_16x16_NoneLine.png");
            this.imageList1.Images.SetKeyName(33, "Icons_16x16_VerticalLine.png");
            this.imageList1.Images.SetKeyName(34, "inspState");
            this.imageList1.Images.SetKeyName(35, "inspResult");
            this.imageList1.Images.SetKeyName(36, "平台移出1.png");
            this.imageList1.Images.SetKeyName(37, "平台移入1.png");
            this.imageList1.Images.SetKeyName(38, "启动聚焦1.png");
            this.imageList1.Images.SetKeyName(39, "启动聚焦2.png");
            this.imageList1.Images.SetKeyName(40, "停止聚焦1.png");
            this.imageList1.Images.SetKeyName(41, "BORules_32x32.png");
            this.imageList1.Images.SetKeyName(42, "Up.png");
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 821);
            this.statusBar.Name = "statusBar";
            ultraStatusPanel1.Width = 20;
            ultraStatusPanel7.ProgressBarInfo.PercentFormat = "P3";
            ultraStatusPanel7.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            ultraStatusPanel7.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.AutoSize;
            ultraStatusPanel8.Width = 40;
            ultraStatusPanel9.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            ultraStatusPanel9.Width = 120;
            ultraStatusPanel4.DateTimeFormat = "G";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.DateTime;
            this.statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel7,
            ultraStatusPanel8,
            ultraStatusPanel9,
            ultraStatusPanel4});
            this.statusBar.Size = new System.Drawing.Size(1452, 23);
            this.statusBar.TabIndex = 76;
            this.statusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.WindowsXP;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.panelCST);
            this.splitContainerMain.Panel1.Controls.Add(this.panelCmdStripe);
            this.splitContainerMain.Panel1.Controls.Add(this.ultraGroupBoxBtnArea);
            this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
            this.splitContainerMain.Size = new System.Drawing.Size(1452, 821);
            this.splitContainerMain.SplitterDistance = 508;
            this.splitContainerMain.TabIndex = 48;
            // 
            // panelCST
            // 
            this.panelCST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCST.Controls.Add(this.panelDebug);
            this.panelCST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCST.Location = new System.Drawing.Point(1, 61);
            this.panelCST.Name = "panelCST";
            this.panelCST.Size = new System.Drawing.Size(506, 631);
            this.panelCST.TabIndex = 51;
            // 
            // panelDebug
            // 
            appearance2.BackColor = System.Drawing.Color.Salmon;
            this.panelDebug.Appearance = appearance2;
            // 
            // panelDebug.ClientArea
            // 
            this.panelDebug.ClientArea.Controls.Add(this.button1);
            this.panelDebug.ClientArea.Controls.Add(this.btnSetSoftPara);
            this.panelDebug.ClientArea.Controls.Add(this.label1);
            this.panelDebug.ClientArea.Controls.Add(this.txtSoftDebugPara);
            this.panelDebug.ClientArea.Controls.Add(this.btn_duplicate24);
            this.panelDebug.ClientArea.Controls.Add(this.btnLotSet);
            this.panelDebug.Location = new System.Drawing.Point(186, 529);
            this.panelDebug.Name = "panelDebug";
            this.panelDebug.Size = new System.Drawing.Size(314, 97);
            this.panelDebug.TabIndex = 0;
            this.panelDebug.Visible = false;
            // 
            // btnSetSoftPara
            // 
            this.btnSetSoftPara.Location = new System.Drawing.Point(246, 42);
            this.btnSetSoftPara.Name = "btnSetSoftPara";
            this.btnSetSoftPara.Size = new System.Drawing.Size(53, 23);
            this.btnSetSoftPara.TabIndex = 95;
            this.btnSetSoftPara.Text = "设置";
            this.btnSetSoftPara.UseVisualStyleBackColor = true;
            this.btnSetSoftPara.Click += new System.EventHandler(this.btnSetSoftPara_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 94;
            this.label1.Text = "软调参数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSoftDebugPara
            // 
            this.txtSoftDebugPara.Location = new System.Drawing.Point(70, 42);
            this.txtSoftDebugPara.Name = "txtSoftDebugPara";
            this.txtSoftDebugPara.Size = new System.Drawing.Size(170, 21);
            this.txtSoftDebugPara.TabIndex = 94;
            // 
            // btn_duplicate24
            // 
            this.btn_duplicate24.Location = new System.Drawing.Point(12, 9);
            this.btn_duplicate24.Name = "btn_duplicate24";
            this.btn_duplicate24.Size = new System.Drawing.Size(131, 23);
            this.btn_duplicate24.TabIndex = 93;
            this.btn_duplicate24.Text = "重复测试Lot1第24片";
            this.btn_duplicate24.UseVisualStyleBackColor = true;
            this.btn_duplicate24.Click += new System.EventHandler(this.btn_duplicate24_Click);
            // 
            // btnLotSet
            // 
            this.btnLotSet.Location = new System.Drawing.Point(151, 9);
            this.btnLotSet.Name = "btnLotSet";
            this.btnLotSet.Size = new System.Drawing.Size(89, 23);
            this.btnLotSet.TabIndex = 90;
            this.btnLotSet.Text = "LOT状态设置";
            this.btnLotSet.UseVisualStyleBackColor = true;
            this.btnLotSet.Click += new System.EventHandler(this.btnLotSet_Click);
            // 
            // panelCmdStripe
            // 
            this.panelCmdStripe.BackColor = System.Drawing.SystemColors.Control;
            this.panelCmdStripe.Controls.Add(this.panel2);
            this.panelCmdStripe.Controls.Add(this.panel1);
            this.panelCmdStripe.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCmdStripe.Location = new System.Drawing.Point(1, 1);
            this.panelCmdStripe.Margin = new System.Windows.Forms.Padding(0);
            this.panelCmdStripe.Name = "panelCmdStripe";
            this.panelCmdStripe.Size = new System.Drawing.Size(506, 60);
            this.panelCmdStripe.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnMap);
            this.panel2.Controls.Add(this.cbxMap);
            this.panel2.Controls.Add(this.txtMap);
            this.panel2.Location = new System.Drawing.Point(8, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(317, 34);
            this.panel2.TabIndex = 91;
            // 
            // btnMap
            // 
            this.btnMap.AcceptsFocus = false;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnMap.Appearance = appearance3;
            this.btnMap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnMap.Location = new System.Drawing.Point(3, 6);
            this.btnMap.Name = "btnMap";
            this.btnMap.ShowFocusRect = false;
            this.btnMap.Size = new System.Drawing.Size(104, 26);
            this.btnMap.TabIndex = 89;
            this.btnMap.Tag = "1";
            this.btnMap.Text = "设置Map更新路径";
            this.btnMap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // cbxMap
            // 
            this.cbxMap.AutoSize = true;
            this.cbxMap.Checked = true;
            this.cbxMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMap.Location = new System.Drawing.Point(249, 10);
            this.cbxMap.Name = "cbxMap";
            this.cbxMap.Size = new System.Drawing.Size(48, 16);
            this.cbxMap.TabIndex = 90;
            this.cbxMap.Text = "启用";
            this.cbxMap.UseVisualStyleBackColor = true;
            // 
            // txtMap
            // 
            this.txtMap.AutoSize = false;
            this.txtMap.Location = new System.Drawing.Point(113, 6);
            this.txtMap.Name = "txtMap";
            this.txtMap.ReadOnly = true;
            this.txtMap.Size = new System.Drawing.Size(130, 25);
            this.txtMap.TabIndex = 89;
            this.txtMap.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.txtMap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCtrlPad);
            this.panel1.Controls.Add(this.btnFullScreen);
            this.panel1.Controls.Add(this.txtSelectedJobName);
            this.panel1.Controls.Add(this.btnCamera);
            this.panel1.Controls.Add(this.btnLogView);
            this.panel1.Controls.Add(this.btnSelectJob);
            this.panel1.Location = new System.Drawing.Point(11, -5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(549, 37);
            this.panel1.TabIndex = 89;
            // 
            // btnCtrlPad
            // 
            this.btnCtrlPad.AcceptsFocus = false;
            appearance7.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnCtrlPad.Appearance = appearance7;
            this.btnCtrlPad.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCtrlPad.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtrlPad.Location = new System.Drawing.Point(309, 6);
            this.btnCtrlPad.Name = "btnCtrlPad";
            this.btnCtrlPad.ShowFocusRect = false;
            this.btnCtrlPad.Size = new System.Drawing.Size(59, 26);
            this.btnCtrlPad.TabIndex = 83;
            this.btnCtrlPad.Tag = "1";
            this.btnCtrlPad.Text = "控制面板";
            this.btnCtrlPad.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCtrlPad.Click += new System.EventHandler(this.btnCtrlPad_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.AcceptsFocus = false;
            appearance6.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnFullScreen.Appearance = appearance6;
            this.btnFullScreen.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnFullScreen.Location = new System.Drawing.Point(433, 6);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.ShowFocusRect = false;
            this.btnFullScreen.Size = new System.Drawing.Size(59, 26);
            this.btnFullScreen.TabIndex = 88;
            this.btnFullScreen.Tag = "1";
            this.btnFullScreen.Text = "全屏";
            this.btnFullScreen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnCamera
            // 
            this.btnCamera.AcceptsFocus = false;
            appearance8.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnCamera.Appearance = appearance8;
            this.btnCamera.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCamera.Location = new System.Drawing.Point(247, 6);
            this.btnCamera.Name = "btnCamera";
            this.btnCamera.ShowFocusRect = false;
            this.btnCamera.Size = new System.Drawing.Size(59, 26);
            this.btnCamera.TabIndex = 87;
            this.btnCamera.Tag = "1";
            this.btnCamera.Text = "相机";
            this.btnCamera.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCamera.Click += new System.EventHandler(this.btnCamera_Click);
            // 
            // btnLogView
            // 
            this.btnLogView.AcceptsFocus = false;
            appearance9.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnLogView.Appearance = appearance9;
            this.btnLogView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnLogView.Location = new System.Drawing.Point(371, 6);
            this.btnLogView.Name = "btnLogView";
            this.btnLogView.ShowFocusRect = false;
            this.btnLogView.Size = new System.Drawing.Size(59, 26);
            this.btnLogView.TabIndex = 86;
            this.btnLogView.Tag = "1";
            this.btnLogView.Text = "输出窗口";
            this.btnLogView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnLogView.Click += new System.EventHandler(this.btnLogView_Click);
            // 
            // ultraGroupBoxBtnArea
            // 
            appearance11.BackColor = System.Drawing.Color.DarkGray;
            appearance11.BorderColor = System.Drawing.Color.Gray;
            this.ultraGroupBoxBtnArea.Appearance = appearance11;
            this.ultraGroupBoxBtnArea.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.UltraFlat;
            this.ultraGroupBoxBtnArea.Controls.Add(this.btnSkip);
            this.ultraGroupBoxBtnArea.Controls.Add(this.label5);
            this.ultraGroupBoxBtnArea.Controls.Add(this.cmbSaveDefectOpt);
            this.ultraGroupBoxBtnArea.Controls.Add(this.btnAlarmReset);
            this.ultraGroupBoxBtnArea.Controls.Add(this.btnDebug);
            this.ultraGroupBoxBtnArea.Controls.Add(this.btnPause);
            this.ultraGroupBoxBtnArea.Controls.Add(this.chkJumpAutoLoader);
            this.ultraGroupBoxBtnArea.Controls.Add(this.btnStop);
            this.ultraGroupBoxBtnArea.Controls.Add(this.btnStart);
            this.ultraGroupBoxBtnArea.Controls.Add(this.radioProduction);
            this.ultraGroupBoxBtnArea.Controls.Add(this.radioManual);
            this.ultraGroupBoxBtnArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxBtnArea.Location = new System.Drawing.Point(1, 692);
            this.ultraGroupBoxBtnArea.Name = "ultraGroupBoxBtnArea";
            this.ultraGroupBoxBtnArea.Size = new System.Drawing.Size(506, 128);
            this.ultraGroupBoxBtnArea.TabIndex = 42;
            // 
            // btnSkip
            // 
            this.btnSkip.AcceptsFocus = false;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance12.ForeColor = System.Drawing.Color.LightGray;
            this.btnSkip.Appearance = appearance12;
            this.btnSkip.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSkip.Location = new System.Drawing.Point(88, 88);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.ShowFocusRect = false;
            this.btnSkip.Size = new System.Drawing.Size(73, 31);
            this.btnSkip.TabIndex = 101;
            this.btnSkip.Tag = "1";
            this.btnSkip.Text = "跳过当前";
            this.btnSkip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(177, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 100;
            this.label5.Text = "缺陷图片保存";
            // 
            // cmbSaveDefectOpt
            // 
            this.cmbSaveDefectOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveDefectOpt.FormattingEnabled = true;
            this.cmbSaveDefectOpt.Items.AddRange(new object[] {
            "不保存",
            "保存缺陷 DIE",
            "保存所有 DIE",
            "保存OK DIE"});
            this.cmbSaveDefectOpt.Location = new System.Drawing.Point(257, 31);
            this.cmbSaveDefectOpt.Name = "cmbSaveDefectOpt";
            this.cmbSaveDefectOpt.Size = new System.Drawing.Size(102, 20);
            this.cmbSaveDefectOpt.TabIndex = 99;
            this.cmbSaveDefectOpt.SelectedIndexChanged += new System.EventHandler(this.cmbSaveDefectOpt_SelectedIndexChanged);
            // 
            // btnAlarmReset
            // 
            this.btnAlarmReset.AcceptsFocus = false;
            this.btnAlarmReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.Green;
            appearance13.ForeColor = System.Drawing.Color.LightGray;
            this.btnAlarmReset.Appearance = appearance13;
            this.btnAlarmReset.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnAlarmReset.Location = new System.Drawing.Point(428, 6);
            this.btnAlarmReset.Name = "btnAlarmReset";
            this.btnAlarmReset.ShowFocusRect = false;
            this.btnAlarmReset.Size = new System.Drawing.Size(73, 45);
            this.btnAlarmReset.TabIndex = 93;
            this.btnAlarmReset.Tag = "1";
            this.btnAlarmReset.Text = "告警解除";
            this.btnAlarmReset.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnAlarmReset.Click += new System.EventHandler(this.btnAlarmReset_Click);
            // 
            // btnDebug
            // 
            this.btnDebug.AcceptsFocus = false;
            this.btnDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Salmon;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.Image = ((object)(resources.GetObject("appearance11.Image")));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnDebug.Appearance = appearance10;
            this.btnDebug.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnDebug.ImageList = this.imageList1;
            this.btnDebug.Location = new System.Drawing.Point(428, 92);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.ShowFocusRect = false;
            this.btnDebug.Size = new System.Drawing.Size(73, 31);
            this.btnDebug.TabIndex = 90;
            this.btnDebug.Tag = "1";
            this.btnDebug.Text = "调试";
            this.btnDebug.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDebug.Visible = false;
            this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
            // 
            // btnPause
            // 
            this.btnPause.AcceptsFocus = false;
            appearance14.BackColor = System.Drawing.Color.Green;
            appearance14.ForeColor = System.Drawing.Color.LightGray;
            this.btnPause.Appearance = appearance14;
            this.btnPause.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnPause.Location = new System.Drawing.Point(88, 51);
            this.btnPause.Name = "btnPause";
            this.btnPause.ShowFocusRect = false;
            this.btnPause.Size = new System.Drawing.Size(73, 31);
            this.btnPause.TabIndex = 89;
            this.btnPause.Tag = "1";
            this.btnPause.Text = "暂停";
            this.btnPause.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // chkJumpAutoLoader
            // 
            this.chkJumpAutoLoader.AutoSize = true;
            this.chkJumpAutoLoader.Location = new System.Drawing.Point(179, 10);
            this.chkJumpAutoLoader.Name = "chkJumpAutoLoader";
            this.chkJumpAutoLoader.Size = new System.Drawing.Size(156, 16);
            this.chkJumpAutoLoader.TabIndex = 91;
            this.chkJumpAutoLoader.Text = "直接扫描(不执行上下片)";
            this.toolTips.SetToolTip(this.chkJumpAutoLoader, "直接扫描,\r\n不执行机械手上下片动作");
            this.chkJumpAutoLoader.UseVisualStyleBackColor = true;
            this.chkJumpAutoLoader.CheckedChanged += new System.EventHandler(this.chkJumpAutoLoader_CheckedChanged);
            // 
            // btnStop
            // 
            this.btnStop.AcceptsFocus = false;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance15.ForeColor = System.Drawing.Color.LightGray;
            this.btnStop.Appearance = appearance15;
            this.btnStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnStop.Location = new System.Drawing.Point(9, 88);
            this.btnStop.Name = "btnStop";
            this.btnStop.ShowFocusRect = false;
            this.btnStop.Size = new System.Drawing.Size(73, 31);
            this.btnStop.TabIndex = 83;
            this.btnStop.Tag = "1";
            this.btnStop.Text = "停止";
            this.btnStop.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.AcceptsFocus = false;
            appearance16.BackColor = System.Drawing.Color.Green;
            appearance16.ForeColor = System.Drawing.Color.LightGray;
            this.btnStart.Appearance = appearance16;
            this.btnStart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnStart.Location = new System.Drawing.Point(9, 51);
            this.btnStart.Name = "btnStart";
            this.btnStart.ShowFocusRect = false;
            this.btnStart.Size = new System.Drawing.Size(73, 31);
            this.btnStart.TabIndex = 83;
            this.btnStart.Tag = "1";
            this.btnStart.Text = "启动";
            this.btnStart.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRight.Name = "splitContainerRight";
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.Controls.Add(this.splitContainerMid);
            this.splitContainerRight.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainerRight.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainerRight.Size = new System.Drawing.Size(940, 821);
            this.splitContainerRight.SplitterDistance = 869;
            this.splitContainerRight.TabIndex = 0;
            // 
            // splitContainerMid
            // 
            this.splitContainerMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMid.Location = new System.Drawing.Point(3, 3);
            this.splitContainerMid.Name = "splitContainerMid";
            this.splitContainerMid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMid.Panel1
            // 
            this.splitContainerMid.Panel1.Controls.Add(this.panelRecipeLayoutCtrl);
            this.splitContainerMid.Panel1.Controls.Add(this.grpboxMapViewTool);
            // 
            // splitContainerMid.Panel2
            // 
            this.splitContainerMid.Panel2.Controls.Add(this.gridView_WafersResult);
            this.splitContainerMid.Size = new System.Drawing.Size(863, 815);
            this.splitContainerMid.SplitterDistance = 650;
            this.splitContainerMid.TabIndex = 46;
            // 
            // panelRecipeLayoutCtrl
            // 
            this.panelRecipeLayoutCtrl.Controls.Add(this.lblCurTotalDefect);
            this.panelRecipeLayoutCtrl.Controls.Add(this.label6);
            this.panelRecipeLayoutCtrl.Controls.Add(this.label66);
            this.panelRecipeLayoutCtrl.Controls.Add(this.picTobeInspect);
            this.panelRecipeLayoutCtrl.Controls.Add(this.picNoneInspect);
            this.panelRecipeLayoutCtrl.Controls.Add(this.picOKDie);
            this.panelRecipeLayoutCtrl.Controls.Add(this.picNGDie);
            this.panelRecipeLayoutCtrl.Controls.Add(this.label65);
            this.panelRecipeLayoutCtrl.Controls.Add(this.label64);
            this.panelRecipeLayoutCtrl.Controls.Add(this.label63);
            this.panelRecipeLayoutCtrl.Controls.Add(this.label2);
            this.panelRecipeLayoutCtrl.Controls.Add(this.lblCurShownWaferID);
            this.panelRecipeLayoutCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecipeLayoutCtrl.Location = new System.Drawing.Point(0, 67);
            this.panelRecipeLayoutCtrl.Name = "panelRecipeLayoutCtrl";
            this.panelRecipeLayoutCtrl.Size = new System.Drawing.Size(863, 583);
            this.panelRecipeLayoutCtrl.TabIndex = 45;
            // 
            // lblCurTotalDefect
            // 
            this.lblCurTotalDefect.AutoSize = true;
            this.lblCurTotalDefect.BackColor = System.Drawing.Color.Transparent;
            this.lblCurTotalDefect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurTotalDefect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCurTotalDefect.Location = new System.Drawing.Point(400, 6);
            this.lblCurTotalDefect.Name = "lblCurTotalDefect";
            this.lblCurTotalDefect.Size = new System.Drawing.Size(0, 12);
            this.lblCurTotalDefect.TabIndex = 91;
            this.lblCurTotalDefect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label6.Location = new System.Drawing.Point(317, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 90;
            this.label6.Text = "已发现缺陷:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label66
            // 
            this.label66.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.White;
            this.label66.Location = new System.Drawing.Point(600, 3);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(41, 12);
            this.label66.TabIndex = 4;
            this.label66.Text = "待检测";
            // 
            // picTobeInspect
            // 
            this.picTobeInspect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picTobeInspect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTobeInspect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTobeInspect.Location = new System.Drawing.Point(577, 2);
            this.picTobeInspect.Name = "picTobeInspect";
            this.picTobeInspect.Size = new System.Drawing.Size(17, 16);
            this.picTobeInspect.TabIndex = 0;
            this.picTobeInspect.TabStop = false;
            // 
            // picNoneInspect
            // 
            this.picNoneInspect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNoneInspect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNoneInspect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picNoneInspect.Location = new System.Drawing.Point(659, 2);
            this.picNoneInspect.Name = "picNoneInspect";
            this.picNoneInspect.Size = new System.Drawing.Size(17, 16);
            this.picNoneInspect.TabIndex = 1;
            this.picNoneInspect.TabStop = false;
            // 
            // picOKDie
            // 
            this.picOKDie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOKDie.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOKDie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOKDie.Location = new System.Drawing.Point(737, 2);
            this.picOKDie.Name = "picOKDie";
            this.picOKDie.Size = new System.Drawing.Size(17, 16);
            this.picOKDie.TabIndex = 2;
            this.picOKDie.TabStop = false;
            // 
            // picNGDie
            // 
            this.picNGDie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNGDie.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNGDie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picNGDie.Location = new System.Drawing.Point(808, 2);
            this.picNGDie.Name = "picNGDie";
            this.picNGDie.Size = new System.Drawing.Size(17, 16);
            this.picNGDie.TabIndex = 3;
            this.picNGDie.TabStop = false;
            // 
            // label65
            // 
            this.label65.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.White;
            this.label65.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label65.Location = new System.Drawing.Point(831, 4);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(29, 12);
            this.label65.TabIndex = 5;
            this.label65.Text = "缺陷";
            // 
            // label64
            // 
            this.label64.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.White;
            this.label64.Location = new System.Drawing.Point(760, 3);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(29, 12);
            this.label64.TabIndex = 6;
            this.label64.Text = "合格";
            // 
            // label63
            // 
            this.label63.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.White;
            this.label63.Location = new System.Drawing.Point(681, 4);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(41, 12);
            this.label63.TabIndex = 7;
            this.label63.Text = "不检测";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 12);
            this.label2.TabIndex = 89;
            this.label2.Text = "Wafer ID:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurShownWaferID
            // 
            this.lblCurShownWaferID.AutoSize = true;
            this.lblCurShownWaferID.BackColor = System.Drawing.Color.Transparent;
            this.lblCurShownWaferID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurShownWaferID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCurShownWaferID.Location = new System.Drawing.Point(71, 6);
            this.lblCurShownWaferID.Name = "lblCurShownWaferID";
            this.lblCurShownWaferID.Size = new System.Drawing.Size(0, 12);
            this.lblCurShownWaferID.TabIndex = 89;
            this.lblCurShownWaferID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpboxMapViewTool
            // 
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            this.grpboxMapViewTool.Appearance = appearance17;
            this.grpboxMapViewTool.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.grpboxMapViewTool.Controls.Add(this.btnFilter);
            this.grpboxMapViewTool.Controls.Add(this.btnInspectAll);
            this.grpboxMapViewTool.Controls.Add(this.btnCleanAll);
            this.grpboxMapViewTool.Controls.Add(this.lblOffsetY);
            this.grpboxMapViewTool.Controls.Add(this.lblOffset);
            this.grpboxMapViewTool.Controls.Add(this.txtOffsetY);
            this.grpboxMapViewTool.Controls.Add(this.txtOffsetX);
            this.grpboxMapViewTool.Controls.Add(this.cbxMoveTo);
            this.grpboxMapViewTool.Controls.Add(this.label4);
            this.grpboxMapViewTool.Controls.Add(this.lblSelectedDies);
            this.grpboxMapViewTool.Controls.Add(this.label3);
            this.grpboxMapViewTool.Controls.Add(this.chkShowCurRecipe);
            this.grpboxMapViewTool.Controls.Add(this.btnSaveMap);
            this.grpboxMapViewTool.Controls.Add(this.btnMarkNormalDIE);
            this.grpboxMapViewTool.Controls.Add(this.btnMarkInspDIE);
            this.grpboxMapViewTool.Controls.Add(this.ckPhysicalName);
            this.grpboxMapViewTool.Controls.Add(this.label69);
            this.grpboxMapViewTool.Controls.Add(this.backgroundColor);
            this.grpboxMapViewTool.Controls.Add(this.ultraComboEditorZoom);
            this.grpboxMapViewTool.Controls.Add(this.label70);
            this.grpboxMapViewTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpboxMapViewTool.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomLeft;
            this.grpboxMapViewTool.Location = new System.Drawing.Point(0, 0);
            this.grpboxMapViewTool.Name = "grpboxMapViewTool";
            this.grpboxMapViewTool.Size = new System.Drawing.Size(863, 67);
            this.grpboxMapViewTool.TabIndex = 44;
            // 
            // btnFilter
            // 
            this.btnFilter.AcceptsFocus = false;
            appearance25.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnFilter.Appearance = appearance25;
            this.btnFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnFilter.Location = new System.Drawing.Point(716, 35);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.ShowFocusRect = false;
            this.btnFilter.Size = new System.Drawing.Size(67, 25);
            this.btnFilter.TabIndex = 100;
            this.btnFilter.Tag = "normal";
            this.btnFilter.Text = "过滤";
            this.btnFilter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnInspectAll
            // 
            this.btnInspectAll.AcceptsFocus = false;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnInspectAll.Appearance = appearance24;
            this.btnInspectAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnInspectAll.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInspectAll.Location = new System.Drawing.Point(129, 35);
            this.btnInspectAll.Name = "btnInspectAll";
            this.btnInspectAll.ShowFocusRect = false;
            this.btnInspectAll.Size = new System.Drawing.Size(61, 25);
            this.btnInspectAll.TabIndex = 99;
            this.btnInspectAll.Tag = "normal";
            this.btnInspectAll.Text = "检测所有";
            this.btnInspectAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnInspectAll.Click += new System.EventHandler(this.btnInspectAll_Click);
            // 
            // btnCleanAll
            // 
            this.btnCleanAll.AcceptsFocus = false;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnCleanAll.Appearance = appearance23;
            this.btnCleanAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCleanAll.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCleanAll.Location = new System.Drawing.Point(192, 35);
            this.btnCleanAll.Name = "btnCleanAll";
            this.btnCleanAll.ShowFocusRect = false;
            this.btnCleanAll.Size = new System.Drawing.Size(59, 25);
            this.btnCleanAll.TabIndex = 98;
            this.btnCleanAll.Tag = "normal";
            this.btnCleanAll.Text = "清除所有";
            this.btnCleanAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCleanAll.Click += new System.EventHandler(this.btnCleanAll_Click);
            // 
            // lblOffsetY
            // 
            this.lblOffsetY.AutoSize = true;
            this.lblOffsetY.ForeColor = System.Drawing.Color.Black;
            this.lblOffsetY.Location = new System.Drawing.Point(714, 11);
            this.lblOffsetY.Name = "lblOffsetY";
            this.lblOffsetY.Size = new System.Drawing.Size(11, 12);
            this.lblOffsetY.TabIndex = 97;
            this.lblOffsetY.Text = "Y";
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.ForeColor = System.Drawing.Color.Black;
            this.lblOffset.Location = new System.Drawing.Point(621, 11);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(41, 12);
            this.lblOffset.TabIndex = 96;
            this.lblOffset.Text = "偏移 X";
            // 
            // txtOffsetY
            // 
            this.txtOffsetY.Location = new System.Drawing.Point(728, 5);
            this.txtOffsetY.Name = "txtOffsetY";
            this.txtOffsetY.Size = new System.Drawing.Size(41, 21);
            this.txtOffsetY.TabIndex = 95;
            this.txtOffsetY.Text = "0";
            // 
            // txtOffsetX
            // 
            this.txtOffsetX.Location = new System.Drawing.Point(667, 5);
            this.txtOffsetX.Name = "txtOffsetX";
            this.txtOffsetX.Size = new System.Drawing.Size(39, 21);
            this.txtOffsetX.TabIndex = 94;
            this.txtOffsetX.Text = "0";
            // 
            // cbxMoveTo
            // 
            this.cbxMoveTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbxMoveTo.ImageList = this.imagelist_MoveToDie;
            appearance18.Image = "Mv_die_Center.png";
            valueListItem1.Appearance = appearance18;
            valueListItem1.DataValue = "Center";
            valueListItem1.DisplayText = "中心";
            appearance19.Image = "Mv_die_LT.png";
            valueListItem2.Appearance = appearance19;
            valueListItem2.DataValue = "LT";
            valueListItem2.DisplayText = "左上角";
            appearance20.Image = "Mv_die_LB.png";
            valueListItem3.Appearance = appearance20;
            valueListItem3.DataValue = "LB";
            valueListItem3.DisplayText = "左下角";
            appearance21.Image = "Mv_die_RT.png";
            valueListItem4.Appearance = appearance21;
            valueListItem4.DataValue = "RT";
            valueListItem4.DisplayText = "右上角";
            appearance22.Image = "Mv_die_RT.png";
            valueListItem5.Appearance = appearance22;
            valueListItem5.DataValue = "RB";
            valueListItem5.DisplayText = "右下角";
            appearance28.Image = "Mv_die_spec.png";
            valueListItem6.Appearance = appearance28;
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = "Spec";
            valueListItem6.DisplayText = "指定偏移";
            this.cbxMoveTo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cbxMoveTo.Location = new System.Drawing.Point(548, 5);
            this.cbxMoveTo.Name = "cbxMoveTo";
            this.cbxMoveTo.Size = new System.Drawing.Size(67, 21);
            this.cbxMoveTo.TabIndex = 15;
            this.cbxMoveTo.ValueChanged += new System.EventHandler(this.cbxMoveTo_ValueChanged);
            // 
            // imagelist_MoveToDie
            // 
            this.imagelist_MoveToDie.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelist_MoveToDie.ImageStream")));
            this.imagelist_MoveToDie.TransparentColor = System.Drawing.Color.Transparent;
            this.imagelist_MoveToDie.Images.SetKeyName(0, "Mv_die_LT.png");
            this.imagelist_MoveToDie.Images.SetKeyName(1, "Mv_die_LB.png");
            this.imagelist_MoveToDie.Images.SetKeyName(2, "Mv_die_RT.png");
            this.imagelist_MoveToDie.Images.SetKeyName(3, "Mv_die_RB.png");
            this.imagelist_MoveToDie.Images.SetKeyName(4, "Mv_die_spec.png");
            this.imagelist_MoveToDie.Images.SetKeyName(5, "Mv_die_Center.png");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(489, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 93;
            this.label4.Text = "双击定位";
            // 
            // lblSelectedDies
            // 
            this.lblSelectedDies.AutoSize = true;
            this.lblSelectedDies.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectedDies.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSelectedDies.Location = new System.Drawing.Point(385, 44);
            this.lblSelectedDies.Name = "lblSelectedDies";
            this.lblSelectedDies.Size = new System.Drawing.Size(0, 12);
            this.lblSelectedDies.TabIndex = 91;
            this.lblSelectedDies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(326, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 91;
            this.label3.Text = "选中DIE:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowCurRecipe
            // 
            this.chkShowCurRecipe.AutoSize = true;
            this.chkShowCurRecipe.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkShowCurRecipe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkShowCurRecipe.Location = new System.Drawing.Point(8, 9);
            this.chkShowCurRecipe.Name = "chkShowCurRecipe";
            this.chkShowCurRecipe.Size = new System.Drawing.Size(76, 16);
            this.chkShowCurRecipe.TabIndex = 88;
            this.chkShowCurRecipe.Tag = "";
            this.chkShowCurRecipe.Text = "显示当前";
            this.chkShowCurRecipe.UseVisualStyleBackColor = false;
            this.chkShowCurRecipe.CheckedChanged += new System.EventHandler(this.chkShowCurRecipe_CheckedChanged);
            // 
            // btnSaveMap
            // 
            this.btnSaveMap.AcceptsFocus = false;
            appearance26.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnSaveMap.Appearance = appearance26;
            this.btnSaveMap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSaveMap.Location = new System.Drawing.Point(253, 35);
            this.btnSaveMap.Name = "btnSaveMap";
            this.btnSaveMap.ShowFocusRect = false;
            this.btnSaveMap.Size = new System.Drawing.Size(67, 25);
            this.btnSaveMap.TabIndex = 87;
            this.btnSaveMap.Tag = "normal";
            this.btnSaveMap.Text = "保存MAP";
            this.btnSaveMap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSaveMap.Click += new System.EventHandler(this.btnSaveMap_Click);
            // 
            // btnMarkNormalDIE
            // 
            this.btnMarkNormalDIE.AcceptsFocus = false;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnMarkNormalDIE.Appearance = appearance4;
            this.btnMarkNormalDIE.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnMarkNormalDIE.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMarkNormalDIE.Location = new System.Drawing.Point(68, 35);
            this.btnMarkNormalDIE.Name = "btnMarkNormalDIE";
            this.btnMarkNormalDIE.ShowFocusRect = false;
            this.btnMarkNormalDIE.Size = new System.Drawing.Size(59, 25);
            this.btnMarkNormalDIE.TabIndex = 87;
            this.btnMarkNormalDIE.Tag = "normal";
            this.btnMarkNormalDIE.Text = "不检测DIE";
            this.btnMarkNormalDIE.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMarkNormalDIE.Click += new System.EventHandler(this.OnDefineDie);
            // 
            // btnMarkInspDIE
            // 
            this.btnMarkInspDIE.AcceptsFocus = false;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnMarkInspDIE.Appearance = appearance5;
            this.btnMarkInspDIE.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnMarkInspDIE.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMarkInspDIE.Location = new System.Drawing.Point(7, 35);
            this.btnMarkInspDIE.Name = "btnMarkInspDIE";
            this.btnMarkInspDIE.ShowFocusRect = false;
            this.btnMarkInspDIE.Size = new System.Drawing.Size(59, 25);
            this.btnMarkInspDIE.TabIndex = 87;
            this.btnMarkInspDIE.Tag = "inspect";
            this.btnMarkInspDIE.Text = "检测DIE";
            this.btnMarkInspDIE.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMarkInspDIE.Click += new System.EventHandler(this.OnDefineDie);
            // 
            // ckPhysicalName
            // 
            this.ckPhysicalName.AutoSize = true;
            this.ckPhysicalName.ForeColor = System.Drawing.Color.Black;
            this.ckPhysicalName.Location = new System.Drawing.Point(90, 9);
            this.ckPhysicalName.Name = "ckPhysicalName";
            this.ckPhysicalName.Size = new System.Drawing.Size(72, 16);
            this.ckPhysicalName.TabIndex = 49;
            this.ckPhysicalName.Tag = "PhysicalName";
            this.ckPhysicalName.Text = "显示编号";
            this.ckPhysicalName.UseVisualStyleBackColor = true;
            this.ckPhysicalName.CheckedChanged += new System.EventHandler(this.OnShowDieIDCheckChanged);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(367, 12);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(29, 12);
            this.label69.TabIndex = 50;
            this.label69.Text = "缩放";
            // 
            // backgroundColor
            // 
            this.backgroundColor.AutoSize = false;
            this.backgroundColor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.backgroundColor.DefaultColor = System.Drawing.Color.Transparent;
            this.backgroundColor.Location = new System.Drawing.Point(226, 5);
            this.backgroundColor.Name = "backgroundColor";
            this.backgroundColor.Size = new System.Drawing.Size(117, 24);
            this.backgroundColor.TabIndex = 48;
            this.backgroundColor.Text = "Transparent";
            this.backgroundColor.ColorChanged += new System.EventHandler(this.backgroundColor_ColorChanged);
            // 
            // ultraComboEditorZoom
            // 
            this.ultraComboEditorZoom.AutoSize = false;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton2.Key = "zoomout";
            editorButton2.Text = "-";
            this.ultraComboEditorZoom.ButtonsLeft.Add(editorButton2);
            editorButton1.Key = "zoomin";
            editorButton1.Text = "+";
            this.ultraComboEditorZoom.ButtonsRight.Add(editorButton1);
            this.ultraComboEditorZoom.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            valueListItem7.DataValue = "50%";
            valueListItem7.DisplayText = "50%";
            valueListItem8.DataValue = "75%";
            valueListItem8.DisplayText = "75%";
            valueListItem9.DataValue = "100%";
            valueListItem9.DisplayText = "100%";
            valueListItem10.DataValue = "120%";
            valueListItem10.DisplayText = "120%";
            valueListItem11.DataValue = "140%";
            valueListItem11.DisplayText = "140%";
            valueListItem12.DataValue = "160%";
            valueListItem12.DisplayText = "160%";
            valueListItem13.DataValue = "180%";
            valueListItem13.DisplayText = "180%";
            valueListItem14.DataValue = "200%";
            valueListItem14.DisplayText = "200%";
            this.ultraComboEditorZoom.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this.ultraComboEditorZoom.Location = new System.Drawing.Point(402, 6);
            this.ultraComboEditorZoom.Name = "ultraComboEditorZoom";
            this.ultraComboEditorZoom.Size = new System.Drawing.Size(78, 24);
            this.ultraComboEditorZoom.TabIndex = 46;
            this.ultraComboEditorZoom.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorZoom_EditorButtonClick);
            this.ultraComboEditorZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorZoom_KeyDown);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Location = new System.Drawing.Point(168, 11);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(53, 12);
            this.label70.TabIndex = 47;
            this.label70.Text = "背景颜色";
            // 
            // gridView_WafersResult
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.gridView_WafersResult.DisplayLayout.Appearance = appearance29;
            this.gridView_WafersResult.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn13.Header.Caption = "Lot";
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 85;
            ultraGridColumn20.Header.Caption = "产品 ID";
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Width = 277;
            ultraGridColumn27.Header.Caption = "总DIE数";
            ultraGridColumn27.Header.VisiblePosition = 2;
            ultraGridColumn27.Width = 95;
            ultraGridColumn28.Header.Caption = "已扫描DIE";
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn28.Width = 89;
            ultraGridColumn29.Header.Caption = "完好DIE";
            ultraGridColumn29.Header.VisiblePosition = 4;
            ultraGridColumn29.Width = 95;
            ultraGridColumn30.Header.Caption = "缺陷DIE";
            ultraGridColumn30.Header.VisiblePosition = 5;
            ultraGridColumn30.Width = 88;
            ultraGridColumn31.Format = "P2";
            ultraGridColumn31.Header.Caption = "良率";
            ultraGridColumn31.Header.VisiblePosition = 6;
            ultraGridColumn31.Width = 86;
            ultraGridColumn32.Header.Caption = "缺陷数";
            ultraGridColumn32.Header.VisiblePosition = 7;
            ultraGridColumn32.Width = 101;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn20,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32});
            this.gridView_WafersResult.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance27.TextHAlignAsString = "Left";
            this.gridView_WafersResult.DisplayLayout.CaptionAppearance = appearance27;
            this.gridView_WafersResult.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            this.gridView_WafersResult.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
            this.gridView_WafersResult.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridView_WafersResult.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_WafersResult.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_WafersResult.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridView_WafersResult.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridView_WafersResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridView_WafersResult.DisplayLayout.Override.RowSelectorWidth = 30;
            this.gridView_WafersResult.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridView_WafersResult.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridView_WafersResult.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridView_WafersResult.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridView_WafersResult.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridView_WafersResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView_WafersResult.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridView_WafersResult.Location = new System.Drawing.Point(0, 0);
            this.gridView_WafersResult.Name = "gridView_WafersResult";
            this.gridView_WafersResult.Size = new System.Drawing.Size(863, 161);
            this.gridView_WafersResult.TabIndex = 45;
            this.gridView_WafersResult.Text = "检测结果(双击可查看缺陷Map)";
            this.gridView_WafersResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gridView_WafersResult.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridView_WafersResult_InitializeRow);
            this.gridView_WafersResult.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridView_WafersResult_DoubleClickRow);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainerMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1452, 821);
            this.panelMain.TabIndex = 122;
            // 
            // docks
            // 
            this.docks.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.UltraFast;
            this.docks.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.ActiveCaptionProperties;
            appearance30.FontData.Name = "Arial";
            appearance30.FontData.SizeInPoints = 9F;
            appearance30.ForeColor = System.Drawing.Color.Navy;
            this.docks.DefaultPaneSettings.Appearance = appearance30;
            dockAreaPane5.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane5.DockedBefore = new System.Guid("d1376a47-bb26-466f-b159-0cfd401123c0");
            dockAreaPane5.FloatingLocation = new System.Drawing.Point(528, 639);
            dockAreaPane5.Size = new System.Drawing.Size(1145, 150);
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DockedBefore = new System.Guid("e28bdb4f-9c51-4065-b358-88fc1c71794e");
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(350, 231);
            dockableControlPane4.Closed = true;
            dockableControlPane4.Control = this.messageGridViewer1;
            dockableControlPane4.Key = "Output";
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(273, 442, 786, 209);
            appearance31.Image = "输出.png";
            dockableControlPane4.Settings.Appearance = appearance31;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            dockableControlPane4.Text = "Output Window";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
            dockAreaPane1.Size = new System.Drawing.Size(722, 253);
            dockAreaPane3.DockedBefore = new System.Guid("716c2bc0-eeb5-427a-8641-d403eeda4cf9");
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(457, 372);
            dockableControlPane1.Closed = true;
            dockableControlPane1.Control = this.ucMainControlPanel1;
            dockableControlPane1.Key = "MainControl";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(161, 3, 746, 258);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "控制面板";
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane3.Size = new System.Drawing.Size(746, 336);
            dockAreaPane4.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(285, 344);
            dockableControlPane3.Closed = true;
            dockableControlPane3.Control = this.panelCamera;
            dockableControlPane3.Key = "Camera";
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(195, 150, 419, 342);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Camera";
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane4.Size = new System.Drawing.Size(526, 408);
            this.docks.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane5,
            dockAreaPane1,
            dockAreaPane3,
            dockAreaPane4});
            this.docks.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.AeroPreview;
            this.docks.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.Translucent;
            this.docks.HostControl = this;
            this.docks.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Binary;
            this.docks.SettingsKey = "InspectForm.docks";
            this.docks.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.ToolWindow;
            // 
            // _FormExposureWindowAutoHideControl
            // 
            this._FormExposureWindowAutoHideControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowAutoHideControl.Location = new System.Drawing.Point(600, 149);
            this._FormExposureWindowAutoHideControl.Name = "_FormExposureWindowAutoHideControl";
            this._FormExposureWindowAutoHideControl.Owner = this.docks;
            this._FormExposureWindowAutoHideControl.Size = new System.Drawing.Size(390, 652);
            this._FormExposureWindowAutoHideControl.TabIndex = 18;
            // 
            // _FormExposureWindowUnpinnedTabAreaRight
            // 
            this._FormExposureWindowUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FormExposureWindowUnpinnedTabAreaRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaRight.Location = new System.Drawing.Point(1452, 0);
            this._FormExposureWindowUnpinnedTabAreaRight.Name = "_FormExposureWindowUnpinnedTabAreaRight";
            this._FormExposureWindowUnpinnedTabAreaRight.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 821);
            this._FormExposureWindowUnpinnedTabAreaRight.TabIndex = 15;
            // 
            // _FormExposureWindowUnpinnedTabAreaBottom
            // 
            this._FormExposureWindowUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FormExposureWindowUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 821);
            this._FormExposureWindowUnpinnedTabAreaBottom.Name = "_FormExposureWindowUnpinnedTabAreaBottom";
            this._FormExposureWindowUnpinnedTabAreaBottom.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1452, 0);
            this._FormExposureWindowUnpinnedTabAreaBottom.TabIndex = 17;
            // 
            // _FormExposureWindowUnpinnedTabAreaTop
            // 
            this._FormExposureWindowUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FormExposureWindowUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._FormExposureWindowUnpinnedTabAreaTop.Name = "_FormExposureWindowUnpinnedTabAreaTop";
            this._FormExposureWindowUnpinnedTabAreaTop.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaTop.Size = new System.Drawing.Size(1452, 0);
            this._FormExposureWindowUnpinnedTabAreaTop.TabIndex = 16;
            // 
            // _FormExposureWindowUnpinnedTabAreaLeft
            // 
            this._FormExposureWindowUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FormExposureWindowUnpinnedTabAreaLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._FormExposureWindowUnpinnedTabAreaLeft.Name = "_FormExposureWindowUnpinnedTabAreaLeft";
            this._FormExposureWindowUnpinnedTabAreaLeft.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 821);
            this._FormExposureWindowUnpinnedTabAreaLeft.TabIndex = 14;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.docks;
            this.windowDockingArea4.Size = new System.Drawing.Size(1145, 155);
            this.windowDockingArea4.TabIndex = 0;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow2);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea3.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.docks;
            this.windowDockingArea3.Size = new System.Drawing.Size(722, 253);
            this.windowDockingArea3.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.messageGridViewer1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.docks;
            this.dockableWindow2.Size = new System.Drawing.Size(722, 253);
            this.dockableWindow2.TabIndex = 123;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.ucMainControlPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.docks;
            this.dockableWindow3.Size = new System.Drawing.Size(746, 336);
            this.dockableWindow3.TabIndex = 124;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.panelCamera);
            this.dockableWindow4.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.docks;
            this.dockableWindow4.Size = new System.Drawing.Size(526, 408);
            this.dockableWindow4.TabIndex = 125;
            // 
            // panelDebugContainer
            // 
            this.panelDebugContainer.PopupControl = this.panelDebug;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.docks;
            this.windowDockingArea1.Size = new System.Drawing.Size(746, 336);
            this.windowDockingArea1.TabIndex = 0;
            // 
            // windowDockingArea5
            // 
            this.windowDockingArea5.Controls.Add(this.dockableWindow4);
            this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea5.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea5.Name = "windowDockingArea5";
            this.windowDockingArea5.Owner = this.docks;
            this.windowDockingArea5.Size = new System.Drawing.Size(526, 408);
            this.windowDockingArea5.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(13, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 23);
            this.button1.TabIndex = 96;
            this.button1.Text = "PLC地址测试";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormInspectWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1452, 844);
            this.Controls.Add(this._FormExposureWindowAutoHideControl);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.windowDockingArea4);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaTop);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaRight);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaLeft);
            this.Controls.Add(this.statusBar);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(638, 476);
            this.Name = "FormInspectWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormInspectWindow";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInspectWindow_FormClosing);
            this.Load += new System.EventHandler(this.FormInspectWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInspectWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedJobName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.panelCST.ResumeLayout(false);
            this.panelDebug.ClientArea.ResumeLayout(false);
            this.panelDebug.ClientArea.PerformLayout();
            this.panelDebug.ResumeLayout(false);
            this.panelCmdStripe.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMap)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBtnArea)).EndInit();
            this.ultraGroupBoxBtnArea.ResumeLayout(false);
            this.ultraGroupBoxBtnArea.PerformLayout();
            this.splitContainerRight.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            this.splitContainerMid.Panel1.ResumeLayout(false);
            this.splitContainerMid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMid)).EndInit();
            this.splitContainerMid.ResumeLayout(false);
            this.panelRecipeLayoutCtrl.ResumeLayout(false);
            this.panelRecipeLayoutCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTobeInspect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoneInspect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOKDie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNGDie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpboxMapViewTool)).EndInit();
            this.grpboxMapViewTool.ResumeLayout(false);
            this.grpboxMapViewTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMoveTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_WafersResult)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.docks)).EndInit();
            this.windowDockingArea3.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.windowDockingArea5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
