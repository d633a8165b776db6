/*
 * Hosts image windows as MDI children and routes each ribbon tool click, by tool key, through
 * tools_ToolClick to a handler that opens a live camera view, opens an image file, toggles the
 * docked stage control pane, resets the alarm buzzer or shows a modal wafer load dialog. The
 * constructor resolves the calibration device and plugins, and Load then reports an uninitialized
 * device and translates the captions. OnShowStagePanel and dock_PaneHidden keep the "panelStage"
 * pane and the stageCtrl state button in step. m_ucWaferLoaderSingle is replaced each time the
 * wafer dialog opens and is read by that dialog's key handler.
 */
using ATX.Globalization;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Vinci.Localization;
using Infragistics.Win.UltraWinStatusBar;

using System.Drawing;
using AT.Products;
using System.Collections.Generic;

using AT.Kernel;
using AT.Products.Devices;
using AT.Workflow.Workers;
using AT.Workflow.WinForms;
using AT.ImageBinding.Services;
using AT.ImageBinding.Gui;
using AT.ImageBinding;


namespace AT.Workflow.Forms
{
    /// <summary>
    /// 设备调试窗体
    /// 包含了晶元及相机的控制
    /// </summary>
    public partial class FormCameraView : FormBase
    {
        private bool suspending = false;
        private AT.Products.Devices.AutoWindow.IAutoWindow autoWindow;

        /// <summary>
        /// Static, so every instance of the form shares it; the constructor queries the plugin only
        /// while it is still null.
        /// </summary>
        private static AT.Products.Arithmetic.IAutoAlignment m_alignment;

        private AT.Products.Arithmetic.IActiveFocus m_hardwareFocus;
        /// <summary>
        /// Used as both the plugin key and the provider name in OnOpenCamera, so later camera views
        /// find and reuse the provider registered the first time.
        /// </summary>
        public static string FormCameraViewImageProvider = "FormCameraViewImageProvider";
        public static string FormCameraViewImageView = "FormCameraViewImageView";

        /// <summary>
        /// Singleton from CalibrateDevice.GetInstance; CheckDevice reads its Initialized flag and
        /// ErrorMessage during Load.
        /// </summary>
        private readonly CalibrateDevice device;
        /// <summary>
        /// Stays null until the loadwafer tool is clicked; OnFormKeyDown dereferences it, and that
        /// handler is attached only to the dialog that holds the control.
        /// </summary>
        private AT.Workflow.UserControls.ucWaferLoaderSingle m_ucWaferLoaderSingle;

        public FormCameraView()
        {
            device = CalibrateDevice.GetInstance();
            m_ucWaferLoaderSingle = null;
            InitializeComponent();
            // The style flags, plugin lookups and pane retitling below run only outside design
            // mode.
            if (DesignMode)
                return;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            //警告滞后，必须做判空操作
            if (m_alignment == null)
                m_alignment = PluginProvider.QueryPlugin(typeof(AT.Products.Arithmetic.IAutoAlignment)) as AT.Products.Arithmetic.IAutoAlignment;

            if (m_hardwareFocus == null)
                m_hardwareFocus = PluginProvider.QueryPlugin<AT.Products.Arithmetic.IActiveFocus>();

            // "panelStage" must match the pane key assigned in InitializeComponent.
            dock.ControlPanes["panelStage"].Text = Vinci.Localization.LanguageHelper.Translate("[ControlPad]");
        }

        private void InitControls()
        {
        }

        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F12 flips DebugMode on the wafer loader control; the dialog sets KeyPreview,
            // so it sees the key before its child controls do.
            if (e.Modifiers == Keys.Shift && e.KeyCode == Keys.F12)
            {
                m_ucWaferLoaderSingle.DebugMode = !m_ucWaferLoaderSingle.DebugMode;
            }
        }


