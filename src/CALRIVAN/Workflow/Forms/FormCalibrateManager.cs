/*
 * Runs a calibration workbench window: a live camera view with ROI, line and stage-moving tools,
 * ribbon controls for lamps, lens, focus and the auto window, and a tree of calibration items
 * whose parameters are edited in a property grid. Selecting a keyed tree node sets currentTestItem
 * and loads that item's data object from Cache into the grid. Start runs the matching worker on a
 * background thread, which drives the CalibrateDevice singleton and the stage, writes to the
 * output viewer, and finally restores the buttons through Invoke-marshalled helpers. Halt and Stop
 * act on the shared TripleEvent evt, which the lens-ratio measurement also hands to FMCalibrate.
 * Apply writes the result back and saves the calibration settings to the profile. Load must run
 * before the handlers, because it creates the image view, fonts, stage subscription and lens list
 * they use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using ATX.Globalization;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Devices.AutoWindow;
using AT.Products.Recipes;
using AT.Logging;
using AT.Workflow.Workers;
using CALRIVAN.Workflow.Properties;
using AT.Kernel;
using AT.Misc;
using AT.ImageBinding;
using AT.ImageBinding.Gui;
using AT.ImageBinding.Services;
using AT.ImageBinding.DrawTools;
using AT.MachineVision.Common;
using System.Diagnostics;
using AT.Camera.Common;
using Vinci.FileSaver;
using AT.Settings;
using AT.Workflow.Forms;
using AT.Workflow.WinForms;
using AT;
using Cache = AT.Cache;
using FormRefinePattern = AT.Workflow.FormRefinePattern;
using ImageProvider = AT.Products.Devices.ImageProvider;
using Settings = AT.Settings;
using System.Drawing.Imaging;
using System.Xml.Linq;
using System.Diagnostics.Eventing.Reader;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using ToolBase = Infragistics.Win.UltraWinToolbars.ToolBase;
namespace CALRIVAN.Workflow.Forms
{
    public partial class FormCalibrateManager : FormBase
    {
        /// <summary>
        /// Plugin name under which this form's CameraProvider is registered in PluginProvider;
        /// InitControls reuses a provider already registered under this name instead of creating
        /// and initialising a second one.
        /// </summary>
        public static string FormCalibrateManagerImageProvider = "FormCalibrateManagerProvider";
        /// <summary>
        /// Plugin name given to the image view's draw panel; the ShowPosGrey toggle and CleanROIS
        /// find the panel again through PluginProvider by this name.
        /// </summary>
        public static string FormCalibrateManagerImageView = "FormCalibrateManagerImageView";
        /// <summary>
        /// Toggled by both Halt and btnHalt_Click. Its bool text ("True" or "False") is appended to
        /// the Halt caption resource key, and the lens and pixel workers pass it to FocusHere.
        /// </summary>
        private bool suspending = false;    //是否为暂停状态
        /// <summary>
        /// Refine dialog kept between NewPattern calls so a second call only swaps its source
        /// image; RefineFormClosed sets it back to null so the next call builds a fresh dialog.
        /// </summary>
        private FormRefinePattern refineForm;
        private MatchPatternMonitorUC matchPatternMonitorUC;
        /// <summary>
        /// Set by every constructor call, so GetInstance returns the most recently constructed
        /// form.
        /// </summary>
        public static FormCalibrateManager _thisForm;
        /// <summary>
        /// Device singleton shared by all workers; stage moves, CCD frames, alignment, focus, lamp
        /// and DMD calls go through it.
        /// </summary>
        private readonly CalibrateDevice device = CalibrateDevice.GetInstance();
        /// <summary>
        /// Built once in the constructor from "Calibrate Settings"; the flatness scan reads its
        /// chuck origin, and btnApply_Click converts it back with ToSetting and saves it to the
        /// profile.
        /// </summary>
        private readonly Settings.CalibrationSetting calibrationSetting;
        /// <summary>
        /// Item whose data object the property grid shows and whose worker Start launches; it
        /// begins as lensSize and changes only when a tree node with a key is selected.
        /// </summary>
        private CalibrateItems currentTestItem = CalibrateItems.lensSize;
        //当前自动窗
        private IAutoWindow autoWindow;
        /// <summary>
        /// Static, so only the first instance queries the alignment plugin and later instances
        /// reuse the same object.
        /// </summary>
        private static IAutoAlignment m_alignment = null;
        private IluminationLamp m_lampReflex=null;
        private IluminationLamp m_lampTrans = null;
        private IActiveFocus m_hardwareFocus = null;
        private Font font;
        private Brush brush;
        private Brush brush2;
        /// <summary>
        /// Latest X, Y and Z axis positions cached by StatusNotify and painted over the image by
        /// DrawPosition.
        /// </summary>
        private double currentX, currentY, currentZ;
        #region 字段

        //触发消息
        private readonly TripleEvent evt = new TripleEvent();

        //图像显示面板
        private ImageView _imageView = null;
        /// <summary>
        /// Assigned in Load; DrawPosition draws nothing while it is null or not initialised, and
        /// the flatness scan moves and reads Z through it.
        /// </summary>
        private IWaferStage _stage = null;
        
        #endregion
        public FormCalibrateManager()
        {
            InitializeComponent();
            // OptimizedDoubleBuffer plus AllPaintingInWmPaint make the form paint through an
            // off-screen buffer and skip the separate background erase, which cuts flicker on
            // repaint.
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            _thisForm = this;
            if (m_alignment == null)
            {
                m_alignment = PluginProvider.QueryPlugin(typeof(IAutoAlignment), true) as IAutoAlignment;
            }
            // Reflex and transmitted lamps are fetched through the same interface and told apart
            // by the "#lluminationType" filter value; either may come back null, and InitControls
            // then disables that lamp's ribbon tools.
            m_lampReflex = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", LuminationType.ReflexLight) as IluminationLamp;
            if (m_lampReflex != null)
            {
                // Removing before adding keeps exactly one lamp_LightChanged subscription on this
                // lamp even if the handler was already attached.
                m_lampReflex.LightChanged -= lamp_LightChanged;
                m_lampReflex.LightChanged += lamp_LightChanged;
            }
            m_lampTrans = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", LuminationType.TransPartLight) as IluminationLamp;
            if (m_lampTrans != null) {
                m_lampTrans.LightChanged -= lamp_LightChanged;
                m_lampTrans.LightChanged += lamp_LightChanged;
            }
            if (m_hardwareFocus == null)
            {
                m_hardwareFocus = PluginProvider.QueryPlugin<IActiveFocus>();
            }
            // The calibration settings are read once here; later changes to the stored profile are
            // not seen by this instance.
            CustomSetting machine = SystemSettingsProvider.Query("Calibrate Settings");
            calibrationSetting = new CalibrationSetting(machine);
        }

        private void GetCalibrateSettingData()
        {
            // Each branch pairs currentTestItem with its Cache key and data type. Every key is
            // "CalibrateItems." plus the enum member name, the same key SetCalibrateSettingData
            // writes, so edits made in the grid round-trip through the cache. A new data object is
            // built on every call and passed to Cache.Get with the key. An item outside these nine
            // leaves the grid's current object untouched.
            if (currentTestItem == CalibrateItems.lensSize)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.lensSize", new LensSizeData());
            }
            else if (currentTestItem == CalibrateItems.pixelSize)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.pixelSize", new PixelSizeData());
            }
            else if (currentTestItem == CalibrateItems.distortion)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.distortion", new LenDistortionData());
            }
            else if (currentTestItem == CalibrateItems.camera_with_mask_orth)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.camera_with_mask_orth", new Camera_with_mask_orthData());
            }
            else if (currentTestItem == CalibrateItems.LCam_with_SCam_Degree)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.LCam_with_SCam_Degree", new LCam_with_SCam_DegreeData());
            }
            else if (currentTestItem == CalibrateItems.LCam_with_SCam_Offset)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.LCam_with_SCam_Offset", new LCam_with_SCam_OffsetData());
            }
            else if (currentTestItem == CalibrateItems.stage_zoom)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.stage_zoom", new Stage_zoomData());
            }
            else if (currentTestItem == CalibrateItems.Theta_with_XY_Offset)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.Theta_with_XY_Offset", new Theta_with_XY_OffsetData());
            }
            else if (currentTestItem == CalibrateItems.chunk_flatness)
            {
                propertyGrid.SelectedObject = Cache.Get("CalibrateItems.chunk_flatness", new Chunk_flatnessData());
            }
        }

        private void SetCalibrateSettingData()
        {
            // Stores whatever object the grid now holds under currentTestItem's key;
            // btnApply_Click calls this after a run, so the stored object carries the result the
            // worker wrote into it.
            if (currentTestItem == CalibrateItems.lensSize)
            {
                Cache.Set("CalibrateItems.lensSize", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.pixelSize)
            {
                Cache.Set("CalibrateItems.pixelSize", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.distortion)
            {
                Cache.Set("CalibrateItems.distortion", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.camera_with_mask_orth)
            {
                Cache.Set("CalibrateItems.camera_with_mask_orth", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.LCam_with_SCam_Degree)
            {
                Cache.Set("CalibrateItems.LCam_with_SCam_Degree", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.LCam_with_SCam_Offset)
            {
                Cache.Set("CalibrateItems.LCam_with_SCam_Offset", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.stage_zoom)
            {
                Cache.Set("CalibrateItems.stage_zoom", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.Theta_with_XY_Offset)
            {
                Cache.Set("CalibrateItems.Theta_with_XY_Offset", propertyGrid.SelectedObject);
            }
            else if (currentTestItem == CalibrateItems.chunk_flatness)
            {
                Cache.Set("CalibrateItems.chunk_flatness", propertyGrid.SelectedObject);
            }
        }

        /// <summary>
        /// Returns the instance recorded by the last constructor call, for code that has no direct
        /// reference to the form.
        /// </summary>
        public static FormCalibrateManager GetInstance()
        {
            return _thisForm;
        }

        /// <summary>
        /// 灯源变化回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lamp_LightChanged(object sender, LightStateChangedEventArgs e)
        {
            // Lamp events can arrive on a device thread; BeginInvoke re-runs this handler on the
            // UI thread without blocking the lamp's caller, and the else branch does the actual
            // tool updates.
            if (this.InvokeRequired)
            {
                Action<object, LightStateChangedEventArgs> action = new Action<object, LightStateChangedEventArgs>(lamp_LightChanged);
                this.BeginInvoke(action, new object[] { sender, e });
            }
            else
            {
                switch (e.type)
                {
                    case LuminationType.ReflexLight:
                        // NormalLight means the lamp is lit: the brightness box is enabled and the
                        // switch caption becomes "OFF", which is the caption OpenClose_Lamp reads
                        // to decide that the next click closes the lamp.
                        if (e.State == Lamp530State.NormalLight)
                        {
                            tools.Tools["reflex_light_brightness"].SharedProps.Enabled = true;
                            // The reported brightness is written only when the user is not editing
                            // the box, so text being typed is not overwritten by a device update.
                            if (!(tools.Tools["reflex_light_brightness"] as TextBoxTool).IsInEditMode)
                                (tools.Tools["reflex_light_brightness"] as TextBoxTool).Text = e.Brightness.ToString();
                            (tools.Tools["btnRefLight_switch"] as ButtonTool).SharedProps.Caption = "OFF";
                            (tools.Tools["btnRefLight_switch"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = imageList1.Images["ON.png"];
                        }
                        else
                        {
                            // Any state other than NormalLight counts as dark: brightness entry is
                            // disabled and the caption "ON" makes the next click open the lamp.
                            tools.Tools["reflex_light_brightness"].SharedProps.Enabled = false;
                            (tools.Tools["btnRefLight_switch"] as ButtonTool).SharedProps.Caption = "ON";
                            (tools.Tools["btnRefLight_switch"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = imageList1.Images["OFF.png"];
                        }
                        break;
                    // Same handling for the transmitted lamp, using its own brightness box and
                    // switch tool.
                    case LuminationType.TransPartLight:
                        if (e.State == Lamp530State.NormalLight)
                        {
                            tools.Tools["trans_light_brightness"].SharedProps.Enabled = true;
                            if (!(tools.Tools["trans_light_brightness"] as TextBoxTool).IsInEditMode)
                                (tools.Tools["trans_light_brightness"] as TextBoxTool).Text = e.Brightness.ToString();
                            (tools.Tools["trans_light_switch"] as ButtonTool).SharedProps.Caption = "OFF";
                            (tools.Tools["trans_light_switch"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = imageList1.Images["ON.png"];
                        }
                        else
                        {
                            tools.Tools["trans_light_brightness"].SharedProps.Enabled = false;

                            (tools.Tools["trans_light_switch"] as ButtonTool).SharedProps.Caption = "ON";
                            (tools.Tools["trans_light_switch"] as ButtonTool).SharedProps.AppearancesSmall.Appearance.Image = imageList1.Images["OFF.png"];
                        }
                        break;
                }
            }
        }

        private void InitControls()
        {
            //检查相机和光源
            ICamera cam = PluginProvider.QueryPlugin<ICamera>();
            // A missing or uninitialised camera only produces a message; the view, provider and
            // tools below are still set up.
            if (cam == null || !cam.Initialized)
            {
                MessageBox.Show("未找到可用相机或未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _imageView = new ImageView();
            _imageView.Control.Dock = DockStyle.Fill;
            // Each handler is removed before being added so that it stays attached only once to
            // this view's panel.
            _imageView.ImagePanel.eventActiveToolChanged -= _imageView_eventActiveToolChanged;
            _imageView.ImagePanel.eventActiveToolChanged += _imageView_eventActiveToolChanged;
            _imageView.ImagePanel.CustomDraw -= DrawPosition;
            _imageView.ImagePanel.CustomDraw += DrawPosition;
            this.panelCamera.Dock = DockStyle.Right;
            // The camera panel takes half the client width less 200 px: at the designer width of
            // 1129, 1129 / 2 = 564 by integer division and 564 - 200 = 364.
            this.panelCamera.Size = new Size(this.ClientSize.Width / 2 - 200, this.ClientSize.Height);
            this.panelCamera.Controls.Add(_imageView.Control);

            //关联参照物和视图
            CameraProvider provider;
            string id = FormCalibrateManagerImageProvider;
            // A provider already registered under the shared name is reused, so reopening the form
            // does not create a second camera provider.
            if (PluginProvider.Plugins.Contains(id))
            {
                provider = PluginProvider.Plugins[id] as CameraProvider;
            }
            else
            {
                provider = new CameraProvider();
                provider.Settings.Name = FormCalibrateManagerImageProvider;
                provider.Name = FormCalibrateManagerImageProvider;
                PluginProvider.InsertPlugin(FormCalibrateManagerImageProvider, provider);

                // Only a newly created provider is initialised here; a reused one was initialised
                // when it was first inserted.
                provider.Initialize();
            }

            //重命名DrawPanel插件名
            if (_imageView.Control is ImageProvider.IDrawPanel panel)
            {
                // The panel is renamed and registered so that CleanROIS and the ShowPosGrey toggle
                // can find it through PluginProvider.
                panel.Name = FormCalibrateManagerImageView;
                panel.Settings.Name = FormCalibrateManagerImageView;
                PluginProvider.InsertPlugin(FormCalibrateManagerImageView, panel);
            }

            _imageView.ImageProvider = provider;
            provider.Title = "Camera";
            provider.Start();

            _imageView.SetOpenFiled();
            _imageView.OnUpdateTitle();
            // Zoom 0 is the same value Image_FitZoom sets, so the view opens fitted to its panel.
            _imageView.Zoom = 0;

            //默认工具
            var tool = ImageViewService.DefaultTool;
            // Starting with the default tool matches the "Select" state button, which the designer
            // checks initially.
            _imageView.ActiveTool = tool;

            matchPatternMonitorUC = new MatchPatternMonitorUC();
            panelMatch.Controls.Add(matchPatternMonitorUC);
            matchPatternMonitorUC.Dock = DockStyle.Fill;
            // The match overlay is a third of the camera panel in each direction, e.g. a 364 x 789
            // panel gives 121 x 263 (integer division); it stays hidden until ShowMatchWindow
            // toggles it.
            panelMatch.Size = new Size(panelCamera.Size.Width / 3, panelCamera.Height / 3);
            panelMatch.Visible = false;
            // Brightness box and switch for a lamp that is missing or not initialised are disabled
            // so no lamp call is made through them.
            if (m_lampReflex == null || !m_lampReflex.Initialized)
            {
                tools.Tools["reflex_light_brightness"].SharedProps.Enabled = false;
                (tools.Tools["btnRefLight_switch"] as ButtonTool).SharedProps.Enabled = false;
            }
            if (m_lampTrans == null || !m_lampTrans.Initialized)
            {
                tools.Tools["trans_light_brightness"].SharedProps.Enabled = false;
                (tools.Tools["trans_light_switch"] as ButtonTool).SharedProps.Enabled = false;
            }
            this.ultraTreeItem.ExpandAll();

        }
        /// <summary>
        /// CustomDraw handler hooked in InitControls: it paints the cached stage X, Y and Z with
        /// six decimals (format "N6"), horizontally centred and 10 px below the top of the visible
        /// rectangle.
        /// </summary>
        public void DrawPosition(object sender, AT.Products.Devices.ImageProvider.DrawEventArgs e) 
        {
           
            Graphics g = e.Graphics;
            if (_stage == null || !_stage.Initialized) return;
          
            string text = "X=" + this.currentX.ToString("N6") + ",Y=" + this.currentY.ToString("N6") + ",Z=" + this.currentZ.ToString("N6");
            //获取文本宽度
            SizeF sizeF = g.MeasureString(text, font);
            // When the visible rectangle's top lies more than one text height above zero the text
            // is drawn with the black brush2, otherwise with the yellow brush; e.g. Top = -50 with
            // a 16 px text height selects black.
            if (-e.VisibleRectangle.Top > sizeF.Height)
            {
                // The x position is Left + Width / 2 - textWidth / 2, e.g. Left 0, Width 800 and a
                // 200 px text give 300.
                g.DrawString(text, font, brush2, e.VisibleRectangle.Left + e.VisibleRectangle.Width / 2-sizeF.Width/2, e.VisibleRectangle.Top + 10);
            }
            else
            {
                g.DrawString(text, font, brush, e.VisibleRectangle.Left + e.VisibleRectangle.Width / 2 -sizeF.Width/2, e.VisibleRectangle.Top + 10);
            }


        }
        /// <summary>
        /// The sender carries the new tool's Type. When the pointer tool becomes active again,
        /// "Select" is re-checked; because the option set does not allow all buttons up, checking
        /// it clears the other mode buttons in the group.
        /// </summary>
        private void _imageView_eventActiveToolChanged(object sender, EventArgs e)
        {
            var type = sender as Type;
            if (type == typeof(ToolPointer))
            {
                if (!(tools.Tools["Select"] as StateButtonTool).Checked)
                {
                    (tools.Tools["Select"] as StateButtonTool).Checked = true;
                }
            }
        }

        /// <summary>
        /// 转入视图界面的入口函数 加载工程、管理、初始化界面控件
        /// </summary>
        private void FormProductSetup_Load(object sender, EventArgs e)
        {
            // Designer-time loads stop here so no device or plugin is queried.
            if (DesignMode) return;
            // Font and brushes are created before InitControls because DrawPosition can paint as
            // soon as the image view is live.
            font = new Font("新宋体", 12);
            brush = new SolidBrush(Color.Yellow);
            brush2 = new SolidBrush(Color.Black);
            _stage = PluginProvider.QueryPlugin<IWaferStage>();
            if (_stage != null)
            {
                // Removing before adding keeps one StatusNotify subscription per stage.
                _stage.StatusNotify -= StatusNotify;
                _stage.StatusNotify += StatusNotify;
            }
            // InitControls must run first: it creates _imageView and sets the lamp tool states.
            // InitializeLens then fills the lens combo, and TranslateUI rewrites the captions
            // afterwards.
            InitControls();
            CheckDevice();
            InitializeLens();
            InitalizeAutoWindow();
            TranslateUI();

            //默认让自动窗退回确保平台移动时可吸真空
            ControlAutoWindow(false);

            //初始化设置当前选择的视野镜头
            SystemLensSetting.TrySwitch(SystemLensSetting.CurrentLens);

            //有FineMark就加 Fine Align按钮
            if (!DeviceManager.HaveFMark) tools.Tools.Remove(tools.Tools["btnFMTest"]);
        }
        /// <summary>
        /// Caches the position reported for axis X, Y or Z; any other axis name is ignored, and the
        /// values only appear on the next repaint of the image.
        /// </summary>
        public void StatusNotify(object sender, AxisFeedbackValue feedback)
        {
            if (feedback.Name == "X")
            {
                currentX = feedback.Position;
            }
            else if (feedback.Name == "Y")
                currentY = feedback.Position;
            else if (feedback.Name == "Z")
                currentZ = feedback.Position;

        }
        private void InitalizeAutoWindow()
        {
            try
            {
                // The plugin is queried only when the machine reports an auto window and none has
                // been fetched yet, so repeated calls cost nothing once it is set.
                if (DeviceManager.HaveAutoWindow)
                {
                    if (autoWindow == null)
                    {
                        autoWindow = PluginProvider.QueryPlugin(typeof(IAutoWindow), false) as IAutoWindow;
                    }
                }
            }
            catch (NotFoundException ex)
            {
                // On lookup failure autoWindow stays null, so ControlAutoWindow then returns
                // without acting.
                Log.Error(this, ex);
            }
        }

        private void CheckDevice()
        {
            //检查设备
            if (!device.Initialized)
            {
                // An uninitialised device is only reported with its error message; the form still
                // opens.
                MessageBox.Show(RX.GetString("CALRIVAN.Workflow.Calibration.PluginErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormProductSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Static lens events and device events are detached first so that nothing calls back
            // into this form after it has closed.
            if (m_lampReflex != null) m_lampReflex.LightChanged -= lamp_LightChanged;
            if (m_lampTrans != null) m_lampTrans.LightChanged -= lamp_LightChanged;
            SystemLensSetting.LockedChanged -= SystemLensSetting_LockedChanged;
            SystemLensSetting.CurrentLensChanged -= SystemLensSetting_CurrentLensChanged;
            // The match monitor, image view and stage subscription are torn down inside the try;
            // any exception is dropped so that closing still completes.
            try
            {
                //匹配窗口关闭处理
                matchPatternMonitorUC.UCClosed();
                _imageView.Dispose();
                if (_stage != null)
                {
                    _stage.StatusNotify -= StatusNotify;
                }

            }
            catch 
            {
            }
        }

        #region 视野镜头选择
        /// <summary>
        /// 初始化物镜镜头选择下拉菜单
        /// </summary>
        private void InitializeLens()
        {
            // The lens list comes from the "System Lens" settings, and each key becomes one combo
            // entry.
            CustomSetting sysLensSettings = SystemSettingsProvider.Query("System Lens");

            SystemLensSettings sysSettings = new SystemLensSettings(sysLensSettings);

            //镜头选择
            ValueList lens = new ValueList();
            foreach (string key in sysSettings.KeyList)
            {
                // The key serves as both value and display text, so the combo text is the lens
                // name LensChanged passes to TrySwitch.
                lens.ValueListItems.Add(key, key);
            }
            (tools.Tools["comboLens"] as ComboBoxTool).ValueList = lens;
            // These are static events, so the subscription is removed when this form closes. The handlers
            // marshal to the UI thread before they touch the combo.
            SystemLensSetting.LockedChanged += SystemLensSetting_LockedChanged;
            SystemLensSetting.CurrentLensChanged += SystemLensSetting_CurrentLensChanged;
            // The combo is enabled only while the lens choice is not locked;
            // SystemLensSetting_LockedChanged keeps this in step later.
            tools.Tools["comboLens"].SharedProps.Enabled = !SystemLensSetting.Locked;
            if (!string.IsNullOrEmpty(SystemLensSetting.CurrentLens))
            {
                // With a current lens already set, the microscope is switched to that lens's
                // configured position and the combo shows its name.
                IMicroscope microscope = (PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope);

                SystemLensSetting f = sysSettings[SystemLensSetting.CurrentLens];
                microscope.Switch(new SwitchSetting(f.Name, f.SwitchPosition));
                //显示当前所选视野镜头
                (tools.Tools["comboLens"] as ComboBoxTool).Text = SystemLensSetting.CurrentLens;
            }
            else
            {
                // With no current lens, the first entry is selected and becomes the current lens;
                // an empty list leaves CurrentLens unset, and that unset value is still passed to
                // the focus device.
                if ((tools.Tools["comboLens"] as ComboBoxTool).ValueList.ValueListItems.Count > 0)
                {
                    (tools.Tools["comboLens"] as ComboBoxTool).SelectedIndex = 0;
                    SystemLensSetting.CurrentLens = (tools.Tools["comboLens"] as ComboBoxTool).Text;
                }
                if (device.Focus != null)
                {
                    device.Focus.SwitchLens(SystemLensSetting.CurrentLens);
                }
            }
        }

        private void SystemLensSetting_CurrentLensChanged(object sender, EventArgs e)
        {
            // Writing the combo text here may raise ToolValueChanged; LensChanged then finds the
            // lens equal to CurrentLens and does not switch again.
            if (this.InvokeRequired)
            {
                EventHandler action = new EventHandler(SystemLensSetting_CurrentLensChanged);
                this.BeginInvoke(action, new object[] { sender, e });
            }
            else
                (tools.Tools["comboLens"] as ComboBoxTool).Text = SystemLensSetting.CurrentLens;
        }

        private void SystemLensSetting_LockedChanged(object sender, EventArgs e)
        {
            // A locked lens setting disables the combo so the lens cannot be changed from this
            // form.
            if (this.InvokeRequired)
            {
                EventHandler action = new EventHandler(SystemLensSetting_LockedChanged);
                this.BeginInvoke(action, new object[] { sender, e });
            }
            else
                tools.Tools["comboLens"].SharedProps.Enabled = !SystemLensSetting.Locked;
        }
        #endregion

        /// <summary>
        /// 翻译所有需要翻译的字符串
        /// </summary>
        protected override void TranslateUI()
        {
            // Window title is the localised form name followed by " V" and the file version.
            Text = RX.GetString("CALRIVAN.Workflow.ProductSetup.FormName") + " V" + Global.GetFileVersion();

            tools.Ribbon.Tabs["ribbonGeneral"].Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.ribbonGeneral");
            // The "View" group is captioned from the ribbonGroupTestItem resource key, not a key
            // named after the group.
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["View"].Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.ribbonGroupTestItem");
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupOperator"].Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.ribbonGroupOperator");
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupParameter"].Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.ribbonGroupParameter");
            tools.Ribbon.Tabs["ribbonGeneral"].Groups["ribbonGroupImage"].Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.ribbonGroupImage");

            // Every tool's caption is replaced here, including the lamp switches' "ON"/"OFF"
            // captions, which OpenClose_Lamp compares; lamp_LightChanged sets those again on the
            // next light event.
            foreach (ToolBase tool in tools.Tools)
            {
                // The caption key is the prefix plus the tool key, for example
                // "CALRIVAN.Workflow.ProductSetup.Tools.ZoomIn".
                tool.SharedProps.Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools." + tool.Key);
            }
            toolStripMoveVerticalEdgeToCenter.Text = RX.GetString("CALRIVAN.Workflow.FormCalibrateManager.MoveEdgeToCenter");
            toolStripMoveIntersectionToCenter.Text = RX.GetString("CALRIVAN.Workflow.FormCalibrateManager.MoveIntersectionToCenter");
            toolStripDisplayHEdgeCoordinate.Text = RX.GetString("CALRIVAN.Workflow.FormCalibrateManager.DisplayHEdgeCoordinate");
            //没有电动窗时屏蔽电动窗相关按钮
            if (!DeviceManager.HaveAutoWindow)
            {
                // Exists is checked before each Remove so that a missing key is never looked up in
                // the tool collection.
                if (tools.Tools.Exists("BtnCtrlWin"))
                {
                    tools.Tools.Remove(tools.Tools["BtnCtrlWin"]);
                }
                if (tools.Tools.Exists("BtnCloseWin"))
                {
                    tools.Tools.Remove(tools.Tools["BtnCloseWin"]);
                }
            }
            // The base translation runs last, after this form's own captions are set.
            base.TranslateUI();
        }
        private void OpenClose_Lamp(LuminationType _lamptype)
        {
            
            // A click toggles one lamp; which way depends on the switch caption lamp_LightChanged
            // last set.
            if (_lamptype == LuminationType.ReflexLight)
            {
                if (m_lampReflex == null) return;
                // Caption "OFF" means the lamp is currently lit, so this click closes it.
                if ((tools.Tools["btnRefLight_switch"] as ButtonTool).SharedProps.Caption == "OFF")
                {
                    m_lampReflex.CloseLamp();
                }
                else
                {
                    // Text that does not parse as an integer does nothing; zero or negative values
                    // are raised to 1, e.g. "0" or "-5" opens the lamp at brightness 1.
                    if (int.TryParse((tools.Tools["reflex_light_brightness"] as TextBoxTool).Text, out int value))
                    {
                        if (value <= 0) value = 1;
                        m_lampReflex.OpenLamp(value);
                        // Opening one lamp closes the other, so only one of the two is lit through
                        // these buttons; the captions update when the lamps raise LightChanged.
                        if(m_lampTrans !=null)  m_lampTrans.CloseLamp();
                    }
                }
            }
            else
            {
                if (m_lampTrans == null) return;
                if ((tools.Tools["trans_light_switch"] as ButtonTool).SharedProps.Caption == "OFF")
                {
                    m_lampTrans.CloseLamp();
                   

                }
                else
                {
                    if (int.TryParse((tools.Tools["trans_light_brightness"] as TextBoxTool).Text, out int value))
                    {
                        if (value <= 0) value = 1;
                        m_lampTrans.OpenLamp(value);
                        if(m_lampReflex!=null)  m_lampReflex.CloseLamp();
                    }
                }
            
            }
        }
        /// <summary>
        /// 响应工具栏按钮的事件
        /// </summary>
        private void tools_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Dispatches ribbon clicks by tool key; keys not listed here, such as the combo and
            // text boxes, are handled elsewhere or ignored.
            switch (e.Tool.Key)
            {
                case "btnHalt": Halt(); break;
                case "btnStop": Stop(); break;
                case "btnEjectStage":
                    // Eject and enclose move the stage only after the user confirms the warning
                    // with OK.
                    if (StageMoveWarning())
                    {
                        device.EjectStage();
                    }
                    break;
                case "btnEncloseStage":
                    if (StageMoveWarning())
                    {
                        device.EncloseStage(); ;
                    }
                    break;
                case "btnAutoFocus":
                   
                    StartAutoFocus();
                    break;
                case "btnStopFocus":
                    StopAutoFocus();
                    break;
                case "passiveFocus":
                    PluginProvider.QueryPlugin<IPassiveFocus>().Focus();
                    break;
                case "btnShowMatch":
                    ShowMatchWindow();
                    break;
                case "btnMoveToCenter":
                    MoveToCenter();
                    break;
                case "trans_light_switch":
                    OpenClose_Lamp(LuminationType.TransPartLight);
                    break;
                case "btnRefLight_switch":
                    OpenClose_Lamp(LuminationType.ReflexLight);
                    break;
                case "BtnCtrlWin":
                    ControlAutoWindow(true);
                    break;
                case "BtnCloseWin":
                    ControlAutoWindow(false);
                    break;
                case "ShowCamera":
                    // Toggling the splitter's collapsed state hides or restores the camera panel
                    // docked beside it.
                    this.splitter_camera.Collapsed =!this.splitter_camera.Collapsed ;
                    break;
                case "stageCtrl":
                    OnShowStagePanel();
                    break;
                case "ActualSize": //实际大小
                    Image_ActualSize();
                    break;
                case "ZoomIn": //放大  
                    Image_ZoomIn();
                    break;
                case "ZoomOut": //缩小
                    Image_ZoomOut();
                    break;
                case "FitZoom": //适应窗口
                    Image_FitZoom();
                    break;
                case "SelROI": //选择ROI
                    SelectROI();
                    break;
                case "Select": //默认工具
                    SelectDefault();
                    break;
                case "CleanAllROI": //清理ROI
                    CleanROIS();
                    break;
                case "MoveStage": //移动平台
                    MoveStage();
                    break;
                case "MoveImage"://移动图像
                    MoveImage();
                    break;
                case "ShowPosGrey": //像素信息
                    // Toggles the position and grey-value overlay on the panel registered in
                    // InitControls.
                    ImageProvider.IDrawPanel panel = (ImageProvider.IDrawPanel)PluginProvider.QueryPlugin(FormCalibrateManagerImageView);
                    if (panel != null)
                        panel.ShowPosAndGray = !panel.ShowPosAndGray;
                    break;
                case "toolLine_Any": //画任意直线
                    SelectLineTool_Any();
                    break;
                case "toolLine_H": //画水平直线
                    SelectLineTool_Horizontal();
                    break;
                case "toolLine_V": //画垂直直线
                    SelectLineTool_Vertical();
                    break;
                case "toolLine_Angle": //画角度线
                    SelectLineTool_Angle();
                    break;
            }
        }



        #region 显示平台控制面板
        private void OnShowStagePanel()
        {
            // Toggles the docked "stage" pane, which holds the axis control and status panel;
            // ultraDockManager1_AfterPaneButtonClick keeps the "stageCtrl" button in step when the
            // pane is closed from its own close button.
            ultraDockManager1.ControlPanes["stage"].Closed = !ultraDockManager1.ControlPanes["stage"].Closed;
        }
        #endregion

        #region 图像显示控制
        private void Image_ActualSize()
        {
            if (_imageView != null)
            {
                // 100 shows the image at actual size.
                _imageView.Zoom = 100;
            }
        }

        private void Image_ZoomIn()
        {
            if (_imageView != null)
            {
                // Zoom in multiplies by 1.5 and truncates, e.g. 100 becomes 150 and 150 becomes
                // 225.
                _imageView.Zoom = (int)(_imageView.Zoom * 1.5);
            }
        }

        private void Image_ZoomOut()
        {
            if (_imageView != null)
            {
                // Zoom out divides by 1.5 and truncates, e.g. 100 becomes 66 and 66 becomes 44.
                _imageView.Zoom = (int)(_imageView.Zoom / 1.5);
            }
        }

        private void Image_FitZoom()
        {
            if (_imageView != null)
            {
                // 0 fits the image to the panel, the same value InitControls opens with.
                _imageView.Zoom = 0;
            }
        }
        #endregion

        #region 切换工具模式
        /// <summary>
        /// 设置选择模式到roi模式
        /// </summary>
        private void SelectROI()
        {
            if (_imageView != null)
            {
                // The ROI tool lets the user drag the rectangle that IsROISet and the edge
                // handlers read.
                var tool = ImageViewService.DefaultRoiTool;
                _imageView.ActiveTool = tool;
            }
        }

        /// <summary>
        /// 设置选择模式到选择模式
        /// </summary>
        private void SelectDefault()
        {
            if (_imageView != null)
            {
               var tool = ImageViewService.DefaultTool ;
                _imageView.ActiveTool = tool;
            }
        }
        #endregion

        #region 清理ROI
        private void CleanROIS()
        {
            // Every drawn item on the registered panel is removed, not only ROIs.
            var view = (ImageProvider.IDrawPanel)PluginProvider.QueryPlugin(FormCalibrateManagerImageView, true);
            if (view != null)
                view.RemoveAll();
        }
        #endregion

        #region 移动平台
        /// <summary>
        /// 设置选择模式到移动平台模式
        /// </summary>
        private void MoveStage()
        {
            if (_imageView != null)
            {
                // The stage tool is set on the draw panel itself, and its Tag is this form's
                // Owner.
                if (_imageView.Control is ImageProvider.IDrawPanel panel)
                {
                    var tool = ToolManualStage.GetInstance() ;
                    tool.Tag = this.Owner ;
                    panel.ActiveTool = tool;

                }
            }
        }

        /// <summary>
        /// 画直线
        /// </summary>
        private void SelectLineTool_Any()
        {
            if (_imageView != null)
            {
                var tool = ImageViewService.LineTool;
                _imageView.ActiveTool = tool;
            }

        }
        private void SelectLineTool_Horizontal()
        {
            if (_imageView != null)
            {
                var tool = ImageViewService.Line_HorizonLine;
                _imageView.ActiveTool = tool;
            }

        }
        private void SelectLineTool_Vertical()
        {
            if (_imageView != null)
            {
                var tool = ImageViewService.Line_VerticalTool;
                _imageView.ActiveTool = tool;
            }

        }
        private void SelectLineTool_Angle()
        {
            if (_imageView != null)
            {
                var tool = ImageViewService.ToolAngleTool;
                _imageView.ActiveTool = tool;
            }

        }
        private void MoveImage()
        {
            if (_imageView != null)
            {
                if (_imageView.Control is ImageProvider.IDrawPanel panel)
                {
                    
                    // The move-image tool is a shared instance whose Tag is pointed at this panel
                    // before it is activated.
                    var tool = ToolMoveImage.GetInstance ();
                    tool.Tag = panel;
                    panel.ActiveTool = tool ;

                }
            }
        }
       
        #endregion

        #region 控制电动窗
        private void ControlAutoWindow(bool canEnabled)
        {
            try
            {
                // The auto window is looked up lazily, so a form loaded before the plugin was
                // available can still find it later.
                if (autoWindow == null)
                {
                    InitalizeAutoWindow();
                }
                if (autoWindow == null)
                {
                    return  ;
                }
                // true enables the window, false disables it; Load sends false so the window
                // starts disabled.
                if (canEnabled)
                {
                    autoWindow.SetWindowEnabled();
                }
                else
                {
                    autoWindow.SetWindowDisabled();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and logged, and is not rethrown to the caller.
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }
        #endregion

        /// <summary>
        /// 弹出一个移动平台的警告，确认移动是安全的
        /// </summary>
        /// <returns></returns>
        private bool StageMoveWarning()
        {
            // Returns true only when the user presses OK; Cancel or closing the box blocks the
            // stage move.
            if (MessageBox.Show(this, RX.GetString("CALRIVAN.Workflow.MoveStageWarning"), RX.GetString("CALRIVAN.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        private void tools_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Only the lens combo reacts to value changes, and LensChanged applies the new
                // lens.
                case "comboLens": LensChanged(); break;
            }
        }

        private void tools_ToolKeyDown(object sender, Infragistics.Win.UltraWinToolbars.ToolKeyEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "reflex_light_brightness":
                    // Enter commits the typed brightness to the lit lamp; text that does not parse
                    // as an integer is ignored.
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (Int32.TryParse((tools.Tools["reflex_light_brightness"] as TextBoxTool).Text, out int value))
                        {
                            m_lampReflex.SetBrightness(value);
                            
                        }
                    }
                    break;
                case "trans_light_brightness":
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (Int32.TryParse((tools.Tools["trans_light_brightness"] as TextBoxTool).Text, out int value))
                        {
                            m_lampTrans.SetBrightness(value);
                            
                        }
                    }
                    break;
            }
        }
        private void UncheckToolButton()
        {
             // Clears the four image-mode state buttons of the option set, leaving none checked.
             string[] buttonTool = new string[]{
                                "Select",
                                "SelROI",
                                "MoveStage",
                                "MoveImage",
                            };
                foreach (string key in buttonTool)
                {
                    bool status = (tools.Tools[key] as StateButtonTool).Checked;
                    if (status)
                    {
                        (tools.Tools[key] as StateButtonTool).Checked = false;
                    }
                }
           
        }

        #region 线程方法
        private void EnableAllTool()
        {
            // Invoke is synchronous, so a worker calling this waits until every tool is re-enabled
            // and the hardware focus is stopped on the UI thread.
            if (InvokeRequired)
            {
                MethodInvoker del = new MethodInvoker(EnableAllTool);
                this.Invoke(del);
            }
            else
            {
                foreach (ToolBase t in tools.Tools)
                {
                    t.SharedProps.Enabled = true;
                }
                this.m_hardwareFocus?.Stop();//聚焦停止
            }
        }
        private void MoveToCenter()
        {
            Thread thread;
            // Every ribbon tool is disabled while the search runs, and EnableAllTool turns them
            // all back on when the worker ends.
            foreach (ToolBase t in tools.Tools)
            {
                t.SharedProps.Enabled = false;
            }
            thread = new Thread(MoveToCenterThread) { IsBackground = true };
            // evt is reset before the thread starts so the new run begins from a fresh event
            // state.
            evt.Reset();
            thread.Start();
        }

        private void MoveToCenterThread()  
        {
            PointD point;
            try
            {
                // The stage position is captured first so that a failed search can return the
                // stage to where it started; if the read itself fails the tools are re-enabled and
                // the thread ends.
                point = new PointD(device.Stage.GetCurrentPosition("X"), device.Stage.GetCurrentPosition("Y"));
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                EnableAllTool();
                return;
            }
            try
            {
                string pattern = (tools.Tools["textPattern"] as TextBoxTool).Text;
                // A pattern needs non-empty text and a Tag that names an existing file; RefineEnd
                // sets both.
                if ((pattern == "") || (!File.Exists((string)(tools.Tools["textPattern"].Tag))))
                {
                    MessageBox.Show(RX.GetString("CALRIVAN.Workflow.ProductSetup.NoPattern"), RX.GetString("CALRIVAN.Misc.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning from inside the try still runs the finally block, so the tools are
                    // re-enabled.
                    return;
                }
                pattern = (string)tools.Tools["textPattern"].Tag;
                AlignmentPoint ap = new AlignmentPoint(point, "MoveToCenter_Searial", Image.FromFile(pattern));
                device.Alignment.SearchMatchPosition(ap);
            }
            catch (ThreadAbortException abortException)
            {
                Log.Error(this, abortException);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                // After a failed search the stage is moved back to the position recorded at the
                // start.
                device.Stage.VectorA(point);
            }
            finally
            {
                EnableAllTool();
            }
        }

        /// <summary>
        /// 开始物理聚焦
        /// </summary>
        private void StartAutoFocus()
        {
            
            (tools.Tools["btnStopFocus"] as ButtonTool).SharedProps.Enabled = true;
            // Focus needs an initialised focus device and a microscope with a current setting; the
            // focus parameters are chosen by that setting's lens name.
            if (m_hardwareFocus == null || !m_hardwareFocus.Initialized)
            {
                MessageBox.Show(RX.GetString("CALRIVAN.WorkFlow.FormCalibrateManager.Autofocus_Error"), RX.GetString("CALRIVAN.Exposure.FormStandardAlignmentRecipeEditor.DeletePointTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            IMicroscope microscope = (PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope);
            if (microscope == null || microscope.CurrentSetting== null)
            {
                MessageBox.Show(RX.GetString("CALRIVAN.WorkFlow.FormProductSetup.Autofocus_Error_invalidate_para"), RX.GetString("CALRIVAN.Exposure.FormStandardAlignmentRecipeEditor.DeletePointTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            // A focus already running is left alone; otherwise the start button is disabled until
            // StopAutoFocus re-enables it.
            if (m_hardwareFocus.IsFocus()) return;
            (tools.Tools["btnAutoFocus"] as ButtonTool).SharedProps.Enabled = false;
            var param = m_hardwareFocus.GetFocusParameter(microscope.CurrentSetting.LensName );
            m_hardwareFocus.SetParameter(param);
            m_hardwareFocus.StartFocus();
           
        }
        /// <summary>
        /// 停止聚焦操作
        /// </summary>
        private void StopAutoFocus()
        {
            // Stopping needs an initialised focus device; a missing one only produces a message.
            if (m_hardwareFocus == null || !m_hardwareFocus.Initialized)
            {

                MessageBox.Show(RX.GetString("CALRIVAN.WorkFlow.FormProductSetup.Autofocus_Error"), RX.GetString("CALRIVAN.Exposure.FormStandardAlignmentRecipeEditor.DeletePointTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The stop is sent only while focusing is in progress, and the start button is
            // re-enabled with it.
            if (m_hardwareFocus.IsFocus())
            {
                m_hardwareFocus.Stop();
                (tools.Tools["btnAutoFocus"] as ButtonTool).SharedProps.Enabled = true;
            }
        }

        private void ShowMatchWindow()
        {
            // Hiding detaches the monitor from panelMatch and showing re-adds it, with MaskDisplay
            // told true when hiding and false when showing.
            if (panelMatch.Visible)
            {
                matchPatternMonitorUC.MaskDisplay(true);
                panelMatch.Controls.Clear();
                panelMatch.Visible = false;
            }
            else
            {
                matchPatternMonitorUC.MaskDisplay(false);
                panelMatch.Controls.Add(matchPatternMonitorUC);
                panelMatch.Visible = true;
            }
        }
        #endregion
        /// <summary>
        /// 停止当前进程
        /// </summary>
        private void Stop()
        {
            try
            {
                // A suspended run is resumed first and suspending is cleared, so the Halt caption
                // goes back to its "False" text before the abort is signalled.
                if (evt.State == EventState.Suspend)
                {
                    evt.Resume();
                    suspending = false;
                    tools.Tools["btnHalt"].SharedProps.Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.btnHalt" + suspending);
                }
                evt.Abort(false);
                // After the abort all four axes named in "XYZR" are halted and every tool is
                // re-enabled.
                device.Stage.Halt("XYZR");

                EnableAllTool();

            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// cip测试过程中暂停或恢复当前线程
        /// </summary>
        private void Halt()
        {
            try
            {
                // The caption key takes the new state as a suffix, e.g.
                // "CALRIVAN.Workflow.ProductSetup.Tools.btnHaltTrue" while suspended; evt is then
                // suspended or resumed to match.
                suspending = !suspending;
                tools.Tools["btnHalt"].SharedProps.Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.btnHalt" + suspending);
                if (suspending)
                {
                    evt.Suspend(false);
                }
                else
                {
                    evt.Resume();
                }
            }
            catch (Exception ex)
            {
                // On failure the tools are re-enabled, the caption falls back to the key with no
                // suffix, and the error is logged as fatal.
                EnableAllTool();
                tools.Tools["btnHalt"].SharedProps.Caption = RX.GetString("CALRIVAN.Workflow.ProductSetup.Tools.btnHalt");
                Log.Write(this, LoggingLevel.Fatal, LogWriterStyle.Manager, "ThreadSuspend Error", ex);
            }
        }


        /// <summary>
        /// 新建匹配图片
        /// </summary>
        private void NewPattern()
        {
            string pattern;
            try
            {
                // The current CCD frame is saved as a GIF at StartupPath + "1", and the refine
                // dialog opens on that file; a failure to grab the frame only produces a warning.
                Image image = device.CCD.CurrentNativeImage.ToBitmap();
                pattern = Global.StartupPath + "1";

                image.Save(pattern, ImageFormat.Gif);
            }
            catch (Exception)
            {
                MessageBox.Show(RX.GetString("CALRIVAN.Workflow.CameraWarning"), RX.GetString("CALRIVAN.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The dialog is built once and subscribed to its close and refine events; while it
                // stays open later calls only swap its source image.
                if (refineForm == null)
                {
                    refineForm = new FormRefinePattern(pattern);
                    refineForm.FormClosed += RefineFormClosed;
                    refineForm.RefineEnd += RefineEnd;
                }
                else
                {
                    refineForm.SwitchSourceImage(pattern);
                }
                refineForm.Show();
                refineForm.Activate();
            }
            catch (MachineVisionException ex)
            {
                MessageBox.Show(ex.Message, RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Log.Write(this, LoggingLevel.Fatal, LogWriterStyle.Manager, ex);
            }
        }

        private void RefineEnd(string path)
        {
            (tools.Tools["textPattern"] as TextBoxTool).Text = Path.GetFileName(path);
            tools.Tools["textPattern"].Tag = path;
        }

        private void RefineFormClosed(object sender, FormClosedEventArgs e)
        {
            // Dropping the reference makes the next NewPattern build and subscribe a new dialog.
            refineForm = null;
        }

        /// <summary>
        /// 选择视野镜头
        /// </summary>
        private void LensChanged()
        {
            // Ignores designer-time calls and empty combo text; a lens is switched only when it
            // differs from SystemLensSetting.CurrentLens, and any failure is shown in an exception
            // box.
            if (DesignMode) return;

            try
            {
                string lens = (tools.Tools["comboLens"] as ComboBoxTool).Text;
                if (string.IsNullOrEmpty(lens))
                {
                    return;
                }

                if (lens != SystemLensSetting.CurrentLens)
                {
                    SystemLensSetting.TrySwitch(lens);
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// WinForm使用
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage(string message)
        {
            //如果是在非UI线程调用，就切换过去调用 
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so a worker calling this waits until the user dismisses
                // the box.
                Action<string> action = new Action<string>(ShowMessage);
                this.Invoke(action, new object[] { message });
            }
            else
                MessageBox.Show(message, RX.GetString("CALRIVAN.Global.Dialog.Caption.Tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
           
        }

        private void groupBoxBackColor_SizeChanged(object sender, EventArgs e)
        {
           
        }

        private void FormProductSetup_Resize(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 检查是否已经设置ROI区域
        /// </summary>
        /// <returns></returns>
        private bool IsROISet()
        {
            // An ROI counts as set only when the view, its provider and a ROI exist and the ROI's
            // bound rectangle is not Rectangle.Empty.
            if (_imageView == null || _imageView.ImageProvider == null)
                return false;
            if (_imageView.ImageProvider.ROI != null && _imageView.ImageProvider.ROI.GetBound() != Rectangle.Empty)
                return true;
            return false;
        }

        /// <summary>
        /// 获取当前ROI垂直方向上有效边缘中心坐标
        /// </summary>
        /// <returns>有效边缘中心坐标</returns>
        public Point GetVerticalEdgeCoordinate()
        {
            // Returns the centre of the valid vertical edge found in the current ROI, or
            // Point.Empty both when no ROI is set and when the edge search fails.
            int x = 0;
            int y = 0;
            int result = 0;
            Point middleVeticalEdgeCenter = new Point(0, 0);
            if (!IsROISet())
            {
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoROIErrors"), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Point.Empty;
            }
            //获取ROI中心坐标
            Rectangle bound = _imageView.ImageProvider.ROI.GetBound();
            // The search starts at the ROI centre, e.g. a bound of (100, 50, 40, 20) gives (120,
            // 60).
            x = bound.X + bound.Width / 2;
            y = bound.Y + bound.Height / 2;

            //获取有效边缘中心坐标
            NativeImage image = _imageView.ImageProvider.GetCurrentImage();
            // For a vertical edge the search length is the ROI width; the horizontal variant
            // passes the height instead.
            middleVeticalEdgeCenter = m_alignment.GetEdgePixelCoordinate(image, x, y, (int)bound.Width, EnumAlignmentEdgeDirection.Vertical, ref result);   // 边缘方向垂直
            // A result of 0 means the alignment plugin found the edge.
            if (result == 0)
            {
                return middleVeticalEdgeCenter;
            }
            else
                return Point.Empty;
        }
        /// <summary>
        /// 移动选定的垂直边上有效边缘部分到中心位置
        /// </summary>
        private void OnMoveVerticalEdgeToCenter(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            int result = 0;
            // The vertical edge nearest the ROI centre is located as in GetVerticalEdgeCoordinate,
            // then MovePointToCenter is asked to bring it to the image centre.
            if (!IsROISet())
            {
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoROIErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取ROI中心坐标
            Rectangle bound = _imageView.ImageProvider.ROI.GetBound();
            x = bound.X + bound.Width / 2;
            y = bound.Y + bound.Height / 2;

            //获取有效边缘中心坐标
            NativeImage image = _imageView.ImageProvider.GetCurrentImage();
            var centerPos = m_alignment.GetEdgePixelCoordinate(image, x, y, (int)bound.Width, EnumAlignmentEdgeDirection.Vertical, ref result);   // 边缘方向垂直
            // The found pixel coordinate is logged before the success check, so a failed search is
            // logged too.
            Log.Info(this, string.Format("GetEdgePixelCoordinate X:{0},Y:{1}", centerPos.X, centerPos.Y));
            //移动图像使有效边缘部分到中心
            if (result == 0)
            {
                m_alignment.MovePointToCenter(image, centerPos);    // 垂直边缘方向
            }
            else
            {
                //自动获取有效边缘失败
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoEdgeErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// 移动十字交点到图像中心
        /// </summary>
        private void OnMoveIntersectionToCenter(object sender ,EventArgs e)
        {
            int x = 0;      // 十字中心X坐标
            int y = 0;
            if (!IsROISet())
            {
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoROIErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取ROI左上坐标
            Rectangle bound = _imageView.ImageProvider.ROI.GetBound();
            // Unlike the edge handlers, this passes the ROI's top-left corner together with its
            // width and height, and MoveCenter works on the whole rectangle.
            x = (int)bound.X;       // ROI矩形左上角
            y = (int)bound.Y;

            NativeImage image = _imageView.ImageProvider.GetCurrentImage();
            m_alignment.MoveCenter(image, x, y, (int)bound.Width, (int)bound.Height);       // ROI矩形区域宽与高

        }

        /// <summary>
        /// 显示水平边上有效边缘的中心坐标
        /// </summary>
        private void OnDisplayHEdgeCoordinate(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            int result = 0;
            Point middleHorizontalEdgeCenter = new Point(0, 0);
            if (!IsROISet())
            {
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoROIErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取ROI中心坐标
            Rectangle bound = _imageView.ImageProvider.ROI.GetBound();
            x = bound.X + bound.Width / 2;
            y = bound.Y + bound.Height / 2;

            //获取有效边缘中心坐标
            NativeImage image = _imageView.ImageProvider.GetCurrentImage();
            // A horizontal edge is searched across the ROI height from its centre; on success the
            // coordinate is shown in a message box.
            middleHorizontalEdgeCenter = m_alignment.GetEdgePixelCoordinate(image, x, y, (int)bound.Height, EnumAlignmentEdgeDirection.Horizontal, ref result);   // 边缘方向水平
            if (result == 0)
            {
                MessageBox.Show(string.Format("{0}: ({1}, {2})", RX.GetString("CALRIVAN.FormProductSetup.SelectROI.HorizontalEdgeCoordinate"), middleHorizontalEdgeCenter.X, middleHorizontalEdgeCenter.Y));
            }
            else
            {
                //自动获取有效边缘失败
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoHorizontalROIErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 显示垂直边上有效边缘的中心坐标
        /// </summary>
        private void OnDisplayVEdgeCoordinate(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            int result = 0;
            Point middleVEdgeCenter = new Point(0, 0);
            if (!IsROISet())
            {
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoROIErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取ROI中心坐标
            Rectangle bound = _imageView.ImageProvider.ROI.GetBound();
            x = bound.X + bound.Width / 2;
            y = bound.Y + bound.Height / 2;

            //获取有效边缘中心坐标
            NativeImage image = _imageView.ImageProvider.GetCurrentImage();
            // Same search as GetVerticalEdgeCoordinate, but the coordinate or the failure is shown
            // to the user.
            middleVEdgeCenter = m_alignment.GetEdgePixelCoordinate(image, x, y, (int)bound.Width, EnumAlignmentEdgeDirection.Vertical, ref result);   // 边缘方向垂直
            if (result == 0)
            {
                MessageBox.Show(string.Format("{0}: ({1}, {2})", RX.GetString("CALRIVAN.FormProductSetup.SelectROI.VerticalEdgeCoordinate"), middleVEdgeCenter.X, middleVEdgeCenter.Y));
            }
            else
            {
                //自动获取有效边缘失败
                MessageBox.Show(RX.GetString("CALRIVAN.FormProductSetup.SelectROI.NoVerticalROIErrors", device.ErrorMessage), RX.GetString("CALRIVAN.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnSavePic(object sender, EventArgs e)
        {
            if (_imageView == null || _imageView.ImageProvider == null)
                return;
            // The frame is converted to a bitmap before the dialog opens, so the saved picture is
            // the one on screen when the menu was clicked, written as BMP whatever extension is
            // typed.
            NativeImage image = _imageView.ImageProvider.GetCurrentImage();
            var img = image.ToBitmap();
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Capture Current Image";
                dlg.DefaultExt = ".bmp";
                dlg.Filter = "BitmapFile(*.bmp)|*.bmp|AllFile(*.*)|*.*";
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    img.Save(dlg.FileName, ImageFormat.Bmp);
                }
            }
        }

        private void ultraTreeItem_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Only child nodes carry keys, so selecting a group node changes nothing; each key
            // must spell a CalibrateItems member exactly, since Enum.Parse is case-sensitive here
            // and throws on an unknown name.
            if (!string.IsNullOrEmpty(e.NewSelections[0].Key))
            {
                currentTestItem = (CalibrateItems)Enum.Parse(typeof(CalibrateItems), e.NewSelections[0].Key);
                GetCalibrateSettingData();
            }
        }
        /// <summary>
        /// cip测试过程中暂停或恢复当前线程
        /// </summary>
        private void btnHalt_Click(object sender, EventArgs e)
        {
            // Same toggle as Halt, but the caption key prefix is FormCalibrationTool, e.g.
            // "CALRIVAN.Workflow.FormCalibrationTool.Tools.btnHaltTrue" while suspended.
            suspending = !suspending;
            btnHalt.Text = RX.GetString("CALRIVAN.Workflow.FormCalibrationTool.Tools.btnHalt" + suspending);
            if (suspending)
            {
                evt.Suspend(false);
            }
            else
            {
                evt.Resume();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stop and Halt are disabled at once so the abort cannot be requested twice; on
            // failure both are re-enabled and the error is shown.
            btnStop.Enabled = false;
            btnHalt.Enabled = false;
            try
            {
                // A suspended run is resumed and its Halt caption reset before the abort is
                // signalled, as in Stop.
                if (evt.State == EventState.Suspend)
                {
                    suspending = false;
                    btnHalt.Text = RX.GetString("CALRIVAN.Workflow.FormCalibrationTool.Tools.btnHalt" + false);
                    evt.Resume();
                }
                evt.Abort(false);
                // The worker's finally block also restores these buttons; doing it here as well
                // frees the UI straight after the abort is signalled.
                EnableButton(btnStart);
                EnablePropertyGrid(propertyGrid);
                DisEnableButton(btnStop);
                DisEnableButton(btnHalt);

            }
            catch (Exception ex)
            {
                btnStop.Enabled = true;
                btnHalt.Enabled = true;
                ExceptionBox.Show(ex);
            }
        }

        #region 线程方法
        private void EnableButton(UltraButton button)
        {
            // Invoke is synchronous, so the calling worker waits until the button state has
            // changed on the UI thread; the two helpers below follow the same pattern.
            if (this.InvokeRequired)
            {
                Action<UltraButton> action = new Action<UltraButton>(EnableButton);
                this.Invoke(action, new object[] { button });
            }
            else
            {
                button.Enabled = true;
            }
        }

        private void EnablePropertyGrid(PropertyGrid proGrid)
        {
            if (this.InvokeRequired)
            {
                Action<PropertyGrid> action = new Action<PropertyGrid>(EnablePropertyGrid);
                this.Invoke(action, new object[] { proGrid });
            }
            else
            {
                proGrid.Enabled = true;
            }
        }

        private void DisEnableButton(UltraButton button)
        {
            if (this.InvokeRequired)
            {
                Action<UltraButton> action = new Action<UltraButton>(DisEnableButton);
                this.Invoke(action, new object[] { button });
            }
            else
            {
                button.Enabled = false;
            }
        }
        #endregion

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (currentTestItem == CalibrateItems.lensSize)
            {
                // The lens-size result is applied as the X and Y lens ratio for the current lens.
                OrthogonalityData oData = (OrthogonalityData)propertyGrid.SelectedObject;
                ApplyLensRatio(oData.TestResult.X, oData.TestResult.Y);
            }
            else if (currentTestItem == CalibrateItems.pixelSize)
            {
                // Pixel size = camera pixel / lens ratio, so the ratio is stored back from it.
                PixelSizeData cData = (PixelSizeData)propertyGrid.SelectedObject;
                ApplyLensRatio(device.CCD.PixelSize.Width / cData.TestResult.X, device.CCD.PixelSize.Height / cData.TestResult.Y);
            }
            // After any item-specific apply, the grid object is cached, the calibration settings
            // are submitted under their ID to the profile and saved, and Apply stays disabled
            // until the next successful run enables it.
            SetCalibrateSettingData();
            CustomSetting machine = calibrationSetting.ToSetting();
            SystemSettingsHelper setting = new SystemSettingsHelper(Global.Profile);
            setting.Submit(machine.ID, machine);
            setting.Save();
            btnApply.Enabled = false;

             
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The UI enters its running state before the worker starts: Start and the grid are
            // locked, Stop and Halt enabled.
            btnStart.Enabled = false;
            propertyGrid.Enabled = false;
            btnStop.Enabled = true;
            btnHalt.Enabled = true;
            Thread threadStart = null;
            // Only lens size, pixel size and chuck flatness have a worker thread; for other items
            // no thread is created.
            if (currentTestItem == CalibrateItems.lensSize)
            {
               OrthogonalityData Calibdata = (OrthogonalityData)propertyGrid.SelectedObject;
                threadStart = new Thread(Thread_LenSize) { IsBackground = true };


            }
            else if (currentTestItem == CalibrateItems.pixelSize)
            {
                threadStart = new Thread(Thread_pixelSize) { IsBackground = true };
            }
            else if (currentTestItem == CalibrateItems.chunk_flatness)
            {
                threadStart = new Thread(Thread_chunk_flatness) { IsBackground = true };
            }

            // evt is reset before the worker starts so Halt and Stop act on this run.
            evt.Reset();
            if (threadStart == null) return;
            threadStart.IsBackground = true;
            threadStart.Start();
        }

        /// <summary>
        /// 镜头的放大倍数
        /// </summary>
        private void Thread_LenSize()
        {
            // The steps run in order: check the parameters, move to the initial point, focus
            // there, light the lamp, then measure the lens ratio and write it into the grid object
            // for Apply.
            try
            {
                CustomSetting sysSetting = SystemSettingsProvider.Query("System Lens");
                SystemLensSettings syslenssettings = new SystemLensSettings(sysSetting);
                OrthogonalityData Calibdata = (OrthogonalityData)propertyGrid.SelectedObject;
                Calibdata.CheckParamerter();   // 检查参数问题
                device.VectorA(Calibdata.InitialPoint);
                device.FocusHere(suspending);
                device.OpenLamp();
                Calibdata.TestResult = MeasureLensRatio(Calibdata);
                outputViewer.WriteLine(RX.GetString("CALRIVAN.WorkFlow.FMCalibrate.CCDRatioResult") + Calibdata.TestResult, Color.Green);
                // Apply is enabled only after a successful measurement; an abort or an error skips
                // this line.
                EnableButton(btnApply);
            }
            catch (ThreadAbortException ae) { }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
            finally
            {
                // The finally block runs on success, abort or error alike, restoring the DMD and
                // the idle button layout.
                device.OpenDMD();
                EnableButton(btnStart);
                EnablePropertyGrid(propertyGrid);
                DisEnableButton(btnStop);
                DisEnableButton(btnHalt);
            }
        }
        private void Thread_pixelSize()
        {
            try
            {
                CustomSetting sysSetting = SystemSettingsProvider.Query("System Lens");
                SystemLensSettings syslenssettings = new SystemLensSettings(sysSetting);  //系统设置
                OrthogonalityData Calibdata = (OrthogonalityData)propertyGrid.SelectedObject;
                Calibdata.CheckParamerter();   // 检查参数问题
              
                device.VectorA(Calibdata.InitialPoint);
                device.FocusHere(suspending);
                device.OpenLamp();
                PointD ratio = MeasureLensRatio(Calibdata);
                // Pixel size is the CCD pixel size divided by the measured ratio, rounded to 8
                // decimals, e.g. 5.5 / 10 = 0.55; btnApply_Click divides back to recover the
                // ratio, 5.5 / 0.55 = 10.
                Calibdata.TestResult = new PointD(Math.Round(device.CCD.PixelSize.Width / ratio.X, 8), Math.Round(device.CCD.PixelSize.Height / ratio.Y, 8));
                outputViewer.WriteLine(String.Format( "标定完成,结果为:X={0},Y={1}",Calibdata.TestResult.X,Calibdata.TestResult.Y), Color.Green);
               
                EnableButton(btnApply);
            }
            catch (ThreadAbortException ae) { }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
            finally
            {
                device.OpenDMD();
                EnableButton(btnStart);
                EnablePropertyGrid(propertyGrid);
                DisEnableButton(btnStop);
                DisEnableButton(btnHalt);
            }
        }
        /// <summary>
        /// Lens magnification, measured as the fiducial-mark chain's camera-ratio step measures it.
        /// </summary>
        private PointD MeasureLensRatio(OrthogonalityData data)
        {
            // FMCalibrate is static, so it is re-initialised and given fresh parameters before
            // each run; only the camera-ratio step is filled from the grid data.
            FMCalibrate.Initialize();
            // Sharing evt lets the Halt and Stop buttons suspend or abort the fiducial-mark step
            // while it runs.
            FMCalibrate.SyncEvent = evt;
            FMCalibrate.FM_Parameter = new FMCalibrateData();
            FMCalibrate.FM_Parameter.CCDRatio = new FMStepData { InitialPoint = data.InitialPoint, PatternImage = data.PatternImage, TestCount = data.TestCount };
            new CCDRatioFMC().Calibrate();
            return FMCalibrate.FM_Parameter.CCDRatio.Result;
        }

        /// <summary>
        /// Writes the ratio of the current lens into "System Lens", as the camera-ratio step applies it.
        /// </summary>
        private void ApplyLensRatio(double ratioX, double ratioY)
        {
            // A new parameter object holding only the given ratio is applied, so the stored ratio
            // depends only on the values passed in.
            FMCalibrate.Initialize();
            FMCalibrate.FM_Parameter = new FMCalibrateData();
            FMCalibrate.FM_Parameter.CCDRatio.Result = new PointD(ratioX, ratioY);
            new CCDRatioFMC().Apply();
        }

        private void Thread_chunk_flatness()
        {
            
            try
            {
                
                // Scans a grid of stage points across the chuck, reads Z at each, and fills a
                // table with one row per Y step and one column per X step.
                Chunk_flatnessData Calibdata = (Chunk_flatnessData)propertyGrid.SelectedObject;
                Calibdata.CheckParamerter();
                DataTable table = new DataTable();
                // The first column holds the row index as text, followed by columns X0 to X(n-1),
                // e.g. a 3 x 2 grid gives Y, X0, X1, X2 and two rows.
                table.Columns.Add(new DataColumn("Y", typeof(string)));
                for (int i = 0; i < Calibdata.StepOfTest.Width; i++)
                {
                    table.Columns.Add(new DataColumn("X" + i, typeof(double)));
                   
                }
                // Start point is the chuck origin minus the border offset (15 in X, 10 in Y); the
                // literal start point is used only when no calibration setting is present.
                SizeD borderOffset = new SizeD(15,10);
                PointD  startPos = new PointD(103.25,93.85);
                int  sl = Calibdata.Sleep;
                if (calibrationSetting != null)
                {
                    startPos.X = calibrationSetting.ChuckOrgin_X - borderOffset.Width;
                    startPos.Y = calibrationSetting.ChuckOrgin_Y - borderOffset.Height;
                }

                // Step sizes spread the wafer width, less both borders, over the step count: a
                // WaferSize cast to 8 with 10 steps gives (8 * 25.4 - 30) / 10 = 17.32 in X and
                // (203.2 - 20) / 10 = 18.32 in Y.
                double xstep =( (int)Calibdata.WaferSize * 25.4 - 2 * borderOffset.Width)*1.0 / Calibdata.StepOfTest.Width;
                double ystep = ((int)Calibdata.WaferSize * 25.4 - 2 * borderOffset.Height) * 1.0 / Calibdata.StepOfTest.Height; ;
                int idx = 0;
                // Total measurement count is width steps times height steps, e.g. 10 x 10 = 100,
                // used for the progress text.
                int f = Calibdata.StepOfTest.Width * Calibdata.StepOfTest.Height;
                outputViewer.WriteLine("开始测试,测量点数:" +f.ToString(), Color.Green);
                _stage.VectorA(startPos);
                Thread.Sleep(sl);
                for (int i = 0; i <Calibdata.StepOfTest.Height; i++)
                {
                    DataRow dr = table.NewRow();
                    dr["Y"] = i.ToString ();
                    for (int j = 0; j < Calibdata.StepOfTest.Width; j++)
                    {
                        // Points run row by row with X and Y decreasing from the start point; each
                        // move is followed by the configured sleep before Z is read.
                        PointD pt = new PointD(startPos.X - j * xstep , startPos.Y - i * ystep);
                        _stage.VectorA(pt);
                        Thread.Sleep(sl);
                        double v = _stage.GetCurrentPosition("Z");
                        string key = "X" + j;
                        // The table stores the Z reading plus 5, rounded to 3 decimals, while the
                        // progress line shows the raw reading rounded to 5.
                        dr[key] = Math.Round(v+5,3);
                        idx++;
                        outputViewer.WriteLine(string.Format("当前点测量值={0}, 已完成{1}/{2}", Math.Round(v, 5), idx, f), Color.Green);
                    }
                    
                    table.Rows.Add(dr);
                }
                Calibdata.Result = table;
                outputViewer.Write("测试完成,结果如下:\r\n", Color.Green);
                outputViewer.Write("-------------------------------------------------------------------------------------\r\n", Color.Green);
                // Each table row is printed as " | " followed by its cells separated by tabs.
                for (int k = 0; k < table.Rows.Count; k++)
                {
                    string ss = "";
                   

                    ss = " | ";
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        ss += table.Rows[k][i].ToString() + "\t";
                    }
                    ss+="\r\n";
                    outputViewer.Write(ss, Color.Green);
                }
                // Apply and Result are enabled only after the full scan completes and the table is
                // stored in the grid object.
                EnableButton(btnApply);
                EnableButton(btnResult);
            }
            catch (ThreadAbortException ae) { }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
            finally
            {
                device.OpenDMD();
                EnableButton(btnStart);
                EnablePropertyGrid(propertyGrid);
                DisEnableButton(btnStop);
                DisEnableButton(btnHalt);
            }

        }
        private void btnResult_Click(object sender, EventArgs e)
        {
            // Acts only for chunk flatness, the only worker that enables this button.
            if (currentTestItem == CalibrateItems.chunk_flatness)
            {
          
               
                Chunk_flatnessData Calibdata = (Chunk_flatnessData)propertyGrid.SelectedObject;
              
               

            }
        }


        /// <summary>
        /// 平台面板关闭时复位平台控制按钮
        /// </summary>
        private void ultraDockManager1_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
        {
            // Closing the "stage" pane with its own close button resets the "stageCtrl" state
            // button, so the next ribbon click reopens the pane.
            if (e.Pane.Key == "stage")
            {
                if (e.Button == Infragistics.Win.UltraWinDock.PaneButton.Close)
                {
                    (tools.Tools["stageCtrl"] as StateButtonTool).ResetChecked();
                }
            }
        }
    }
}
