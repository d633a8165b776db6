using AT.Workflow.WinForms;
namespace CALRIVAN.Workflow.Forms
{
    partial class FormCalibrateManager
    {
        private AT.WaferStage.Common.UCAxisStatus ucAxisStatus1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private AT.WaferStage.Common.UCAxisControl ucAxisControl1;
        private AT.Logging.OutputViewer outputViewer;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxBackColor;
        private System.Windows.Forms.Panel panelMatch;
        private System.Windows.Forms.Panel panelCamera;
        private Infragistics.Win.Misc.UltraSplitter splitter_camera;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMoveVerticalEdgeToCenter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMoveIntersectionToCenter;
        private System.Windows.Forms.ToolStripMenuItem toolStripDisplayHEdgeCoordinate;
        private System.Windows.Forms.ToolStripMenuItem toolStripDisplayVEdgeCoordinate;
        private System.Windows.Forms.ToolStripMenuItem toolStripSavePic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinDock.AutoHideControl _FormCalibrateManagerAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeItem;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCalibrateManagerUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCalibrateManagerUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCalibrateManagerUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormCalibrateManagerUnpinnedTabAreaLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnStart;
        private Infragistics.Win.Misc.UltraButton btnHalt;
        private Infragistics.Win.Misc.UltraButton btnStop;
        private Infragistics.Win.Misc.UltraButton btnApply;
        private System.Windows.Forms.Panel panelResult;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        private Infragistics.Win.Misc.UltraButton btnResult;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode8 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode9 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode10 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode11 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode12 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalibrateManager));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonGeneral");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupOperator");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEncloseStage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEjectStage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnMoveToCenter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("passiveFocus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoFocus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnStopFocus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCtrlWin");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCloseWin");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("View");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowCamera", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("btnShowMatch", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("stageCtrl", "");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupParameter");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("reflex_light_brightness");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRefLight_switch");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("trans_light_brightness");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("trans_light_switch", "");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("comboLens");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupImage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ActualSize");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomIn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomOut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FitZoom");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Select", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SelROI", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CleanAllROI");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveStage", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveImage", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowPosGrey", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Any", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_H", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_V", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Angle", "imageStateBtnGrp");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("comboLens");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOpenDMD");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoadShutter");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoadImage");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCloseDMD");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnHalt");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnStopFocus");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEjectStage");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEncloseStage");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoFocus");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnMoveToCenter");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnStartTest");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnChuckCenter");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool3 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("reflex_light_brightness");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoad");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOFF");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRefLight_switch");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool4 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPattern");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOrthoganality");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnParallelism");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCCDoffDMD");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFMTest");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCtrlWin");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCloseWin");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ActualSize");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomIn");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomOut");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FitZoom");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CleanAllROI");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowPosGrey", "");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowCamera", "");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("btnShowMatch", "");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("output", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("stageCtrl", "");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Select", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("SelROI", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveStage", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MoveImage", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool5 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("trans_light_brightness");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool23 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("trans_light_switch", "");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("passiveFocus");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool24 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Any", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool25 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_H", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool26 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_V", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool27 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolLine_Angle", "imageStateBtnGrp");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("bd265be7-d308-4eb6-855a-1a5c807b1faa"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c2fb9119-2435-4c67-bef4-a6c40d91e438"), new System.Guid("6e879984-93df-45dc-b993-bbc0ae335a5a"), 0, new System.Guid("bd265be7-d308-4eb6-855a-1a5c807b1faa"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("66265b5e-582a-4d7a-a983-45393b5e8bb1"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("03719008-0ef7-4788-b24a-5e57089b2de7"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("66265b5e-582a-4d7a-a983-45393b5e8bb1"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("6e879984-93df-45dc-b993-bbc0ae335a5a"));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucAxisControl1 = new AT.WaferStage.Common.UCAxisControl();
            this.ucAxisStatus1 = new AT.WaferStage.Common.UCAxisStatus();
            this.ultraTreeItem = new Infragistics.Win.UltraWinTree.UltraTree();
            this.outputViewer = new AT.Logging.OutputViewer();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxBackColor = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelResult = new System.Windows.Forms.Panel();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnResult = new Infragistics.Win.Misc.UltraButton();
            this.btnStart = new Infragistics.Win.Misc.UltraButton();
            this.btnHalt = new Infragistics.Win.Misc.UltraButton();
            this.btnStop = new Infragistics.Win.Misc.UltraButton();
            this.btnApply = new Infragistics.Win.Misc.UltraButton();
            this.splitter_camera = new Infragistics.Win.Misc.UltraSplitter();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMoveVerticalEdgeToCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMoveIntersectionToCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDisplayHEdgeCoordinate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDisplayVEdgeCoordinate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSavePic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMatch = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FormCalibrateManagerUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCalibrateManagerUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCalibrateManagerUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCalibrateManagerUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormCalibrateManagerAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackColor)).BeginInit();
            this.groupBoxBackColor.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelCamera.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.windowDockingArea3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ucAxisControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucAxisStatus1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1121, 169);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ucAxisControl1
            // 
            this.ucAxisControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAxisControl1.Location = new System.Drawing.Point(3, 3);
            this.ucAxisControl1.Name = "ucAxisControl1";
            this.ucAxisControl1.Size = new System.Drawing.Size(554, 163);
            this.ucAxisControl1.TabIndex = 2;
            // 
            // ucAxisStatus1
            // 
            this.ucAxisStatus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAxisStatus1.Location = new System.Drawing.Point(563, 3);
            this.ucAxisStatus1.Name = "ucAxisStatus1";
            this.ucAxisStatus1.Size = new System.Drawing.Size(555, 163);
            this.ucAxisStatus1.TabIndex = 1;
            // 
            // ultraTreeItem
            // 
            this.ultraTreeItem.HideSelection = false;
            this.ultraTreeItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTreeItem.Location = new System.Drawing.Point(0, 22);
            this.ultraTreeItem.Name = "ultraTreeItem";
            this.ultraTreeItem.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode3.Key = "lensSize";
            ultraTreeNode3.Text = "镜头倍率";
            ultraTreeNode4.Key = "pixelSize";
            ultraTreeNode4.Text = "像素大小";
            ultraTreeNode5.Key = "distortion";
            ultraTreeNode5.Text = "畸变";
            ultraTreeNode6.Key = "camera_with_mask_orth";
            ultraTreeNode6.Text = "相机与待测物正交性";
            ultraTreeNode7.Key = "LCam_with_SCam_Degree";
            ultraTreeNode7.Text = "线阵与面阵夹角";
            ultraTreeNode8.Key = "LCam_with_SCam_Offset";
            ultraTreeNode8.Text = "线阵与面阵中心偏差";
            ultraTreeNode2.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode3,
            ultraTreeNode4,
            ultraTreeNode5,
            ultraTreeNode6,
            ultraTreeNode7,
            ultraTreeNode8});
            ultraTreeNode2.Text = "相机/镜头相关";
            ultraTreeNode10.Key = "stage_zoom";
            ultraTreeNode10.Text = "平台缩放";
            ultraTreeNode11.Key = "Theta_with_XY_Offset";
            ultraTreeNode11.Text = "θ与平台中心偏差";
            ultraTreeNode12.Key = "chunk_flatness";
            ultraTreeNode12.Text = "Chunk平整度";
            ultraTreeNode9.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode10,
            ultraTreeNode11,
            ultraTreeNode12});
            ultraTreeNode9.Text = "运动平台";
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode9});
            ultraTreeNode1.Text = "标定项";
            this.ultraTreeItem.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            this.ultraTreeItem.Size = new System.Drawing.Size(170, 424);
            this.ultraTreeItem.TabIndex = 83;
            this.ultraTreeItem.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTreeItem_AfterSelect);
            // 
            // outputViewer
            // 
            this.outputViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputViewer.Location = new System.Drawing.Point(0, 0);
            this.outputViewer.MaxLens = 1000;
            this.outputViewer.Name = "outputViewer";
            this.outputViewer.Size = new System.Drawing.Size(355, 358);
            this.outputViewer.TabIndex = 0;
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
            this.imageList1.Images.SetKeyName(14, "Pointer_16x16.png");
            this.imageList1.Images.SetKeyName(15, "Pointer_32x32.png");
            this.imageList1.Images.SetKeyName(16, "SnapToCells_32x32.png");
            this.imageList1.Images.SetKeyName(17, "Zoom2_16x16.png");
            this.imageList1.Images.SetKeyName(18, "Zoom100_16x16.png");
            this.imageList1.Images.SetKeyName(19, "Zoom100_32x32.png");
            this.imageList1.Images.SetKeyName(20, "ZoomIn_32x32.png");
            this.imageList1.Images.SetKeyName(21, "ZoomOut_32x32.png");
            this.imageList1.Images.SetKeyName(22, "输出.png");
            this.imageList1.Images.SetKeyName(23, "输出16.png");
            this.imageList1.Images.SetKeyName(24, "ZoomIn_16x16.png");
            this.imageList1.Images.SetKeyName(25, "ZoomOut_16x16.png");
            this.imageList1.Images.SetKeyName(26, "Icons_16x16_Angle.png");
            this.imageList1.Images.SetKeyName(27, "Icons_16x16_HorizonLine.png");
            this.imageList1.Images.SetKeyName(28, "Icons_16x16_NoneLine.png");
            this.imageList1.Images.SetKeyName(29, "Icons_16x16_VerticalLine.png");
            this.imageList1.Images.SetKeyName(30, "平台移出1.png");
            this.imageList1.Images.SetKeyName(31, "平台移入1.png");
            this.imageList1.Images.SetKeyName(32, "启动聚焦1.png");
            this.imageList1.Images.SetKeyName(33, "停止聚焦1.png");
            this.imageList1.Images.SetKeyName(34, "移至中心1.png");
            this.imageList1.Images.SetKeyName(35, "相机_32x32.png");
            this.imageList1.Images.SetKeyName(36, "启动聚焦2.png");
            // 
            // groupBoxBackColor
            // 
            this.groupBoxBackColor.Controls.Add(this.panelResult);
            this.groupBoxBackColor.Controls.Add(this.propertyGrid);
            this.groupBoxBackColor.Controls.Add(this.panel2);
            this.groupBoxBackColor.Controls.Add(this.splitter_camera);
            this.groupBoxBackColor.Controls.Add(this.panelCamera);
            this.groupBoxBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBackColor.Location = new System.Drawing.Point(179, 143);
            this.groupBoxBackColor.Name = "groupBoxBackColor";
            this.groupBoxBackColor.Size = new System.Drawing.Size(946, 446);
            this.groupBoxBackColor.TabIndex = 72;
            this.groupBoxBackColor.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            this.groupBoxBackColor.SizeChanged += new System.EventHandler(this.groupBoxBackColor_SizeChanged);
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.outputViewer);
            this.panelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResult.Location = new System.Drawing.Point(174, 85);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(355, 358);
            this.panelResult.TabIndex = 10;
            // 
            // propertyGrid
            // 
            this.propertyGrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.propertyGrid.Location = new System.Drawing.Point(3, 85);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(171, 358);
            this.propertyGrid.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.btnResult);
            this.panel2.Controls.Add(this.btnStart);
            this.panel2.Controls.Add(this.btnHalt);
            this.panel2.Controls.Add(this.btnStop);
            this.panel2.Controls.Add(this.btnApply);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(526, 82);
            this.panel2.TabIndex = 9;
            // 
            // btnResult
            // 
            appearance1.Image = "FolderPanel_32x32.png";
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.btnResult.Appearance = appearance1;
            this.btnResult.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnResult.Enabled = false;
            this.btnResult.ImageList = this.imageList1;
            this.btnResult.ImageSize = new System.Drawing.Size(32, 32);
            this.btnResult.Location = new System.Drawing.Point(385, 14);
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new System.Drawing.Size(73, 58);
            this.btnResult.TabIndex = 4;
            this.btnResult.Text = "Result";
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
            // 
            // btnStart
            // 
            appearance2.Image = "曝光开始.png";
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.btnStart.Appearance = appearance2;
            this.btnStart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnStart.ImageList = this.imageList1;
            this.btnStart.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStart.Location = new System.Drawing.Point(19, 14);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(73, 58);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnHalt
            // 
            appearance3.Image = "暂停.png";
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.btnHalt.Appearance = appearance3;
            this.btnHalt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnHalt.Enabled = false;
            this.btnHalt.ImageList = this.imageList1;
            this.btnHalt.ImageSize = new System.Drawing.Size(32, 32);
            this.btnHalt.Location = new System.Drawing.Point(98, 14);
            this.btnHalt.Name = "btnHalt";
            this.btnHalt.Size = new System.Drawing.Size(73, 58);
            this.btnHalt.TabIndex = 1;
            this.btnHalt.Text = "Halt";
            this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
            // 
            // btnStop
            // 
            appearance4.Image = "中止.png";
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.btnStop.Appearance = appearance4;
            this.btnStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnStop.Enabled = false;
            this.btnStop.ImageList = this.imageList1;
            this.btnStop.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStop.Location = new System.Drawing.Point(177, 14);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(73, 58);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnApply
            // 
            appearance5.Image = "应用.png";
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.btnApply.Appearance = appearance5;
            this.btnApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnApply.Enabled = false;
            this.btnApply.ImageList = this.imageList1;
            this.btnApply.ImageSize = new System.Drawing.Size(32, 32);
            this.btnApply.Location = new System.Drawing.Point(256, 14);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(73, 58);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // splitter_camera
            // 
            this.splitter_camera.BackColor = System.Drawing.SystemColors.Control;
            this.splitter_camera.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter_camera.Location = new System.Drawing.Point(529, 3);
            this.splitter_camera.Name = "splitter_camera";
            this.splitter_camera.RestoreExtent = 462;
            this.splitter_camera.Size = new System.Drawing.Size(6, 440);
            this.splitter_camera.TabIndex = 4;
            // 
            // panelCamera
            // 
            this.panelCamera.ContextMenuStrip = this.contextMenuStrip1;
            this.panelCamera.Controls.Add(this.panelMatch);
            this.panelCamera.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCamera.Location = new System.Drawing.Point(535, 3);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(408, 440);
            this.panelCamera.TabIndex = 3;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMoveVerticalEdgeToCenter,
            this.toolStripMoveIntersectionToCenter,
            this.toolStripDisplayHEdgeCoordinate,
            this.toolStripDisplayVEdgeCoordinate,
            this.toolStripSavePic,
            this.toolStripMenuItem6});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(193, 136);
            // 
            // toolStripMoveVerticalEdgeToCenter
            // 
            this.toolStripMoveVerticalEdgeToCenter.Name = "toolStripMoveVerticalEdgeToCenter";
            this.toolStripMoveVerticalEdgeToCenter.Size = new System.Drawing.Size(192, 22);
            this.toolStripMoveVerticalEdgeToCenter.Text = "移动垂直边缘到中心";
            this.toolStripMoveVerticalEdgeToCenter.Click += new System.EventHandler(this.OnMoveVerticalEdgeToCenter);
            // 
            // toolStripMoveIntersectionToCenter
            // 
            this.toolStripMoveIntersectionToCenter.Name = "toolStripMoveIntersectionToCenter";
            this.toolStripMoveIntersectionToCenter.Size = new System.Drawing.Size(192, 22);
            this.toolStripMoveIntersectionToCenter.Text = "移动交点到中心";
            this.toolStripMoveIntersectionToCenter.Click += new System.EventHandler(this.OnMoveIntersectionToCenter);
            // 
            // toolStripDisplayHEdgeCoordinate
            // 
            this.toolStripDisplayHEdgeCoordinate.Name = "toolStripDisplayHEdgeCoordinate";
            this.toolStripDisplayHEdgeCoordinate.Size = new System.Drawing.Size(192, 22);
            this.toolStripDisplayHEdgeCoordinate.Text = "水平边缘坐标";
            this.toolStripDisplayHEdgeCoordinate.Click += new System.EventHandler(this.OnDisplayHEdgeCoordinate);
            // 
            // toolStripDisplayVEdgeCoordinate
            // 
            this.toolStripDisplayVEdgeCoordinate.Name = "toolStripDisplayVEdgeCoordinate";
            this.toolStripDisplayVEdgeCoordinate.Size = new System.Drawing.Size(192, 22);
            this.toolStripDisplayVEdgeCoordinate.Text = "垂直边缘坐标";
            this.toolStripDisplayVEdgeCoordinate.Click += new System.EventHandler(this.OnDisplayVEdgeCoordinate);
            // 
            // toolStripSavePic
            // 
            this.toolStripSavePic.Name = "toolStripSavePic";
            this.toolStripSavePic.Size = new System.Drawing.Size(192, 22);
            this.toolStripSavePic.Text = "保存图片";
            this.toolStripSavePic.Click += new System.EventHandler(this.OnSavePic);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem6.Text = "toolStripMenuItem6";
            // 
            // panelMatch
            // 
            this.panelMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMatch.BackColor = System.Drawing.Color.Transparent;
            this.panelMatch.Location = new System.Drawing.Point(194, -3);
            this.panelMatch.Name = "panelMatch";
            this.panelMatch.Size = new System.Drawing.Size(216, 191);
            this.panelMatch.TabIndex = 0;
            this.panelMatch.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Right
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1125, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Right";
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 642);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // tools
            // 
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(FormBase);
            this.tools.ImageListLarge = this.imageList1;
            this.tools.ImageListSmall = this.imageList1;
            this.tools.Office2007UICompatibility = false;
            optionSet1.AllowAllUp = false;
            this.tools.OptionSets.Add(optionSet1);
            this.tools.Ribbon.ApplicationMenuButtonImage = global::CALRIVAN.Workflow.Properties.Resources.Design_32x32;
            this.tools.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
            ribbonTab1.Caption = "General";
            ribbonGroup1.Caption = "Operator";
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ribbonGroup2.Caption = "View";
            stateButtonTool1.Checked = true;
            stateButtonTool3.Checked = true;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3});
            ribbonGroup3.Caption = "Parameter";
            textBoxTool1.InstanceProps.ButtonGroup = "A";
            textBoxTool1.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            textBoxTool1.InstanceProps.Width = 132;
            buttonTool9.InstanceProps.ButtonGroup = "A";
            buttonTool9.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            textBoxTool2.InstanceProps.ButtonGroup = "B";
            textBoxTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            textBoxTool2.InstanceProps.Width = 132;
            stateButtonTool4.InstanceProps.ButtonGroup = "B";
            stateButtonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            comboBoxTool1.InstanceProps.Width = 161;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            textBoxTool1,
            buttonTool9,
            textBoxTool2,
            stateButtonTool4,
            comboBoxTool1});
            ribbonGroup4.Caption = "Image";
            stateButtonTool5.Checked = true;
            stateButtonTool5.InstanceProps.IsFirstInGroup = true;
            stateButtonTool5.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            stateButtonTool6.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            stateButtonTool9.InstanceProps.IsFirstInGroup = true;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            stateButtonTool5,
            stateButtonTool6,
            buttonTool14,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            stateButtonTool13});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4});
            this.tools.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.tools.Ribbon.Visible = true;
            this.tools.RuntimeCustomizationOptions = ((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions)((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowCustomizeDialog | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowImageEditing) | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowToolbarCreation));
            this.tools.ShowFullMenusDelay = 500;
            this.tools.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            comboBoxTool2.SharedPropsInternal.Caption = "镜头";
            comboBoxTool2.ValueList = valueList1;
            appearance6.Image = "打开微镜.png";
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = "打开微镜.png";
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool15.SharedPropsInternal.Caption = "微镜全开";
            appearance8.Image = "导入光栅.png";
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool16.SharedPropsInternal.Caption = "导入光栅";
            appearance9.Image = "导入图片.png";
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool17.SharedPropsInternal.Caption = "导入图形";
            appearance10.Image = "关闭微镜1.png";
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            appearance11.Image = 14;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool18.SharedPropsInternal.Caption = "微镜全关";
            appearance12.Image = "暂停.png";
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool19.SharedPropsInternal.Caption = "暂停";
            buttonTool19.SharedPropsInternal.Enabled = false;
            appearance13.Image = "停止聚焦1.png";
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = "中止.png";
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool20.SharedPropsInternal.Caption = "停止聚焦";
            buttonTool20.SharedPropsInternal.Enabled = false;
            appearance15.Image = "平台移出1.png";
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool21.SharedPropsInternal.Caption = "移出平台";
            appearance16.Image = "平台移入1.png";
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool22.SharedPropsInternal.Caption = "移入平台";
            appearance17.Image = "启动聚焦1.png";
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = "realtime_focus.png";
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool23.SharedPropsInternal.Caption = "自动聚焦";
            appearance19.Image = "移至中心1.png";
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool24.SharedPropsInternal.Caption = "移到中心";
            appearance20.Image = "曝光开始.png";
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            buttonTool25.SharedPropsInternal.Caption = "开始";
            appearance21.Image = "真空吸盘中心.png";
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            buttonTool26.SharedPropsInternal.Caption = "ChuckCenter";
            textBoxTool3.SharedPropsInternal.Caption = "反射光亮度";
            textBoxTool3.Text = "10";
            appearance22.Image = 20;
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            appearance23.Image = 20;
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            appearance24.Image = 17;
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = 17;
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool28.SharedPropsInternal.Caption = "New";
            appearance26.Image = 18;
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool29.SharedPropsInternal.Caption = "OFF";
            appearance27.Image = 19;
            buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = "ON.png";
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool30.SharedPropsInternal.Caption = "ON";
            textBoxTool4.SharedPropsInternal.Caption = "Pattern:";
            appearance29.Image = 6;
            buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = 6;
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool31.SharedPropsInternal.Caption = "正交测试";
            appearance31.Image = "平行性.png";
            buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = 7;
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool32.SharedPropsInternal.Caption = "平行测试";
            appearance33.Image = 8;
            buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = 8;
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool33.SharedPropsInternal.Caption = "中心偏差测试";
            appearance35.Image = "真空吸盘中心.png";
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            buttonTool34.SharedPropsInternal.Caption = "FM标定";
            appearance36.Image = global::CALRIVAN.Workflow.Properties.Resources.openAutoWindow;
            buttonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance36;
            buttonTool35.SharedPropsInternal.Caption = "打开电动窗";
            appearance37.Image = global::CALRIVAN.Workflow.Properties.Resources.closeAutoWindow;
            buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            buttonTool36.SharedPropsInternal.Caption = "关闭电动窗";
            appearance38.Image = "Zoom100_16x16.png";
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            buttonTool37.SharedPropsInternal.Caption = "实际大小";
            appearance39.Image = "ZoomIn_16x16.png";
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            buttonTool38.SharedPropsInternal.Caption = "放大";
            appearance40.Image = "ZoomOut_16x16.png";
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool39.SharedPropsInternal.Caption = "缩小";
            appearance41.Image = "Zoom2_16x16.png";
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            buttonTool40.SharedPropsInternal.Caption = "适应窗口";
            appearance42.Image = "Delete_16x16.png";
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            buttonTool41.SharedPropsInternal.Caption = "清除ROI";
            appearance43.Image = "FolderPanel_16x16.png";
            stateButtonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            stateButtonTool14.SharedPropsInternal.Caption = "像素灰度值";
            stateButtonTool15.Checked = true;
            appearance44.Image = "相机_32x32.png";
            stateButtonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            stateButtonTool15.SharedPropsInternal.Caption = "相机窗口";
            appearance45.Image = "显示匹配.png";
            stateButtonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
            appearance46.Image = 12;
            stateButtonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            stateButtonTool16.SharedPropsInternal.Caption = "匹配窗口";
            stateButtonTool17.Checked = true;
            stateButtonTool17.SharedPropsInternal.Caption = "输出窗口";
            stateButtonTool18.Checked = true;
            appearance47.Image = global::CALRIVAN.Workflow.Properties.Resources.平台2;
            stateButtonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            stateButtonTool18.SharedPropsInternal.Caption = "平台控制";
            stateButtonTool19.Checked = true;
            stateButtonTool19.OptionSetKey = "imageStateBtnGrp";
            appearance48.Image = "Pointer_16x16.png";
            stateButtonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            stateButtonTool19.SharedPropsInternal.Caption = "选择";
            stateButtonTool20.OptionSetKey = "imageStateBtnGrp";
            appearance49.Image = "CrossbandBox_16x16.png";
            stateButtonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            stateButtonTool20.SharedPropsInternal.Caption = "选择ROI";
            stateButtonTool21.OptionSetKey = "imageStateBtnGrp";
            appearance50.Image = "MoveStage16.png";
            stateButtonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            stateButtonTool21.SharedPropsInternal.Caption = "移动平台";
            stateButtonTool22.OptionSetKey = "imageStateBtnGrp";
            appearance51.Image = "Moveimg16.png";
            stateButtonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            stateButtonTool22.SharedPropsInternal.Caption = "移动图像";
            textBoxTool5.SharedPropsInternal.Caption = "透射光亮度";
            textBoxTool5.Text = "10";
            appearance52.Image = "ON.png";
            stateButtonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            stateButtonTool23.SharedPropsInternal.Caption = "ON";
            appearance53.Image = "启动聚焦2.png";
            buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance53;
            buttonTool42.SharedPropsInternal.Caption = "被动聚焦";
            stateButtonTool24.OptionSetKey = "imageStateBtnGrp";
            appearance54.Image = "Icons_16x16_NoneLine.png";
            stateButtonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            stateButtonTool24.SharedPropsInternal.Caption = "toolLine_Any";
            stateButtonTool25.OptionSetKey = "imageStateBtnGrp";
            appearance55.Image = "Icons_16x16_HorizonLine.png";
            stateButtonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            stateButtonTool25.SharedPropsInternal.Caption = "toolLine_H";
            stateButtonTool26.OptionSetKey = "imageStateBtnGrp";
            appearance56.Image = "Icons_16x16_VerticalLine.png";
            stateButtonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            stateButtonTool26.SharedPropsInternal.Caption = "toolLine_V";
            stateButtonTool27.OptionSetKey = "imageStateBtnGrp";
            appearance57.Image = "Icons_16x16_Angle.png";
            stateButtonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            stateButtonTool27.SharedPropsInternal.Caption = "toolLine_Angle";
            this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxTool2,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            textBoxTool3,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            textBoxTool4,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            stateButtonTool14,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool18,
            stateButtonTool19,
            stateButtonTool20,
            stateButtonTool21,
            stateButtonTool22,
            textBoxTool5,
            stateButtonTool23,
            buttonTool42,
            stateButtonTool24,
            stateButtonTool25,
            stateButtonTool26,
            stateButtonTool27});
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
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 642);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Bottom
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 785);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Bottom";
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1129, 4);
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
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1129, 143);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Office2007;
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DockedBefore = new System.Guid("66265b5e-582a-4d7a-a983-45393b5e8bb1");
            dockableControlPane1.Control = this.tableLayoutPanel1;
            dockableControlPane1.Key = "stage";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(362, 635, 650, 100);
            dockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "平台控制";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(1121, 191);
            dockAreaPane2.DockedBefore = new System.Guid("6e879984-93df-45dc-b993-bbc0ae335a5a");
            dockableControlPane2.Control = this.ultraTreeItem;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(100, 251, 121, 97);
            dockableControlPane2.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "项目";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(170, 446);
            dockAreaPane3.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(325, 543);
            dockAreaPane3.Size = new System.Drawing.Size(946, 189);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3});
            this.ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.NavigatorSettings.NavigatorStyle = Infragistics.Win.UltraWinDock.NavigatorStyle.VisualStudio2008;
            this.ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007Ribbon;
            this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            this.ultraDockManager1.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.ultraDockManager1_AfterPaneButtonClick);
            // 
            // _FormCalibrateManagerUnpinnedTabAreaLeft
            // 
            this._FormCalibrateManagerUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FormCalibrateManagerUnpinnedTabAreaLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCalibrateManagerUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 143);
            this._FormCalibrateManagerUnpinnedTabAreaLeft.Name = "_FormCalibrateManagerUnpinnedTabAreaLeft";
            this._FormCalibrateManagerUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._FormCalibrateManagerUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 642);
            this._FormCalibrateManagerUnpinnedTabAreaLeft.TabIndex = 78;
            // 
            // _FormCalibrateManagerUnpinnedTabAreaRight
            // 
            this._FormCalibrateManagerUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FormCalibrateManagerUnpinnedTabAreaRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCalibrateManagerUnpinnedTabAreaRight.Location = new System.Drawing.Point(1125, 143);
            this._FormCalibrateManagerUnpinnedTabAreaRight.Name = "_FormCalibrateManagerUnpinnedTabAreaRight";
            this._FormCalibrateManagerUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._FormCalibrateManagerUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 642);
            this._FormCalibrateManagerUnpinnedTabAreaRight.TabIndex = 79;
            // 
            // _FormCalibrateManagerUnpinnedTabAreaTop
            // 
            this._FormCalibrateManagerUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FormCalibrateManagerUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCalibrateManagerUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 143);
            this._FormCalibrateManagerUnpinnedTabAreaTop.Name = "_FormCalibrateManagerUnpinnedTabAreaTop";
            this._FormCalibrateManagerUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._FormCalibrateManagerUnpinnedTabAreaTop.Size = new System.Drawing.Size(1121, 0);
            this._FormCalibrateManagerUnpinnedTabAreaTop.TabIndex = 80;
            // 
            // _FormCalibrateManagerUnpinnedTabAreaBottom
            // 
            this._FormCalibrateManagerUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FormCalibrateManagerUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCalibrateManagerUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 785);
            this._FormCalibrateManagerUnpinnedTabAreaBottom.Name = "_FormCalibrateManagerUnpinnedTabAreaBottom";
            this._FormCalibrateManagerUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._FormCalibrateManagerUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1121, 0);
            this._FormCalibrateManagerUnpinnedTabAreaBottom.TabIndex = 81;
            // 
            // _FormCalibrateManagerAutoHideControl
            // 
            this._FormCalibrateManagerAutoHideControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormCalibrateManagerAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._FormCalibrateManagerAutoHideControl.Name = "_FormCalibrateManagerAutoHideControl";
            this._FormCalibrateManagerAutoHideControl.Owner = this.ultraDockManager1;
            this._FormCalibrateManagerAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._FormCalibrateManagerAutoHideControl.TabIndex = 82;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 589);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(1121, 196);
            this.windowDockingArea1.TabIndex = 84;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.tableLayoutPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(1121, 191);
            this.dockableWindow1.TabIndex = 90;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.ultraTreeItem);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager1;
            this.dockableWindow2.Size = new System.Drawing.Size(170, 446);
            this.dockableWindow2.TabIndex = 91;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow2);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea3.Location = new System.Drawing.Point(4, 143);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.ultraDockManager1;
            this.windowDockingArea3.Size = new System.Drawing.Size(175, 446);
            this.windowDockingArea3.TabIndex = 0;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea4.Location = new System.Drawing.Point(4, 589);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.ultraDockManager1;
            this.windowDockingArea4.Size = new System.Drawing.Size(946, 189);
            this.windowDockingArea4.TabIndex = 99;
            // 
            // FormCalibrateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 789);
            this.Controls.Add(this._FormCalibrateManagerAutoHideControl);
            this.Controls.Add(this.groupBoxBackColor);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._FormCalibrateManagerUnpinnedTabAreaTop);
            this.Controls.Add(this._FormCalibrateManagerUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormCalibrateManagerUnpinnedTabAreaLeft);
            this.Controls.Add(this._FormCalibrateManagerUnpinnedTabAreaRight);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormCalibrateManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Setup";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProductSetup_FormClosed);
            this.Load += new System.EventHandler(this.FormProductSetup_Load);
            this.Resize += new System.EventHandler(this.FormProductSetup_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackColor)).EndInit();
            this.groupBoxBackColor.ResumeLayout(false);
            this.panelResult.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelCamera.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.windowDockingArea3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
