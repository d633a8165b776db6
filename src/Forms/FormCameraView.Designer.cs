namespace AT.Workflow.Forms
{
    partial class FormCameraView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCameraView));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("f3206a10-5139-462d-b750-80bccecbb778"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("cd014b60-b7ca-4b16-bd42-65295310a7c3"), new System.Guid("f3206a10-5139-462d-b750-80bccecbb778"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("BF_DF_Option");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonGeneral");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupOpen");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("OpenCamera", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenFile");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupOperate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("stageCtrl", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlarmReset");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("loadwafer");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("stageCtrl", "");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenFile");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("OpenCamera", "");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlarmReset");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("loadwafer");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ucMainControlPanel1 = new Storm.WaferStage.Common.UCMainControlPanel();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dock = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FormCameraViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCameraViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCameraViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCameraViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCameraViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.mdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.dock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucMainControlPanel1
            // 
            this.ucMainControlPanel1.Location = new System.Drawing.Point(0, 18);
            this.ucMainControlPanel1.Name = "ucMainControlPanel1";
            this.ucMainControlPanel1.Size = new System.Drawing.Size(749, 316);
            this.ucMainControlPanel1.TabIndex = 92;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(295, 234);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OFF.png");
            this.imageList1.Images.SetKeyName(1, "ON.png");
            this.imageList1.Images.SetKeyName(2, "Open.png");
            this.imageList1.Images.SetKeyName(3, "CrossbandBox_16x16.png");
            this.imageList1.Images.SetKeyName(4, "CrossbandBox_32x32.png");
            this.imageList1.Images.SetKeyName(5, "Delete_16x16.png");
            this.imageList1.Images.SetKeyName(6, "Delete_32x32.png");
            this.imageList1.Images.SetKeyName(7, "Design_32x32.ico");
            this.imageList1.Images.SetKeyName(8, "FolderPanel_16x16.png");
            this.imageList1.Images.SetKeyName(9, "FolderPanel_32x32.png");
            this.imageList1.Images.SetKeyName(10, "Moveimg.png");
            this.imageList1.Images.SetKeyName(11, "Moveimg16.png");
            this.imageList1.Images.SetKeyName(12, "MoveStage.png");
            this.imageList1.Images.SetKeyName(13, "MoveStage16.png");
            this.imageList1.Images.SetKeyName(14, "passive_focus.png");
            this.imageList1.Images.SetKeyName(15, "Pointer_16x16.png");
            this.imageList1.Images.SetKeyName(16, "Pointer_32x32.png");
            this.imageList1.Images.SetKeyName(17, "realtime_focus.png");
            this.imageList1.Images.SetKeyName(18, "SnapToCells_32x32.png");
            this.imageList1.Images.SetKeyName(19, "stop_focus.png");
            this.imageList1.Images.SetKeyName(20, "Zoom2_16x16.png");
            this.imageList1.Images.SetKeyName(21, "Zoom100_16x16.png");
            this.imageList1.Images.SetKeyName(22, "Zoom100_32x32.png");
            this.imageList1.Images.SetKeyName(23, "ZoomIn_32x32.png");
            this.imageList1.Images.SetKeyName(24, "ZoomOut_32x32.png");
            this.imageList1.Images.SetKeyName(25, "输出.png");
            this.imageList1.Images.SetKeyName(26, "输出16.png");
            this.imageList1.Images.SetKeyName(27, "ZoomIn_16x16.png");
            this.imageList1.Images.SetKeyName(28, "ZoomOut_16x16.png");
            this.imageList1.Images.SetKeyName(29, "openCamera.png");
            this.imageList1.Images.SetKeyName(30, "openfile_32x32.png");
            this.imageList1.Images.SetKeyName(31, "相机.png");
            this.imageList1.Images.SetKeyName(32, "启动聚焦1.png");
            this.imageList1.Images.SetKeyName(33, "启动聚焦2.png");
            this.imageList1.Images.SetKeyName(34, "停止聚焦1.png");
            this.imageList1.Images.SetKeyName(35, "BORules_32x32.png");
            this.imageList1.Images.SetKeyName(36, "DF1.png");
            this.imageList1.Images.SetKeyName(37, "BF1.png");
            this.imageList1.Images.SetKeyName(38, "controlpad_32.png");
            // 
            // dock
            // 
            this.dock.CompressUnpinnedTabs = false;
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(274, 276);
            dockableControlPane1.Closed = true;
            dockableControlPane1.Control = this.ucMainControlPanel1;
            dockableControlPane1.Key = "panelStage";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(230, 170, 727, 319);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "控制面板";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(749, 334);
            this.dock.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.dock.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.VisualStudio2008;
            this.dock.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.dock.HostControl = this;
            this.dock.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            this.dock.PaneHidden += new Infragistics.Win.UltraWinDock.PaneHiddenEventHandler(this.dock_PaneHidden);
            // 
            // _FormCameraViewUnpinnedTabAreaLeft
            // 
            this._FormCameraViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FormCameraViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCameraViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 143);
            this._FormCameraViewUnpinnedTabAreaLeft.Name = "_FormCameraViewUnpinnedTabAreaLeft";
            this._FormCameraViewUnpinnedTabAreaLeft.Owner = this.dock;
            this._FormCameraViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 623);
            this._FormCameraViewUnpinnedTabAreaLeft.TabIndex = 78;
            // 
            // _FormCameraViewUnpinnedTabAreaRight
            // 
            this._FormCameraViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FormCameraViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCameraViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(1168, 143);
            this._FormCameraViewUnpinnedTabAreaRight.Name = "_FormCameraViewUnpinnedTabAreaRight";
            this._FormCameraViewUnpinnedTabAreaRight.Owner = this.dock;
            this._FormCameraViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 623);
            this._FormCameraViewUnpinnedTabAreaRight.TabIndex = 79;
            // 
            // _FormCameraViewUnpinnedTabAreaTop
            // 
            this._FormCameraViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FormCameraViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCameraViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 143);
            this._FormCameraViewUnpinnedTabAreaTop.Name = "_FormCameraViewUnpinnedTabAreaTop";
            this._FormCameraViewUnpinnedTabAreaTop.Owner = this.dock;
            this._FormCameraViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(1164, 0);
            this._FormCameraViewUnpinnedTabAreaTop.TabIndex = 80;
            // 
            // _FormCameraViewUnpinnedTabAreaBottom
            // 
            this._FormCameraViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FormCameraViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCameraViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 766);
            this._FormCameraViewUnpinnedTabAreaBottom.Name = "_FormCameraViewUnpinnedTabAreaBottom";
            this._FormCameraViewUnpinnedTabAreaBottom.Owner = this.dock;
            this._FormCameraViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1164, 0);
            this._FormCameraViewUnpinnedTabAreaBottom.TabIndex = 81;
            // 
            // _FormCameraViewAutoHideControl
            // 
            this._FormCameraViewAutoHideControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCameraViewAutoHideControl.Location = new System.Drawing.Point(4, 143);
            this._FormCameraViewAutoHideControl.Name = "_FormCameraViewAutoHideControl";
            this._FormCameraViewAutoHideControl.Owner = this.dock;
            this._FormCameraViewAutoHideControl.Size = new System.Drawing.Size(0, 623);
            this._FormCameraViewAutoHideControl.TabIndex = 82;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 766);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1172, 23);
            this.statusBar.TabIndex = 84;
            this.statusBar.Text = "Ready";
            // 
            // mdiManager
            // 
            this.mdiManager.MdiParent = this;
            this.mdiManager.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Right
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1168, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Right";
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 623);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // tools
            // 
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(AT.Workflow.WinForms.FormBase);
            this.tools.ImageListLarge = this.imageList1;
            this.tools.ImageListSmall = this.imageList1;
            this.tools.MiniToolbar.ToolRowCount = 1;
            this.tools.Office2007UICompatibility = false;
            optionSet1.AllowAllUp = false;
            optionSet2.AllowAllUp = false;
            this.tools.OptionSets.Add(optionSet1);
            this.tools.OptionSets.Add(optionSet2);
            this.tools.Ribbon.ApplicationMenuButtonImage = ((System.Drawing.Image)(resources.GetObject("tools.Ribbon.ApplicationMenuButtonImage")));
            this.tools.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.None;
            ribbonTab1.Caption = "Home";
            ribbonGroup1.Caption = "Open";
            stateButtonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool1});
            ribbonGroup2.Caption = "Operate";
            stateButtonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            buttonTool2,
            buttonTool3});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.tools.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.tools.Ribbon.TabItemToolbar.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            this.tools.Ribbon.Visible = true;
            this.tools.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tools.ShowFullMenusDelay = 500;
            this.tools.ShowQuickCustomizeButton = false;
            this.tools.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            appearance1.Image = "controlpad_32.png";
            stateButtonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = "controlpad_32.png";
            stateButtonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            stateButtonTool3.SharedPropsInternal.Caption = "控制面板";
            appearance3.Image = "openfile_32x32.png";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            buttonTool4.SharedPropsInternal.Caption = "File";
            appearance4.Image = "相机.png";
            stateButtonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            stateButtonTool4.SharedPropsInternal.Caption = "Camera";
            appearance5.Image = "BORules_32x32.png";
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = "BORules_32x32.png";
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool5.SharedPropsInternal.Caption = "告警清除";
            appearance7.Image = 4;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool6.SharedPropsInternal.Caption = "上下片";
            this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            buttonTool4,
            stateButtonTool4,
            buttonTool5,
            buttonTool6});
            this.tools.UseLargeImagesOnToolbar = true;
            this.tools.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tools_ToolClick);
            this.tools.ToolKeyDown += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(this.tools_ToolKeyDown);
            this.tools.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.tools_ToolValueChanged);
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Left
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Left";
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 623);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Bottom
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 766);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Bottom";
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1172, 0);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tools;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Top
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Top";
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1172, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.dock;
            this.windowDockingArea1.Size = new System.Drawing.Size(749, 334);
            this.windowDockingArea1.TabIndex = 0;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.ucMainControlPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.dock;
            this.dockableWindow1.Size = new System.Drawing.Size(749, 334);
            this.dockableWindow1.TabIndex = 88;
            // 
            // FormCameraView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1172, 789);
            this.Controls.Add(this._FormCameraViewAutoHideControl);
            this.Controls.Add(this._FormCameraViewUnpinnedTabAreaTop);
            this.Controls.Add(this._FormCameraViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormCameraViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._FormCameraViewUnpinnedTabAreaRight);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormCameraView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCameraView_FormClosing);
            this.Load += new System.EventHandler(this.FormCameraView_Load);
            this.Resize += new System.EventHandler(this.FormProductSetup_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _FormCameraViewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager dock;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCameraViewUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCameraViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCameraViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCameraViewUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager mdiManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Left;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Top;
        private Storm.WaferStage.Common.UCMainControlPanel ucMainControlPanel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
    }
}