        private void FormCameraView_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // CheckDevice only shows an error box, so loading continues and the captions are still
            // translated when the device failed.
            InitControls();
            CheckDevice();
            TranslateUI();
        }

        private void CheckDevice()
        {
            if (!device.Initialized)
            {
                MessageBox.Show(RX.GetString("AT.Workflow.Calibration.PluginErrors", device.ErrorMessage), RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void TranslateUI()
        {
            // Title is the localized form name followed by " V" and the file version.
            Text = RX.GetString("AT.Workflow.FormCameraView.FormName") + " V" + Global.GetFileVersion();
            tools.Ribbon.Tabs["ribbonGeneral"].Caption = RX.GetString("AT.Workflow.ProductSetup.Tools.ribbonGeneral");
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupOpen"].Caption = RX.GetString("AT.Workflow.FormCameraView.Tools.ribbonGroupOpen");
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupOperate"].Caption = RX.GetString("AT.Workflow.ProductSetup.Tools.ribbonGroupOperator");

            // Overwrites every designer caption with the translation of
            // "[FormCameraView.Tools.<Key>]"; for example, the AlarmReset tool looks up
            // "[FormCameraView.Tools.AlarmReset]".
            foreach (ToolBase tool in tools.Tools)
            {
                string key = "[FormCameraView.Tools." + tool.Key + "]";
                tool.SharedProps.Caption = LanguageHelper.Translate(key);
            }

            // Without an auto window, the BtnCtrlWin and BtnCloseWin tools are removed; the Exists
            // checks skip keys that are not in the collection.
            if (!DeviceManager.HaveAutoWindow)
            {
                if (tools.Tools.Exists("BtnCtrlWin"))
                    tools.Tools.Remove(tools.Tools["BtnCtrlWin"]);
                if (tools.Tools.Exists("BtnCloseWin"))
                    tools.Tools.Remove(tools.Tools["BtnCloseWin"]);
            }

            base.TranslateUI();
        }


        private void tools_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Cases must match the tool keys defined in the designer; any other key falls through
            // and does nothing.
            switch (e.Tool.Key)
            {
                case "AlarmReset":
                    OnAlarmReset();
                    break;
                case "OpenCamera":
                    OnOpenCamera(sender, e);
                    break;
                case "OpenFile":
                    OnOpenFile(sender, e);
                    break;
                case "stageCtrl":
                    OnShowStagePanel();
                    break;
                case "loadwafer":
                    OnShowLoadWaferPanel();
                    break;
            }
        }

        private void OnAlarmReset()
        {
            Storm.Command.Common.AutoWindow.TowerBuzzerCommand tbCommand = new Storm.Command.Common.AutoWindow.TowerBuzzerCommand();
            // The buzzer command runs only when it reports IsOpen; otherwise the click has no
            // effect.
            if (tbCommand.IsOpen)
                tbCommand.Run();
        }

        #region 打开文件
        private void OnOpenCamera(object sender, ToolClickEventArgs e)
        {
            try
            {
                //激活状态
                StateButtonTool btn = e.Tool as StateButtonTool;

                //检测是否有可用相机
                ICamera camera = PluginProvider.QueryPlugin<ICamera>();

                // Bails out before any window is created when no camera plugin exists or it has
                // not been initialized.
                if (camera == null || !camera.Initialized)
                {
                    MessageBox.Show("未找到可用相机或未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //首先判断是否已经打开过
                foreach (Form form in this.MdiChildren)
                {
                    // Camera windows are identified by the ImageView stored in Tag and its
                    // CameraProvider; an existing one is brought to front and the state button is
                    // set checked, so at most one camera view opens from here.
                    ImageView imageView = form.Tag as ImageView;
                    if (imageView != null && imageView.ImageProvider is CameraProvider)
                    {
                        form.Activate();
                        btn.InitializeChecked(true);
                        return;
                    }
                }

                // 显示Image Viewer
                ImageView _imageView = new ImageView();
                _imageView.Control.Dock = System.Windows.Forms.DockStyle.Fill;

                FormImageView _form = new FormImageView();
                _form.Text = LanguageHelper.Translate("[cameraview]");
                _form.Controls.Add(_imageView.Control);
                _form.MdiParent = this;
                // Storing the ImageView in Tag is what lets the loop above recognise this window
                // later.
                _form.Tag = _imageView;
                #region 配置图像的属性
                string name = FormCameraViewImageProvider;
                //如果插件列表中已经包含了FormCameraViewImageProvider,直接使用该插件
                CameraProvider cameraProvider = null;

                // Only a newly created provider is registered and initialized; a registered one is
                // reused as is and only started again below.
                if (PluginProvider.Plugins.Contains(name))
                {
                    cameraProvider = PluginProvider.Plugins[name] as CameraProvider;
                }
                else
                {
                    cameraProvider = new CameraProvider();
                    cameraProvider.Settings.Name = FormCameraViewImageProvider;
                    cameraProvider.Name = FormCameraViewImageProvider;
                    PluginProvider.InsertPlugin(FormCameraViewImageProvider, cameraProvider);
                    cameraProvider.Initialize();
                }
                // The provider is attached and started before the zoom and default drawing tool
                // are applied, and the window is shown last.
                _imageView.ImageProvider = cameraProvider;
                cameraProvider.Title = "Camera";
                cameraProvider.Start();
                _imageView.SetOpenFiled();
                _imageView.OnUpdateTitle();
                _imageView.Zoom = 0;
                IDrawTool defaultTool = ImageViewService.DefaultTool;
                _imageView.ActiveTool = defaultTool;
                _form.Show();
                #endregion

            }
            catch (Exception ex)
            {
                // Failures are only logged; the user gets no message.
                AT.Logging.Log.Error(this, ex);
            }
        }

        private void OnOpenFile(object sender, ToolClickEventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.AddExtension = true;
                dlg.Filter = "图像文件(*.bmp;*.png;*.jpg)|*.bmp;*.png;*.jpg";
                dlg.CheckFileExists = true;
                dlg.Multiselect = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // 显示Image Viewer
                    var _imageView = new ImageView();
                    _imageView.Control.Dock = DockStyle.Fill;
                    var _form = new FormImageView();
                    // Multiselect is off, so FileNames[0] is the single chosen file; for example,
                    // "C:\img\wafer01.png" gives the window title "wafer01".
                    _form.Text = Path.GetFileNameWithoutExtension(dlg.FileNames[0]);
                    _form.Controls.Add(_imageView.Control);
                    _form.MdiParent = this;
                    _form.Tag = _imageView;

                    // Each file window gets its own FileProvider, which, unlike the camera
                    // provider, is not registered as a plugin.
                    var source = new FileProvider();
                    source.Initialize();
                    _imageView.ImageProvider = source;
                    if (source != null)
                    {
                        source.Image = Image.FromFile(dlg.FileNames[0]);
                        source.FilePath = dlg.FileNames[0];
                    }

                    _imageView.OnUpdateTitle();
                    _imageView.SetOpenFiled();
                    _imageView.Zoom = 0;

                    IDrawTool defaultTool = ImageViewService.DefaultTool;
                    _imageView.ActiveTool = defaultTool;
                    _form.Show();
                }
            }
        }
        #endregion


        private void _form_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }


        private void OnShowStagePanel()
        {
            // The button is set to the pane's previous Closed value: a closed pane (true) opens
            // and the button becomes checked, and an open pane closes and the button becomes
            // unchecked.
            bool isClosed = dock.ControlPanes["panelStage"].Closed;
            dock.ControlPanes["panelStage"].Closed = !isClosed;
            (tools.Tools["stageCtrl"] as StateButtonTool).InitializeChecked(isClosed);
        }

        private void OnShowLoadWaferPanel()
        {
            // A new loader control and a plain dialog are built on every click; ShowDialog blocks
            // until the user closes it, and the field still refers to the control afterwards.
            m_ucWaferLoaderSingle = new AT.Workflow.UserControls.ucWaferLoaderSingle();
            m_ucWaferLoaderSingle.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Text = LanguageHelper.Translate("[wafer load unload]");
            form.Size = new Size(820, 830);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.KeyPreview = true;
            form.KeyDown += new KeyEventHandler(OnFormKeyDown);
            form.Controls.Add(m_ucWaferLoaderSingle);
            form.ShowDialog();
        }

        private bool StageMoveWarning()
        {
            // Returns true only when the user confirms with OK.
            if (MessageBox.Show(this, RX.GetString("AT.Workflow.MoveStageWarning"), RX.GetString("AT.Misc.Warning"),
             MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        private void tools_ToolValueChanged(object sender, ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                default:
                    break;
            }
        }

        private void tools_ToolKeyDown(object sender, ToolKeyEventArgs e)
        {
            switch (e.Tool.Key)
            {
                default:
                    break;
            }
        }

        private void EnableAllTool()
        {
            // Calls from other threads are passed to the UI thread with the synchronous Invoke,
            // which re-enters this method there.
            if (InvokeRequired)
            {
                MethodInvoker method = EnableAllTool;
                Invoke(method);
                return;
            }
            foreach (ToolBase tool in tools.Tools)
                tool.SharedProps.Enabled = true;
        }

        private void ShowMessage(string message)
        {
            // Same marshalling as EnableAllTool; the message is boxed so it matches Invoke's
            // params argument.
            if (this.InvokeRequired)
            {
                Action<string> method = ShowMessage;
                Invoke(method, message as object);
                return;
            }
            MessageBox.Show(message, RX.GetString("AT.Global.Dialog.Caption.Tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        private void FormProductSetup_Resize(object sender, EventArgs e)
        {
        }

        private void FormCameraView_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void dock_PaneHidden(object sender, PaneHiddenEventArgs e)
        {
            // Closing the pane from its own caption bypasses OnShowStagePanel, so the stageCtrl
            // button is unchecked here to match.
            if (e.Pane.Key == "panelStage")
            {
                (tools.Tools["stageCtrl"] as StateButtonTool).InitializeChecked(false);
            }
        }
    }
}
