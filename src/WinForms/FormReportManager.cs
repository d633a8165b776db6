/*
 * Hosts defect report views as tabbed MDI children under a ribbon and a dockable control pad. On
 * Load it looks up the alarm plugin, builds a reusable task-selection popup, restores the dock
 * layout from a per-user cache, and closes the form if the plugin lookup failed. When tasks are
 * picked in the popup, Ts_EventTaskClicked activates or opens one FormDefectView per task name and
 * returns a status code for each. Ribbon clicks open the popup, reset the alarm buzzer or toggle
 * the control pad. The dock layout is written back to the cache on close, and also after a failed
 * restore.
 */
using AT.Camera.Common;
using AT.Exposure;
using AT.Kernel;
using AT.Logging;
using AT.Misc;
using AT.Products.Devices;
using AT.WaferStage.Common;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Storm.Defect;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace AT.Workflow.WinForms
{
    public class FormReportManager : FormBase
    {
        /// <summary>
        /// Alarm plugin reference; InitializePlugins queries it only while it is still null, so a
        /// later Load reuses the first lookup.
        /// </summary>
        IAlarm alarm = null;
        /// <summary>
        /// Collects plugin lookup failure messages, one per line; Load resets it to empty, and any
        /// text left in it makes Load close the form through PluginErrorProcess.
        /// </summary>
        string errorMessage;
        /// <summary>
        /// Per-login cache key, built once when the form is constructed; for LoginID "op1" it is
        /// "op1.FromReportManager.Docks".
        /// </summary>
        private readonly string cacheDocksKey = Global.CurrentAccount.LoginID + ".FromReportManager.Docks";
        private Dictionary<string, Control> viewList = new Dictionary<string, Control>();
        /// <summary>
        /// One popup reused for the life of the form; user closes only hide it, so the same task
        /// selector and its event subscription persist.
        /// </summary>
        private Form _formTaskBrowse = new Form();
        private ValueList valueListScanType = new ValueList();
        public FormReportManager()
        {
            components = null;
            this.InitializeComponent();
        }

        private void InitializeUI()
        {
            this.InitTaskBrowseForm();
        }
        /// <summary>
        /// Builds the popup around a task selector control, sized 60 pixels larger than the control
        /// in each direction (a 400x300 control gives a 460x360 window) and placed at (20,160) on
        /// screen.
        /// </summary>
        private void InitTaskBrowseForm()
        {
            UserControls.Report.ucSelectTask ts = new UserControls.Report.ucSelectTask();
            ts.Dock = DockStyle.Fill;
            // Removing before adding keeps exactly one subscription even if this runs more than
            // once on the same control.
            ts.EventTaskClicked -= Ts_EventTaskClicked;
            ts.EventTaskClicked += Ts_EventTaskClicked;
            this._formTaskBrowse.Text = Vinci.Localization.LanguageHelper.Translate("[selectjob]");
            this._formTaskBrowse.Size = new System.Drawing.Size(ts.Width + 60, ts.Height + 60);
            Point p = new Point();
            p.X = 20;
            p.Y = 160;
            this._formTaskBrowse.StartPosition = FormStartPosition.Manual;
            this._formTaskBrowse.Location = p;
            this._formTaskBrowse.ShowInTaskbar = true;
            this._formTaskBrowse.FormClosing += this._formTaskBrowse_FormClosing;
            this._formTaskBrowse.Controls.Add(ts);
        }
        /// <summary>
        /// A user close is cancelled and turned into a hide so OnBrowseTask can show the same
        /// window again; other close reasons, such as the owner closing, are let through.
        /// </summary>
        private void _formTaskBrowse_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this._formTaskBrowse.Visible = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The two arrays are parallel, and the count comes from strWaferID, so strTaskName must be
        /// at least as long. Only the task name picks or opens a view. Each slot gets 1 when an
        /// existing tab is activated or a new view loads, and 3 when LoadDefectFromDB returns
        /// non-zero. For example, with tasks A (already open) and B (load fails), the result is [1,
        /// 3].
        /// </summary>
        private int[] Ts_EventTaskClicked(string[] strWaferID, string[] strTaskName)
        {
            int taskNum = strWaferID.GetLength(0);
            int[] resultValue = new int[taskNum];
            for (int i = 0; i < taskNum; i++)
            {
                string strTask = strTaskName[i];
                bool bWafer = false;
                foreach (Form frm in this.MdiChildren)
                {
                    // An existing tab is matched by comparing its window text (the task name, which
                    // FormDefectView shows as its caption) with the task name.
                    if (frm.Text == strTask)
                    {
                        frm.Activate();
                        resultValue[i] =1;
                        bWafer = true;
                        break;
                    }
                }
                if (!bWafer)
                {
                    UserControls.Report.FormDefectView frmNew = new UserControls.Report.FormDefectView(strTask);
                    // Zero is the only result that attaches and shows the view; any other value
                    // leaves it unshown and reports 3 for this task.
                    int resultlevel= frmNew.LoadDefectFromDB();
                    if (resultlevel == 0)
                    {
                        frmNew.MdiParent = this;
                        frmNew.Show();
                        resultValue[i] = 1;
                        
                    }
                    else
                    {
                        resultValue[i] = 3;
                    }

                }
            }
            return resultValue;
        }

        /// <summary>
        /// Restores the dock layout from the cached binary blob; with no cached entry, the designer
        /// layout stays. On any failure it logs the error, resets the panes and overwrites the
        /// cache with the reset layout, so the next load does not read the same blob again.
        /// </summary>
        protected void LoadDocksCache()
        {
            try
            {
                if (Cache.ContainsKey(cacheDocksKey))
                {
                    byte[] info = (byte[])Cache.Get(cacheDocksKey);
                    MemoryStream ms = new MemoryStream(info);
                    ms.Seek(0, SeekOrigin.Begin);
                    this.docks.LoadFromBinary(ms);
                    ms.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
                this.docks.ResetControlPanes();
                this.CacheDocks();
            }
        }



        /// <summary>
        /// Saves the layout on every close; a failure is shown and logged but does not cancel the
        /// close.
        /// </summary>
        private void FormReportManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.CacheDocks();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }


        /// <summary>
        /// Serializes the dock manager as binary into memory and stores the bytes under the
        /// per-user key; the format must match LoadFromBinary in LoadDocksCache.
        /// </summary>
        private void CacheDocks()
        {
            MemoryStream ms = new MemoryStream();
            this.docks.SaveAsBinary(ms);
            Cache.Set(cacheDocksKey, ms.ToArray(), CacheMode.Temporary);
            ms.Dispose();
        }

   
        /// <summary>
        /// Show(this) makes this form the popup's owner; if the popup is already visible, it is
        /// restored from minimized and brought to the front instead.
        /// </summary>
        private void OnBrowseTask()
        {
            if (!this._formTaskBrowse.Visible)
            {
                this._formTaskBrowse.Show(this);
                this._formTaskBrowse.Visible = true;
            }
            else
            {
                if (this._formTaskBrowse.WindowState == FormWindowState.Minimized)
                    this._formTaskBrowse.WindowState = FormWindowState.Normal;
                this._formTaskBrowse.Activate();
            }
        }

        /// <summary>
        /// Keys match the designer's ButtonTool keys; unlisted keys do nothing, and exceptions from
        /// any action are shown and logged rather than propagated.
        /// </summary>
        private void tools_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "OpenResultList": //open task
                        {
                            this.OnBrowseTask();
                            break;
                        }
                    case "AlarmReset":
                        {
                            this.OnAlarmReset();
                            break;
                        }
                    case "ControlPad":
                        {
                            // Holds the pane's current Closed state and writes its inverse; the
                            // designer creates panelStage closed, so the first click opens it.
                            bool bVisible = this.docks.ControlPanes["panelStage"].Closed;
                            this.docks.ControlPanes["panelStage"].Closed = !bVisible;
                            
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }

 

        /// <summary>
        /// Runs the tower buzzer command only when its IsOpen reports true; otherwise the click has
        /// no effect.
        /// </summary>
        private void OnAlarmReset()
        {
            Storm.Command.Common.AutoWindow.TowerBuzzerCommand cmdBuzzer = new Storm.Command.Common.AutoWindow.TowerBuzzerCommand();
            if (cmdBuzzer.IsOpen == true)
            {
                cmdBuzzer.Run();
            }
        }

        private void tools_ToolKeyDown(object sender, ToolKeyEventArgs e)
        {
            switch (e.Tool.Key)
            {

            }
        }



        /// <summary>
        /// Recursively deletes the files and subdirectories of path, then path itself; returns
        /// false if path does not exist or anything throws. Subdirectories whose name contains "$"
        /// or "Boot" are skipped, so they remain, the final Directory.Delete on the now non-empty
        /// parent throws, and the method returns false after other files are already gone.
        /// </summary>
        public bool DeleteFiles(string path)
        {
            if (!Directory.Exists(path))
            {
                return false;
            }
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] fis = dir.GetFiles();
            try
            {
                foreach (FileInfo fi in fis)
                {
                    File.Delete(fi.FullName);
                }
                if (dir.GetDirectories().Length != 0)
                {
                    foreach (DirectoryInfo di in dir.GetDirectories())
                    {
                        if (!di.ToString().Contains("$") && !di.ToString().Contains("Boot"))
                        {
                            // The child path is rebuilt from the parent path, a backslash and the
                            // subdirectory name.
                            DeleteFiles(dir.ToString() + "\\" + di.ToString());
                        }
                    }
                }
                Directory.Delete(path);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The caption is the translated form name plus " V" and the file version. Each tool
        /// caption is looked up by its key, for example "[FromReportManager.Tool.AlarmReset]", and
        /// ribbon tabs and groups use their keys in resource names. Base translation runs last.
        /// </summary>
        protected override void TranslateUI()
        {
            this.Text = ATX.Globalization.RX.GetString("AT.Workflow.FromReprotManager.Name") + " V"
                + Global.GetFileVersion();
            foreach (ToolBase tool in this.tools.Tools)
            {
                tool.SharedProps.Caption = Vinci.Localization.LanguageHelper.Translate(string.Format("[FromReportManager.Tool.{0}]", tool.Key));
            }
            foreach (RibbonTab tab in this.tools.Ribbon.Tabs)
            {
                tab.Caption = ATX.Globalization.RX.GetString(string.Format("AT.Workflow.FormInspecteWindow.InspectWindow.Ribbon.Tabs.{0}", tab.Key));
                foreach (RibbonGroup group in tab.Groups)
                {
                    group.Caption = ATX.Globalization.RX.GetString(string.Format("AT.Workflow.FormInspecteWindow.InspectWindow.Ribbon.Groups.{0}", group.Key));
                }
            }
            this.docks.ControlPanes["panelStage"].Text = Vinci.Localization.LanguageHelper.Translate("[ControlPad]");
            base.TranslateUI();
        }

        /// <summary>
        /// Only NotFoundException is turned into text in errorMessage; any other exception reaches
        /// the catch in FormReportManager_Load.
        /// </summary>
        private void InitializePlugins()
        {
            try
            {
                if (alarm == null)
                {
                    alarm = (IAlarm)PluginProvider.QueryPlugin(typeof(IAlarm), false);
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }
        }

        /// <summary>
        /// Order matters: errors are reset before the plugin lookup, the popup is built before the
        /// layout restore, and the plugin error report, which closes the form, comes last.
        /// </summary>
        private void FormReportManager_Load(object sender, EventArgs e)
        {
            try
            {
                errorMessage = "";
                this.InitializePlugins();

                // Stops here if the form was disposed during the plugin lookup, before any further
                // UI is built.
                if (this.IsDisposed) return;
                InitializeUI();
                this.LoadDocksCache();
                if (errorMessage != "") PluginErrorProcess(errorMessage);
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
                MessageBox.Show(ex.Message);
            }
           
        }
        private void tools_ToolValueChanged(object sender, ToolEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }

        private void tools_ToolKeyUp(object sender, ToolKeyEventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }
        /// <summary>
        /// Wraps the collected messages in a localized error text, shows it modally, then closes
        /// this form.
        /// </summary>
        private void PluginErrorProcess(string message)
        {
            System.Windows.Forms.MessageBox.Show(ATX.Globalization.RX.GetString("AT.Workflow.PluginErrors", new object[]
			{
				 message
			}), ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            base.Close();
        }
        /// <summary>
        /// Returns true only when the user presses OK; Cancel or dismissing the dialog gives false.
        /// </summary>
        private bool StageMoveWarning()
        {
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            DialogResult result = System.Windows.Forms.MessageBox.Show(this,
                ATX.Globalization.RX.GetString("AT.Workflow.MoveStageWarning"),
                ATX.Globalization.RX.GetString("AT.Misc.Warning"),
                buttons, MessageBoxIcon.Exclamation);
            if (result == DialogResult.OK)
            {
                    
                return true;
            }
            else
                return false;

        }

        private void ultraGridTask_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            
        }

        /// <summary>
        /// The components container owns the tools, image list, MDI manager and dock manager
        /// created with it in InitializeComponent, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormExposureWindow_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormExposureWindow_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormExposureWindow_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormExposureWindow_Toolbars_Dock_Area_Bottom;
        private AT.Camera.Common.UCCameraViewer cameraViewer;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow7;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager mdiManager;
        private Storm.WaferStage.Common.UCMainControlPanel ucMainControlPanel1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _FormExposureWindowAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager docks;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSetModelBirdEye = new Infragistics.Win.UltraWinToolbars.OptionSet("BF_DF_Option");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTabStart = new Infragistics.Win.UltraWinToolbars.RibbonTab("Start");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupActions = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Actions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenResultList = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenResultList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlarmReset = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlarmReset");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolControlPad = new Infragistics.Win.UltraWinToolbars.ButtonTool("ControlPad");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlarmReset");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolList = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenResultList");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolControl = new Infragistics.Win.UltraWinToolbars.ButtonTool("ControlPad");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPaneControl = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("632436b8-6dac-478d-899d-52527aeb8469"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ae25c379-c1f3-45cc-967b-f00c1c14afd5"), new System.Guid("632436b8-6dac-478d-899d-52527aeb8469"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportManager));
            this.ucMainControlPanel1 = new Storm.WaferStage.Common.UCMainControlPanel();
            this._FormExposureWindow_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._FormExposureWindow_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormExposureWindow_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.mdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.docks = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FormExposureWindowAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this._FormExposureWindowUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormExposureWindowUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormExposureWindowUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormExposureWindowUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docks)).BeginInit();
            this.windowDockingArea2.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucMainControlPanel1
            // 
            this.ucMainControlPanel1.Location = new System.Drawing.Point(0, 16);
            this.ucMainControlPanel1.Name = "ucMainControlPanel1";
            this.ucMainControlPanel1.Size = new System.Drawing.Size(745, 323);
            this.ucMainControlPanel1.TabIndex = 79;
            // 
            // _FormExposureWindow_Toolbars_Dock_Area_Left
            // 
            this._FormExposureWindow_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExposureWindow_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExposureWindow_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormExposureWindow_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExposureWindow_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormExposureWindow_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 143);
            this._FormExposureWindow_Toolbars_Dock_Area_Left.Name = "_FormExposureWindow_Toolbars_Dock_Area_Left";
            this._FormExposureWindow_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 461);
            this._FormExposureWindow_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // tools
            // 
            appearance1.BackColor = System.Drawing.Color.Silver;
            this.tools.Appearance = appearance1;
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tools.ImageListLarge = this.imageList1;
            this.tools.ImageListSmall = this.imageList1;
            this.tools.Office2007UICompatibility = false;
            optionSetModelBirdEye.AllowAllUp = false;
            this.tools.OptionSets.Add(optionSetModelBirdEye);
            this.tools.Ribbon.ApplicationMenu.FooterToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tools.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
            ribbonTabStart.Caption = "Start";
            ribbonGroupActions.Caption = "Actions";
            buttonToolOpenResultList.InstanceProps.IsFirstInGroup = true;
            buttonToolOpenResultList.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonToolAlarmReset.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonToolControlPad.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroupActions.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolOpenResultList,
            buttonToolAlarmReset,
            buttonToolControlPad});
            ribbonTabStart.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroupActions});
            this.tools.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTabStart});
            this.tools.Ribbon.Visible = true;
            this.tools.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tools.ShowFullMenusDelay = 500;
            this.tools.ShowQuickCustomizeButton = false;
            this.tools.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
            appearance3.Image = "BORules_32x32.png";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = "BORules_32x32.png";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool4.SharedPropsInternal.Caption = "告警清除";
            appearance5.Image = "openfile_32x32.png";
            buttonToolList.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            buttonToolList.SharedPropsInternal.Caption = "选择任务";
            appearance30.Image = "inspState";
            buttonToolControl.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            buttonToolControl.SharedPropsInternal.Caption = "控制面板";
            this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonToolList,
            buttonToolControl});
            this.tools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tools_ToolClick);
            this.tools.ToolKeyDown += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(this.tools_ToolKeyDown);
            this.tools.ToolKeyUp += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(this.tools_ToolKeyUp);
            this.tools.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.tools_ToolValueChanged);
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
            this.imageList1.Images.SetKeyName(7, "FolderPanel_16x16.png");
            this.imageList1.Images.SetKeyName(8, "FolderPanel_32x32.png");
            this.imageList1.Images.SetKeyName(9, "Moveimg.png");
            this.imageList1.Images.SetKeyName(10, "Moveimg16.png");
            this.imageList1.Images.SetKeyName(11, "MoveStage.png");
            this.imageList1.Images.SetKeyName(12, "MoveStage16.png");
            this.imageList1.Images.SetKeyName(13, "Pointer_16x16.png");
            this.imageList1.Images.SetKeyName(14, "Pointer_32x32.png");
            this.imageList1.Images.SetKeyName(15, "SnapToCells_32x32.png");
            this.imageList1.Images.SetKeyName(16, "Zoom2_16x16.png");
            this.imageList1.Images.SetKeyName(17, "Zoom100_16x16.png");
            this.imageList1.Images.SetKeyName(18, "Zoom100_32x32.png");
            this.imageList1.Images.SetKeyName(19, "ZoomIn_32x32.png");
            this.imageList1.Images.SetKeyName(20, "ZoomOut_32x32.png");
            this.imageList1.Images.SetKeyName(21, "输出.png");
            this.imageList1.Images.SetKeyName(22, "输出16.png");
            this.imageList1.Images.SetKeyName(23, "ZoomIn_16x16.png");
            this.imageList1.Images.SetKeyName(24, "ZoomOut_16x16.png");
            this.imageList1.Images.SetKeyName(25, "Icons_16x16_Angle.png");
            this.imageList1.Images.SetKeyName(26, "Icons_16x16_HorizonLine.png");
            this.imageList1.Images.SetKeyName(27, "Icons_16x16_NoneLine.png");
            this.imageList1.Images.SetKeyName(28, "Icons_16x16_VerticalLine.png");
            this.imageList1.Images.SetKeyName(29, "inspState");
            this.imageList1.Images.SetKeyName(30, "inspResult");
            this.imageList1.Images.SetKeyName(31, "openfile_32x32.png");
            this.imageList1.Images.SetKeyName(32, "平台移出1.png");
            this.imageList1.Images.SetKeyName(33, "平台移入1.png");
            this.imageList1.Images.SetKeyName(34, "启动聚焦1.png");
            this.imageList1.Images.SetKeyName(35, "停止聚焦1.png");
            this.imageList1.Images.SetKeyName(36, "BORules_32x32.png");
            // 
            // _FormExposureWindow_Toolbars_Dock_Area_Right
            // 
            this._FormExposureWindow_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExposureWindow_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExposureWindow_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormExposureWindow_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExposureWindow_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormExposureWindow_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1166, 143);
            this._FormExposureWindow_Toolbars_Dock_Area_Right.Name = "_FormExposureWindow_Toolbars_Dock_Area_Right";
            this._FormExposureWindow_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 461);
            this._FormExposureWindow_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // _FormExposureWindow_Toolbars_Dock_Area_Top
            // 
            this._FormExposureWindow_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExposureWindow_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExposureWindow_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormExposureWindow_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExposureWindow_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormExposureWindow_Toolbars_Dock_Area_Top.Name = "_FormExposureWindow_Toolbars_Dock_Area_Top";
            this._FormExposureWindow_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1170, 143);
            this._FormExposureWindow_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // _FormExposureWindow_Toolbars_Dock_Area_Bottom
            // 
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 604);
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.Name = "_FormExposureWindow_Toolbars_Dock_Area_Bottom";
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1170, 0);
            this._FormExposureWindow_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tools;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 604);
            this.statusBar.Name = "statusBar";
            ultraStatusPanel1.Width = 20;
            ultraStatusPanel2.ProgressBarInfo.PercentFormat = "P3";
            ultraStatusPanel2.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel3.Width = 40;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
            ultraStatusPanel4.Width = 120;
            ultraStatusPanel5.DateTimeFormat = "G";
            ultraStatusPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel5.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            this.statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5});
            this.statusBar.Size = new System.Drawing.Size(1170, 23);
            this.statusBar.TabIndex = 76;
            this.statusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // mdiManager
            // 
            this.mdiManager.MdiParent = this;
            this.mdiManager.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            this.mdiManager.TabGroupSettings.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007;
            this.mdiManager.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            this.mdiManager.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenActiveTab;
            // 
            // docks
            // 
            this.docks.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.UltraFast;
            this.docks.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VS2005ToolWindow;
            this.docks.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            appearance31.FontData.Name = "Arial";
            appearance31.FontData.SizeInPoints = 9F;
            appearance31.ForeColor = System.Drawing.Color.Navy;
            this.docks.DefaultPaneSettings.Appearance = appearance31;
            dockAreaPaneControl.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            dockAreaPaneControl.FloatingLocation = new System.Drawing.Point(377, 295);
            dockAreaPaneControl.Key = "ControlPad";
            dockableControlPane1.Closed = true;
            dockableControlPane1.Control = this.ucMainControlPanel1;
            dockableControlPane1.Key = "panelStage";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(79, 253, 727, 319);
            dockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "控制面板";
            dockAreaPaneControl.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPaneControl.Size = new System.Drawing.Size(745, 339);
            this.docks.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPaneControl});
            this.docks.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.OutlinePrimary;
            this.docks.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.Outline;
            this.docks.HostControl = this;
            this.docks.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Xml;
            this.docks.SettingsKey = "ReportCenter.dock";
            this.docks.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VS2005Toolwindow;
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
            this._FormExposureWindowUnpinnedTabAreaRight.Location = new System.Drawing.Point(1166, 143);
            this._FormExposureWindowUnpinnedTabAreaRight.Name = "_FormExposureWindowUnpinnedTabAreaRight";
            this._FormExposureWindowUnpinnedTabAreaRight.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 461);
            this._FormExposureWindowUnpinnedTabAreaRight.TabIndex = 15;
            // 
            // _FormExposureWindowUnpinnedTabAreaBottom
            // 
            this._FormExposureWindowUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FormExposureWindowUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 604);
            this._FormExposureWindowUnpinnedTabAreaBottom.Name = "_FormExposureWindowUnpinnedTabAreaBottom";
            this._FormExposureWindowUnpinnedTabAreaBottom.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1162, 0);
            this._FormExposureWindowUnpinnedTabAreaBottom.TabIndex = 17;
            // 
            // _FormExposureWindowUnpinnedTabAreaTop
            // 
            this._FormExposureWindowUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FormExposureWindowUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 143);
            this._FormExposureWindowUnpinnedTabAreaTop.Name = "_FormExposureWindowUnpinnedTabAreaTop";
            this._FormExposureWindowUnpinnedTabAreaTop.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaTop.Size = new System.Drawing.Size(1162, 0);
            this._FormExposureWindowUnpinnedTabAreaTop.TabIndex = 16;
            // 
            // _FormExposureWindowUnpinnedTabAreaLeft
            // 
            this._FormExposureWindowUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FormExposureWindowUnpinnedTabAreaLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FormExposureWindowUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 143);
            this._FormExposureWindowUnpinnedTabAreaLeft.Name = "_FormExposureWindowUnpinnedTabAreaLeft";
            this._FormExposureWindowUnpinnedTabAreaLeft.Owner = this.docks;
            this._FormExposureWindowUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 461);
            this._FormExposureWindowUnpinnedTabAreaLeft.TabIndex = 14;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow2);
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea2.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.docks;
            this.windowDockingArea2.Size = new System.Drawing.Size(745, 339);
            this.windowDockingArea2.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.ucMainControlPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.docks;
            this.dockableWindow2.Size = new System.Drawing.Size(745, 339);
            this.dockableWindow2.TabIndex = 79;
            // 
            // FormReportManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1170, 627);
            this.Controls.Add(this._FormExposureWindowAutoHideControl);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaTop);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaLeft);
            this.Controls.Add(this._FormExposureWindowUnpinnedTabAreaRight);
            this.Controls.Add(this._FormExposureWindow_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormExposureWindow_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormExposureWindow_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this._FormExposureWindow_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormReportManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Center";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReportManager_FormClosing);
            this.Load += new System.EventHandler(this.FormReportManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docks)).EndInit();
            this.windowDockingArea2.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Static, so every instance of this form shares the same lock object.
        /// </summary>
        private static object thisLock = new object();
    }
}
