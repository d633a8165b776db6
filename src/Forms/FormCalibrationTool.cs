/*
 * A calibration test window whose ribbon buttons drive one CalibrateDevice instance: DMD and lamp
 * switching, stage eject and enclose, auto-focus, move-to-center, and modal calibration test
 * dialogs. Auto-focus and move-to-center run on background threads while the toolbar is locked
 * except Stop and Halt; those two act on the shared TripleEvent and suspending flag, and the
 * worker's finally block unlocks the toolbar through EnableAllTool on the UI thread. The lens
 * combo is kept in step with the static SystemLensSetting in both directions through its events.
 * The pattern image for matching travels in the textPattern tool: Text holds the file name and Tag
 * the full path, written by LoadPattern or RefineEnd and read by MoveToCenterThread. Load runs in
 * a fixed order: device check, lens list, auto-window plugin, captions, then auto-window disabled.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ATX.Globalization;
using AT.Logging;
using AT.Misc;
using AT.Kernel;
using AT.Settings;
using AT.Workflow.WinForms;
using AT.Products.Devices;
using AT.Products.Devices.AutoWindow;
using AT.Products.Arithmetic;
using AT.Camera.Common;
using AT.MachineVision.Common;
using AT.Products.Recipes;
using AT.Workflow.Workers;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// 用于标定的测试工具
    /// </summary>
    public class FormCalibrationTool : FormBase
    {
        /// <summary>
        /// Obtained once in the constructor; every hardware action of this form goes through it.
        /// </summary>
        private readonly CalibrateDevice device;
        /// <summary>
        /// Reset before each background operation starts; Halt suspends or resumes it and Stop
        /// resumes it if suspended, then aborts it.
        /// </summary>
        private readonly TripleEvent evt = new TripleEvent();
        /// <summary>
        /// Toggled by Halt and cleared by Stop; its value picks the btnHalt caption key and is
        /// passed to device.FocusHere when focusing starts.
        /// </summary>
        private bool suspending;//挂起
        /// <summary>
        /// Kept while the refine window is open so NewPattern reuses it; RefineFormClosed sets it
        /// back to null.
        /// </summary>
        private FormRefinePattern refineForm;//精化窗体
        /// <summary>
        /// Created in the constructor and hosted in panelMatch; ShowMatchWindow removes it from and
        /// re-adds it to that panel.
        /// </summary>
        private readonly MatchPatternMonitorUC matchPatternMonitorUC;
        /// <summary>
        /// Queried lazily; it stays null when the machine has no auto window or the plugin is not
        /// found, so every use checks for null first.
        /// </summary>
        IAutoWindow autoWindow;

        private System.ComponentModel.IContainer components = null;
        private AT.WaferStage.Common.UCAxisStatus ucAxisStatus1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private System.Windows.Forms.Panel panelStage;
        private AT.WaferStage.Common.UCAxisControl ucAxisControl1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalibrationTool_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel panelOutput;
        private AT.Logging.OutputViewer outputViewer1;
        private System.Windows.Forms.Panel panelTabControl;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxBackColor;
        private AT.Camera.Common.UCCameraViewer ucCameraViewer;
        private System.Windows.Forms.Panel panelMatch;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelCamera;

        public FormCalibrationTool()
        {
            // In the designer no plugins are loaded.
            if (!DesignMode)
                AT.Kernel.PluginProvider.Initialize();
            // Taken after the plugins are initialised, so the devices it queries are there.
            this.device = CalibrateDevice.GetInstance();
            // The monitor control is added only after InitializeComponent, because panelMatch does
            // not exist before it.
            this.InitializeComponent();
            this.matchPatternMonitorUC = new MatchPatternMonitorUC();
            this.panelMatch.Controls.Add(this.matchPatternMonitorUC);
            this.matchPatternMonitorUC.Dock = DockStyle.Fill;

            // Double buffering with all painting in WM_PAINT reduces flicker while the camera view
            // and monitor redraw.
            base.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        //窗体加载 
        private void FormCalibration_Load(object sender, EventArgs e)
        {
            // Nothing touching hardware or settings runs in the designer.
            if (DesignMode)
                return;
            // Only warns; loading continues even when the device failed to initialise.
            this.CheckDevice();
            this.InitializeLens();
            this.InitalizeAutoWindow();
            this.TranslateUI();
            // The auto window starts disabled; this also queries the plugin if it is not yet
            // loaded.
            this.ControlAutoWindow(false);
            // The FM test button is removed on machines without an F mark, so its key never
            // reaches tools_ToolClick.
            if (!DeviceManager.HaveFMark)
                this.tools.Tools.Remove(this.tools.Tools["btnFMTest"]);
        }
        /// <summary>
        /// 初始化自动窗体插件
        /// </summary>
        private void InitalizeAutoWindow()
        {
            try
            {
                // The plugin is asked for only on machines that have an auto window and only while
                // none is held yet.
                if (DeviceManager.HaveAutoWindow&& autoWindow == null)
                    autoWindow = (IAutoWindow)PluginProvider.QueryPlugin(typeof(IAutoWindow), false);
            }
            catch (NotFoundException ex)
            {
                // A missing plugin is logged and autoWindow stays null; other exceptions reach the
                // caller.
                AT.Logging.Log.Error(this, ex);
            }
        }
        //检查设备
        private void CheckDevice()
        {
   
            // The device's own error text is formatted into the localized message.
            if (!this.device.Initialized)
                MessageBox.Show(RX.GetString("AT.Workflow.Calibration.PluginErrors", device.ErrorMessage), RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        //窗体关闭  关闭清理事件
        private void FormCalibrationTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Exceptions from the monitor's cleanup are swallowed so they cannot disturb
                // closing.
                this.matchPatternMonitorUC.UCClosed();
            }
            catch (Exception)
            {
            }
        }
        //初始化微镜
        void InitializeLens()
        {
            // Lens names come from the "System Lens" settings; each key becomes a combo entry
            // whose value and display text are the same string.
            var cst = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings setting = new SystemLensSettings(cst);     //读取缓存

            ValueList list = new ValueList();
            foreach (var key in setting.KeyList)
            {
                list.ValueListItems.Add(key, key);
            }
            ((ComboBoxTool)this.tools.Tools["comboLens"]).ValueList = list;

            // These are static events and may fire on another thread, which is why both handlers
            // check InvokeRequired.
            SystemLensSetting.LockedChanged += new EventHandler(SystemLensSetting_LockedChanged);
            SystemLensSetting.CurrentLensChanged += new EventHandler(SystemLensSetting_CurrentLensChanged);
            // The combo is disabled while the lens selection is locked.
            this.tools.Tools["comboLens"].SharedProps.Enabled = !SystemLensSetting.Locked;
            if (!string.IsNullOrEmpty(SystemLensSetting.CurrentLens))
            {
                ((TextBoxTool)(ComboBoxTool)this.tools.Tools["comboLens"]).Text = SystemLensSetting.CurrentLens;
            }
            else
            {
                // With no current lens the first list entry is selected and written back as the
                // current lens; with an empty list CurrentLens keeps its value.
                if (((ComboBoxTool)this.tools.Tools["comboLens"]).ValueList.ValueListItems.Count > 0)
                {
                    ((ComboBoxTool)this.tools.Tools["comboLens"]).SelectedIndex = 0;
                    SystemLensSetting.CurrentLens = ((TextBoxTool)(ComboBoxTool)this.tools.Tools["comboLens"]).Text;
                }
                // Focus is null when no focus device is present; otherwise it is switched to
                // whatever CurrentLens now holds.
                if (device.Focus != null)
                {
                    device.Focus.SwitchLens(SystemLensSetting.CurrentLens);
                }
            }
        }

        void SystemLensSetting_CurrentLensChanged(object sender, EventArgs e)
        {
            // Re-posts the same handler to the UI thread with BeginInvoke, so the firing thread
            // does not wait for the combo update.
            if (this.InvokeRequired)
            {
                EventHandler del = new EventHandler(this.SystemLensSetting_CurrentLensChanged);
                this.BeginInvoke(del, new object[] { sender, e });
            }
            else
            {
                ((TextBoxTool)(ComboBoxTool)this.tools.Tools["comboLens"]).Text = SystemLensSetting.CurrentLens;
            }
        }

        void SystemLensSetting_LockedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler del = new EventHandler(this.SystemLensSetting_LockedChanged);
                this.BeginInvoke(del, new object[] { sender, e });
            }
            else
            {
                // Mirrors the lock on every change, not only at load.
                this.tools.Tools["comboLens"].SharedProps.Enabled = !SystemLensSetting.Locked;
            }
        }

        protected override void TranslateUI()
        {
            // The window title is the localized form name followed by " V" and the file version.
            this.Text = RX.GetString("AT.Workflow.FormCalibrationTool.FormName") + " V" + Global.GetFileVersion();
            this.tools.Ribbon.Tabs["ribbonGeneral"].Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.ribbonGeneral");
            this.tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupTestItem"].Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.ribbonGroupTestItem");
            this.tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupOperator"].Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.ribbonGroupOperator");
            this.tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupParameter"].Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.ribbonGroupParameter");
            //遍历工具栏
            foreach (var item in this.tools.Tools)
            {
                ((ToolBase)item).SharedProps.Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools." + item.Key);
            }
            this.tabControl.Tabs["tabStage"].Text = RX.GetString("AT.Workflow.FormCalibrationTool.TabControlStage");
            this.tabControl.Tabs["tabOutput"].Text = RX.GetString("AT.Workflow.FormCalibrationTool.TabControlOutput");
            // On machines without an auto window both of its buttons are removed, so their keys
            // never reach tools_ToolClick.
            if (!DeviceManager.HaveAutoWindow)
            {
                if (this.tools.Tools.Exists("BtnCtrlWin"))
                {
                    this.tools.Tools.Remove(this.tools.Tools["BtnCtrlWin"]);
                }
                if (this.tools.Tools.Exists("BtnCloseWin"))
                {
                    this.tools.Tools.Remove(this.tools.Tools["BtnCloseWin"]);
                }
            }            base.TranslateUI();
        }
        //工具栏点击
        private void tools_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatch is by tool key; each key must match the key given to the tool in
            // InitializeComponent.
            switch (e.Tool.Key)
            {
                case "btnOpenDMD":
                    this.device.OpenDMD();
                    break;
                case "btnLoadShutter":
                    this.device.LoadShutter();
                    break;
                case "btnLoadImage":
                    this.device.LoadImage();
                    break;
                case "btnCloseDMD":
                    this.device.CloseDMD();
                    break;
                case "btnHalt":
                    this.Halt();
                    break;
                case "btnStop":
                    this.Stop();
                    break;
                case "btnEjectStage":
                    // The stage moves only after the user confirms the warning with OK.
                    if (this.StageMoveWarning())
                        this.device.EjectStage();
                    break;
                case "btnEncloseStage":
                    if (this.StageMoveWarning())
                        this.device.EncloseStage();
                    break;
                case "btnAutoFocus":
                    this.FocusHereExecute();
                    break;
                case "btnShowMatch":
                    this.ShowMatchWindow();
                    break;
                case "btnOrthoganality":
                    // Each test opens a new modal dialog, so this form waits until the test window
                    // closes.
                    FormCalibrateTest orthoganalityTest = new FormCalibrateTest(TestItems.Orthogonality);
                    orthoganalityTest.ShowDialog();
                    break;
                case "btnCCDoffDMD":
                    FormCalibrateTest centerTest = new FormCalibrateTest(TestItems.CCDOffDMD);
                    centerTest.ShowDialog();
                    break;
                case "btnParallelism":
                    FormCalibrateTest parallelTest = new FormCalibrateTest(TestItems.Parallism);
                    parallelTest.ShowDialog();
                    break;
                case "btnChuckCenter":
                    break;
                case "btnMoveToCenter":
                    this.MoveToCenter();
                    break;
                case "btnLoad":
                    this.LoadPattern();
                    break;
                case "btnNew":
                    this.NewPattern();
                    break;
                case "btnOFF":
                    this.device.CloseLamp();
                    break;
                case "btnON":
                    // The lamp is switched on only when a brightness value is entered;
                    // GetLampLight then parses it.
                    if (!string.IsNullOrEmpty(((TextBoxTool)this.tools.Tools["textBright"]).Text.Trim()))
                        this.device.OpenLamp(this.GetLampLight());
                    break;
                case "btnFMTest":
                    FormCalibrateTest fmtest = new FormCalibrateTest(TestItems.FudicialMark);
                    fmtest.ShowDialog();
                    break;
                case "BtnCtrlWin":
                    this.ControlAutoWindow(true);
                    break;
                case "BtnCloseWin":
                    this.ControlAutoWindow(false);
                    break;
            }
        }

        private void ControlAutoWindow(bool canEnabled)
        {
            try
            {
                // If the plugin was not found at load, every auto-window click tries to query it
                // again before giving up silently.
                if (this.autoWindow == null)
                {
                    this. InitalizeAutoWindow();
                }
                if (this.autoWindow == null)
                {
                    return;
                }
                if (canEnabled)
                {
                    this.autoWindow.SetWindowEnabled();
                }
                else
                {
                    this.autoWindow.SetWindowDisabled();
                }
            }
            catch (Exception ex)
            {
                      // Any failure from the plugin is shown to the user and also logged.
                      MessageBox.Show(ex.Message);
                AT.Logging.Log.Error(this,ex);
            }         
        }
        //平台移动警告
        private bool StageMoveWarning()
        {
            // Returns true only for OK; Cancel or closing the box returns false.
            if (DialogResult.OK == MessageBox.Show(this, RX.GetString("AT.Workflow.MoveStageWarning"), RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                return true;
            else
                return false;
        }
        /// <summary>
        /// 获取光源亮值
        /// </summary>
        /// <returns></returns>
        public int GetLampLight()
        {
            // int.Parse throws on text that is not an integer; tools_ToolValueChanged clears such
            // text, and callers first check it is not blank. Example: "10" gives 10.
            return int.Parse(((TextBoxTool)this.tools.Tools["textBright"]).Text);
        }
        //工具栏值发送变化
        private void tools_ToolValueChanged(object sender, ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "comboLens":
                    this.LensChanged();
                    break;
                case "textBright":
                    int result;
                    // Any text that is not a valid int, such as "12a", "3.5" or a value beyond int
                    // range, is cleared, so the lamp keeps only integer brightness values.
                    if (!int.TryParse(((TextBoxTool)this.tools.Tools["textBright"]).Text, out result))
                        ((TextBoxTool)this.tools.Tools["textBright"]).Text = string.Empty;
                    break;
            }
        }

        private void EnableAllTool()
        {
            // Called from worker finally blocks; Invoke is synchronous, so the worker waits until
            // the toolbar is updated.
            if (this.InvokeRequired)
            {
                MethodInvoker del = new MethodInvoker(EnableAllTool);
                this.Invoke(del);
                return;
            }
            // The idle state: every tool enabled except Stop and Halt, which only make sense while
            // a worker runs.
            foreach (var item in this.tools.Tools)
            {
                item.SharedProps.Enabled = true;
            }
            this.tools.Tools["btnStop"].SharedProps.Enabled = false;
            this.tools.Tools["btnHalt"].SharedProps.Enabled = false;
        }
        //移动到中心
        private void MoveToCenter()
        {
            Thread mThread;
            // Locks the toolbar so only Stop and Halt can be used while the stage moves.
            foreach (var item in this.tools.Tools)
            {
                item.SharedProps.Enabled = false;
            }
            this.tools.Tools["btnStop"].SharedProps.Enabled = true;
            this.tools.Tools["btnHalt"].SharedProps.Enabled = true;
            mThread = new Thread(new ThreadStart(MoveToCenterThread));
            // A background thread does not keep the process alive if the form closes mid-move.
            mThread.IsBackground = true;
            // The event is reset before the thread starts so a previous Suspend or Abort does not
            // carry into this run.
            evt.Reset();
            mThread.Start();
        }
 
        private void MoveToCenterThread()
        {
            PointD pcurrPt = null;
            try
            {
                // The start position is stored first so a failed search can move the stage back to
                // it.
                pcurrPt = new PointD(device.Stage.GetCurrentPosition("X"), device.Stage.GetCurrentPosition("Y"));//保存当前的坐标
                string pattern_path = ((TextBoxTool)this.tools.Tools["textPattern"]).Text;
                // Both the visible name and the full path in Tag are checked; a Tag that is null
                // or names a missing file also counts as no pattern, and the return still runs the
                // finally block.
                if (pattern_path == ""  ||!System.IO.File.Exists((string)tools.Tools["textPattern"].Tag))
                {
                    MessageBox.Show(RX.GetString("AT.Workflow.FormCalibrationTool.NoPattern"), RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                pattern_path = (string)this.tools.Tools["textPattern"].Tag;
                // The search point combines the saved position, a fixed name and the pattern image
                // loaded from the Tag path.
                AlignmentPoint ap = new AlignmentPoint(pcurrPt, "MoveToCenter_Searial", Image.FromFile(pattern_path));
                device.Alignment.SearchMatchPosition(ap);//搜索匹配点
            }
            catch (ThreadAbortException ex)
            {
                // An aborted thread is only logged; the stage is not moved back in this case.
                AT.Logging.Log.Error(this, ex);
            }
            catch (Exception ex)
            {
                // ShowMessage marshals the box to the UI thread.
                this.ShowMessage(ex.Message);
                // On any other failure the stage returns to the saved start position, if it was read.
                if (pcurrPt != null)
                    this.device.Stage.VectorA(pcurrPt);
            }
            finally
            {
                // Runs on success, early return and failure alike, so the toolbar is never left
                // locked.
                EnableAllTool();
            }
        }

        //聚焦当前位置 锁定工具栏
        private void FocusHereExecute()
        {
            Thread mThread;
            // Same locking pattern as MoveToCenter: all tools off, then Stop and Halt on.
            foreach (var item in this.tools.Tools)
            {
                item.SharedProps.Enabled = false;
            }
            this.tools.Tools["btnStop"].SharedProps.Enabled = true;
            this.tools.Tools["btnHalt"].SharedProps.Enabled = true;
            mThread = new Thread(new ThreadStart(this.FocusHere));
            mThread.IsBackground = true;
            evt.Reset();
            mThread.Start();

        }
        //聚焦当前位置
        private void FocusHere()
        {
            try
            {
                // The suspending flag is read once, at the moment focusing starts.
                this.device.FocusHere(this.suspending);
            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {
                // Focus failures are logged only; the finally block still restores lamp, DMD and
                // toolbar.
                AT.Logging.Log.Error(this, ex);
            }
            finally
            {
                // Lamp and micro-mirrors are switched on again at the textBright level (when one
                // is entered) before the toolbar is unlocked.
                if (!string.IsNullOrEmpty(((TextBoxTool)this.tools.Tools["textBright"]).Text.Trim()))
                    this.device.OpenLamp(this.GetLampLight());
                // The DMD is opened in every outcome, even when no brightness is entered.
                this.device.OpenDMD();
                EnableAllTool();//解锁工具栏
            }
        }
    
    
        //显示匹配窗口
        private void ShowMatchWindow()
        {
            // The panel holding a control means the monitor is showing; this call toggles between
            // shown and hidden.
            if (this.panelMatch.Controls.Count > 0)
            {
                // Display is masked before the control is removed and unmasked before it is added
                // back.
                matchPatternMonitorUC.MaskDisplay(true);
                this.panelMatch.Controls.Clear();
                this.panelMatch.Visible = false;
                this.splitter1.Visible = false;
            }
            else
            {
                matchPatternMonitorUC.MaskDisplay(false);
                this.panelMatch.Controls.Add(this.matchPatternMonitorUC);
                this.panelMatch.Visible = true;
                this.splitter1.Visible = true;
            }
        }

        //停止
        private void Stop()
        {
            // Stop and Halt are disabled first so they cannot be pressed twice; the catch block
            // enables them again if stopping fails.
            this.tools.Tools["btnStop"].SharedProps.Enabled = false;
            this.tools.Tools["btnHalt"].SharedProps.Enabled = false;
            try
            {
                // A suspended event is resumed before the abort, and the Halt caption is reset to
                // its "False" key.
                if (evt.State == EventState.Suspend)//如果是暂停状态则恢复到运行状态
                {
                    this.evt.Resume();
                    this.suspending = false;
                    this.tools.Tools["btnHalt"].SharedProps.Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.btnHalt" + this.suspending.ToString());
                }
                // After the abort all four axes, X, Y, Z and R, are halted.
                this.evt.Abort(false);
                this.device.Stage.Halt("XYZR");
                EnableAllTool();//恢复工具栏
            }
            catch (Exception ex)
            {
                this.tools.Tools["btnStop"].SharedProps.Enabled = true;
                this.tools.Tools["btnHalt"].SharedProps.Enabled = true;
                ExceptionBox.Show(ex);
            }
        }
        //暂停
        private void Halt()
        {
            try
            {
                // bool.ToString gives "True" or "False", so the first press sets suspending to
                // true and selects the caption key ending in "btnHaltTrue".
                this.suspending = !this.suspending;//切换状态
                this.tools.Tools["btnHalt"].SharedProps.Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.btnHalt" + this.suspending.ToString());
                if (this.suspending)
                    this.evt.Suspend(false);
                else
                    this.evt.Resume();
            }
            catch (Exception ex)
            {
                // On failure the toolbar is unlocked and the caption uses the base key with no
                // suffix.
                this.EnableAllTool();
                this.tools.Tools["btnHalt"].SharedProps.Caption = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.btnHalt");
                AT.Logging.Log.Write(this, LoggingLevel.Error, LogWriterStyle.OnlyMessage, "ThreadSuspend Error", ex);
            }
        }

        //加载图片
        private void LoadPattern()
        {
            // Offers BMP files first and all files as a second filter.
            OpenFileDialog ofd = new OpenFileDialog()
            {
                Filter = RX.GetString("AT.Misc.BmpFile") + "|*.bmp|" + RX.GetString("AT.Misc.AllFiles") + "|*.*",
                RestoreDirectory = true
            };
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ((TextBoxTool)this.tools.Tools["textPattern"]).Text = System.IO.Path.GetFileName(ofd.FileName);
                this.tools.Tools["textPattern"].Tag = ofd.FileName;
            }
        }

        //获取图片
        private void NewPattern()
        {
            string path;
            try
            {
                // Any failure reading or saving the camera image, such as no camera image being
                // available, shows the camera warning and stops here.
                var bmp = device.CCD.CurrentNativeImage.ToBitmap();
                path = Global.StartupPath + "1";
                // The snapshot goes to one fixed path under the startup folder in GIF format and
                // is overwritten on each call.
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Gif);
            }
            catch (Exception)
            {
                MessageBox.Show(RX.GetString("AT.Workflow.CameraWarning"), RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Only one refine window exists; a later New reuses it with the fresh snapshot.
                if (this.refineForm == null)
                {
                    this.refineForm = new FormRefinePattern(path);
                    this.refineForm.FormClosed += new FormClosedEventHandler(this.RefineFormClosed);
                    // RefineEnd receives the path of the refined pattern once the user finishes.
                    this.refineForm.RefineEnd += this.RefineEnd;
                }
                else
                {
                    this.refineForm.SwitchSourceImage(path);
                }
                this.refineForm.Show();
                // Show leaves the window modeless; Activate brings an already open one to the
                // front.
                this.refineForm.Activate();
            }
            catch (MachineVisionException ex)
            {
                // Vision errors are shown to the user; any other exception is only logged.
                MessageBox.Show(ex.Message, RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Write(this, LoggingLevel.Error, LogWriterStyle.NoTipMessage, ex);
            }
        }
        //精化完成
        void RefineEnd(string path)
        {
            ((TextBoxTool)this.tools.Tools["textPattern"]).Text = System.IO.Path.GetFileName(path);
            // Writes the same name and full-path pair as LoadPattern, so either source feeds the
            // move-to-center search.
            this.tools.Tools["textPattern"].Tag = path;
        }
        //全关闭时
        void RefineFormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared so the next NewPattern builds a new window instead of using a closed one.
            this.refineForm = null;
        }
        //切换微镜
        private void LensChanged()
        {
            if (DesignMode)
                return;
            try
            {
                var lens = ((TextBoxTool)(ComboBoxTool)this.tools.Tools["comboLens"]).Text;
                // A blank selection is ignored.
                if (string.IsNullOrWhiteSpace(lens))
                {
                    return;
                }
                // The global switch is skipped when it already holds this lens, but Focus and
                // Alignment are still switched.
                if (lens != SystemLensSetting.CurrentLens)
                    SystemLensSetting.TrySwitch(lens);
                if (device.Focus != null)
                {
                    device.Focus.SwitchLens(lens);
                }
                if (device.Alignment != null)
                {
                    device.Alignment.SwitchLens(lens);
                }
            }
            catch (Exception ex)
            {
                // Any switching failure is shown in an exception box; the combo keeps its text.
                ExceptionBox.Show(ex);
            }
        }

        private void ShowMessage(string message)
        {
            // Called from worker threads; Invoke blocks the worker until the user closes the box.
            if (this.InvokeRequired)
            {
                Action<string> del = new Action<string>(this.ShowMessage);
                this.Invoke(del, new object[] { message });
                return;
            }
            MessageBox.Show(message, RX.GetString("AT.Global.Dialog.Caption.Tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        //动态测试区域
        private void groupBoxBackColor_SizeChanged(object sender, EventArgs e)
        {
            // The match panel takes 45% of the group box width, truncated; a 771-pixel box gives
            // 346.
            this.panelMatch.Width = (int)(this.groupBoxBackColor.Width * 0.45);
        }
        /// <summary>
        /// 释放控制权，将控制权让给测试项
        /// </summary>
        public void ReleaseDMD()
        {
            // Hands DMD control to the test items through the device.
            device.ReleaseDMD();
        }

        /// <summary>
        /// components owns the toolbar manager and the image list, so both are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and tools; each tool key appears once in a ribbon group and once in
        /// the Tools collection, and these keys are the ones used by the click handler, TranslateUI
        /// and the caption resources. btnHalt and btnStop start disabled and textBright starts at
        /// "10".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonGeneral");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupTestItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOrthoganality");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnParallelism");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCCDoffDMD");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFMTest");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupOperator");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOpenDMD");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCloseDMD");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoadShutter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEncloseStage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEjectStage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoadImage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoFocus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnMoveToCenter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnShowMatch");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnHalt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnStop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCtrlWin");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCloseWin");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupParameter");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textBright");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOFF");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPattern");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoad");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("comboLens");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("comboLens");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOpenDMD");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoadShutter");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoadImage");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCloseDMD");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnHalt");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnStop");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEjectStage");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEncloseStage");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoFocus");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnShowMatch");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnMoveToCenter");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnStartTest");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnChuckCenter");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool3 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textBright");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLoad");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOFF");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnON");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool4 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("textPattern");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnOrthoganality");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnParallelism");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCCDoffDMD");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFMTest");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCtrlWin");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnCloseWin");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalibrationTool));
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelStage = new System.Windows.Forms.Panel();
            this.ucAxisControl1 = new AT.WaferStage.Common.UCAxisControl();
            this.ucAxisStatus1 = new AT.WaferStage.Common.UCAxisStatus();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.outputViewer1 = new AT.Logging.OutputViewer();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._FormCalibrationTool_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalibrationTool_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelTabControl = new System.Windows.Forms.Panel();
            this.groupBoxBackColor = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.ucCameraViewer = new AT.Camera.Common.UCCameraViewer();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelMatch = new System.Windows.Forms.Panel();
            this.ultraTabPageControl11.SuspendLayout();
            this.panelStage.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            this.panelTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackColor)).BeginInit();
            this.groupBoxBackColor.SuspendLayout();
            this.panelCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.panelStage);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(769, 159);
            // 
            // panelStage
            // 
            this.panelStage.BackColor = System.Drawing.Color.Transparent;
            this.panelStage.Controls.Add(this.ucAxisControl1);
            this.panelStage.Controls.Add(this.ucAxisStatus1);
            this.panelStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStage.Location = new System.Drawing.Point(0, 0);
            this.panelStage.Name = "panelStage";
            this.panelStage.Size = new System.Drawing.Size(769, 159);
            this.panelStage.TabIndex = 0;
            // 
            // ucAxisControl1
            // 
            this.ucAxisControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAxisControl1.Location = new System.Drawing.Point(290, 0);
            this.ucAxisControl1.Name = "ucAxisControl1";
            this.ucAxisControl1.Size = new System.Drawing.Size(479, 159);
            this.ucAxisControl1.TabIndex = 2;
            // 
            // ucAxisStatus1
            // 
            this.ucAxisStatus1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucAxisStatus1.Location = new System.Drawing.Point(0, 0);
            this.ucAxisStatus1.Name = "ucAxisStatus1";
            this.ucAxisStatus1.Size = new System.Drawing.Size(290, 159);
            this.ucAxisStatus1.TabIndex = 1;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panelOutput);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(769, 159);
            // 
            // panelOutput
            // 
            this.panelOutput.BackColor = System.Drawing.Color.Transparent;
            this.panelOutput.Controls.Add(this.outputViewer1);
            this.panelOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOutput.Location = new System.Drawing.Point(0, 0);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(769, 159);
            this.panelOutput.TabIndex = 0;
            // 
            // outputViewer1
            // 
            this.outputViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputViewer1.Location = new System.Drawing.Point(0, 0);
            this.outputViewer1.MaxLens = 1000;
            this.outputViewer1.Name = "outputViewer1";
            this.outputViewer1.Size = new System.Drawing.Size(769, 159);
            this.outputViewer1.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tabControl.Controls.Add(this.ultraTabPageControl11);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tabControl.Size = new System.Drawing.Size(771, 182);
            this.tabControl.TabIndex = 4;
            this.tabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            appearance1.Image = global::AT.Workflow.Properties.Resources.平台2;
            ultraTab1.Appearance = appearance1;
            ultraTab1.Key = "tabStage";
            ultraTab1.TabPage = this.ultraTabPageControl11;
            ultraTab1.Text = "Stage";
            appearance2.Image = global::AT.Workflow.Properties.Resources.输出;
            ultraTab2.Appearance = appearance2;
            ultraTab2.Key = "tabOutput";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "OutPut";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(769, 159);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(295, 234);
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Right
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(775, 154);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Right";
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 478);
            this._FormCalibrationTool_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // tools
            // 
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(FormBase);
            this.tools.ImageListLarge = this.imageList1;
            this.tools.ImageListSmall = this.imageList1;
            this.tools.Ribbon.ApplicationMenuButtonImage = ((System.Drawing.Image)(resources.GetObject("tools.Ribbon.ApplicationMenuButtonImage")));
            ribbonTab1.Caption = "General";
            ribbonGroup1.Caption = "Test Item";
            buttonTool4.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            ribbonGroup2.Caption = "Operator";
            buttonTool6.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.ImageOnly;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17});
            ribbonGroup3.Caption = "Parameter";
            textBoxTool1.InstanceProps.ButtonGroup = "A";
            textBoxTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            textBoxTool1.InstanceProps.Width = 170;
            buttonTool18.InstanceProps.ButtonGroup = "A";
            buttonTool19.InstanceProps.ButtonGroup = "A";
            textBoxTool2.InstanceProps.ButtonGroup = "B";
            textBoxTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            textBoxTool2.InstanceProps.Width = 170;
            buttonTool20.InstanceProps.ButtonGroup = "B";
            buttonTool20.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.ImageOnly;
            buttonTool21.InstanceProps.ButtonGroup = "B";
            buttonTool21.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.ImageOnly;
            comboBoxTool1.InstanceProps.Width = 219;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            textBoxTool1,
            buttonTool18,
            buttonTool19,
            textBoxTool2,
            buttonTool20,
            buttonTool21,
            comboBoxTool1});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3});
            this.tools.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.tools.Ribbon.Visible = true;
            this.tools.ShowFullMenusDelay = 500;
            comboBoxTool2.SharedPropsInternal.Caption = "   Lens:";
            comboBoxTool2.ValueList = valueList1;
            appearance3.Image = "打开微镜.png";
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = "打开微镜.png";
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool22.SharedPropsInternal.Caption = "微镜全开";
            appearance5.Image = "导入光栅.png";
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool23.SharedPropsInternal.Caption = "导入光栅";
            appearance6.Image = "导入图片.png";
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool24.SharedPropsInternal.Caption = "导入图形";
            appearance7.Image = "关闭微镜1.png";
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = 14;
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool25.SharedPropsInternal.Caption = "微镜全关";
            appearance9.Image = "暂停.png";
            buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool26.SharedPropsInternal.Caption = "暂停";
            buttonTool26.SharedPropsInternal.Enabled = false;
            appearance10.Image = "中止.png";
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool27.SharedPropsInternal.Caption = "中止";
            buttonTool27.SharedPropsInternal.Enabled = false;
            appearance11.Image = "移出.png";
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool28.SharedPropsInternal.Caption = "移出平台";
            appearance12.Image = "移入.png";
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool29.SharedPropsInternal.Caption = "移入平台";
            appearance13.Image = "自动对焦.png";
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool30.SharedPropsInternal.Caption = "自动聚焦";
            appearance14.Image = "显示匹配.png";
            buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = 12;
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool31.SharedPropsInternal.Caption = "监视窗口";
            appearance16.Image = "移到中心.png";
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool32.SharedPropsInternal.Caption = "移到中心";
            appearance17.Image = "曝光开始.png";
            buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            buttonTool33.SharedPropsInternal.Caption = "开始";
            appearance18.Image = "真空吸盘中心.png";
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            buttonTool34.SharedPropsInternal.Caption = "ChuckCenter";
            textBoxTool3.SharedPropsInternal.Caption = " Bright:";
            textBoxTool3.Text = "10";
            appearance19.Image = 20;
            buttonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = 20;
            buttonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            appearance21.Image = 17;
            buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = 17;
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool36.SharedPropsInternal.Caption = "New";
            appearance23.Image = 18;
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool37.SharedPropsInternal.Caption = "OFF";
            appearance24.Image = 19;
            buttonTool38.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = 19;
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool38.SharedPropsInternal.Caption = "ON";
            textBoxTool4.SharedPropsInternal.Caption = "Pattern:";
            appearance26.Image = 6;
            buttonTool39.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            appearance27.Image = 6;
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool39.SharedPropsInternal.Caption = "正交测试";
            appearance28.Image = "平行性.png";
            buttonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            appearance29.Image = 7;
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool40.SharedPropsInternal.Caption = "平行测试";
            appearance30.Image = 8;
            buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            appearance31.Image = 8;
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool41.SharedPropsInternal.Caption = "中心偏差测试";
            appearance32.Image = "真空吸盘中心.png";
            buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance32;
            buttonTool42.SharedPropsInternal.Caption = "FM标定";
            appearance33.Image = global::AT.Workflow.Properties.Resources.openAutoWindow;
            buttonTool43.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = global::AT.Workflow.Properties.Resources.openAutoWindow;
            buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool43.SharedPropsInternal.Caption = "BtnCtrlWin";
            appearance35.Image = global::AT.Workflow.Properties.Resources.closeAutoWindow;
            buttonTool44.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = global::AT.Workflow.Properties.Resources.closeAutoWindow;
            buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool44.SharedPropsInternal.Caption = "BtnCloseWin";
            this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxTool2,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            textBoxTool3,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            textBoxTool4,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44});
            this.tools.UseLargeImagesOnToolbar = true;
            this.tools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tools_ToolClick);
            this.tools.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.tools_ToolValueChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "中止.png");
            this.imageList1.Images.SetKeyName(1, "暂停.png");
            this.imageList1.Images.SetKeyName(2, "移入.png");
            this.imageList1.Images.SetKeyName(3, "移出.png");
            this.imageList1.Images.SetKeyName(4, "移到中心.png");
            this.imageList1.Images.SetKeyName(5, "自动对焦.png");
            this.imageList1.Images.SetKeyName(6, "正交性.png");
            this.imageList1.Images.SetKeyName(7, "平行性.png");
            this.imageList1.Images.SetKeyName(8, "相机、微镜偏差.png");
            this.imageList1.Images.SetKeyName(9, "真空吸盘中心.png");
            this.imageList1.Images.SetKeyName(10, "曝光开始.png");
            this.imageList1.Images.SetKeyName(11, "应用.png");
            this.imageList1.Images.SetKeyName(12, "显示匹配.png");
            this.imageList1.Images.SetKeyName(13, "打开微镜.png");
            this.imageList1.Images.SetKeyName(14, "关闭微镜1.png");
            this.imageList1.Images.SetKeyName(15, "导入光栅.png");
            this.imageList1.Images.SetKeyName(16, "导入图片.png");
            this.imageList1.Images.SetKeyName(17, "New.png");
            this.imageList1.Images.SetKeyName(18, "OFF.png");
            this.imageList1.Images.SetKeyName(19, "ON.png");
            this.imageList1.Images.SetKeyName(20, "Open.png");
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Left
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 154);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Left";
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 478);
            this._FormCalibrationTool_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // _FormCalibrationTool_Toolbars_Dock_Area_Bottom
            // 
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 632);
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Name = "_FormCalibrationTool_Toolbars_Dock_Area_Bottom";
            this._FormCalibrationTool_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(779, 4);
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
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(779, 154);
            this._FormCalibrationTool_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // panelTabControl
            // 
            this.panelTabControl.Controls.Add(this.tabControl);
            this.panelTabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTabControl.Location = new System.Drawing.Point(4, 450);
            this.panelTabControl.Name = "panelTabControl";
            this.panelTabControl.Size = new System.Drawing.Size(771, 182);
            this.panelTabControl.TabIndex = 71;
            // 
            // groupBoxBackColor
            // 
            this.groupBoxBackColor.Controls.Add(this.panelCamera);
            this.groupBoxBackColor.Controls.Add(this.splitter1);
            this.groupBoxBackColor.Controls.Add(this.panelMatch);
            this.groupBoxBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBackColor.Location = new System.Drawing.Point(4, 154);
            this.groupBoxBackColor.Name = "groupBoxBackColor";
            this.groupBoxBackColor.Size = new System.Drawing.Size(771, 296);
            this.groupBoxBackColor.TabIndex = 72;
            this.groupBoxBackColor.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            this.groupBoxBackColor.SizeChanged += new System.EventHandler(this.groupBoxBackColor_SizeChanged);
            // 
            // panelCamera
            // 
            this.panelCamera.Controls.Add(this.ucCameraViewer);
            this.panelCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCamera.Location = new System.Drawing.Point(3, 3);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(434, 290);
            this.panelCamera.TabIndex = 3;
            // 
            // ucCameraViewer
            // 
            this.ucCameraViewer.BackColor = System.Drawing.SystemColors.Control;
            this.ucCameraViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucCameraViewer.CameraName = null;
            this.ucCameraViewer.CleanScaleSignal = false;
            this.ucCameraViewer.CurrentCamera = null;
            this.ucCameraViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCameraViewer.Location = new System.Drawing.Point(0, 0);
            this.ucCameraViewer.Name = "ucCameraViewer";
            this.ucCameraViewer.SaveImageSignal = false;
            this.ucCameraViewer.Size = new System.Drawing.Size(434, 290);
            this.ucCameraViewer.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(437, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 290);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panelMatch
            // 
            this.panelMatch.BackColor = System.Drawing.Color.Transparent;
            this.panelMatch.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMatch.Location = new System.Drawing.Point(440, 3);
            this.panelMatch.Name = "panelMatch";
            this.panelMatch.Size = new System.Drawing.Size(328, 290);
            this.panelMatch.TabIndex = 0;
            // 
            // FormCalibrationTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 636);
            this.Controls.Add(this.groupBoxBackColor);
            this.Controls.Add(this.panelTabControl);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormCalibrationTool_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormCalibrationTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormCalibrationTool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCalibrationTool_FormClosed);
            this.Load += new System.EventHandler(this.FormCalibration_Load);
            this.ultraTabPageControl11.ResumeLayout(false);
            this.panelStage.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            this.panelTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackColor)).EndInit();
            this.groupBoxBackColor.ResumeLayout(false);
            this.panelCamera.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
