/*
 * Hosts the inspection workflow screen: a wafer loader in the cassette panel, a recipe layout die
 * map, a live camera viewer, a defect image view and a defect filter form. The constructor builds
 * the loader and filter form and wires their events. InitializeUI then creates the map and camera
 * controls outside design mode, hooks selection and recipe-change events and restores the saved
 * defect-image option from the cache. Shared state such as currentRecipe, currentWorker and the
 * job state drives the UI, and every effective job-state change calls ChangeToolUI.
 * SetAlignmentParam turns the current recipe and system settings into die geometry for the
 * auto-alignment device, rotating the stage only in one stage configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AT.Camera.Common;
using AT.Exposure.Forms;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Exposure.WinForms;
using AT.Exposure.Data;
using AT.Kernel;
using AT.Logging;
using AT.Misc;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Devices.AutoWindow;
using AT.Products.Recipes;
using AT.Settings;
using AT.Workflow.Forms;
using AT.Workflow.Workers.Inspect;
using AT.Workflow.UserControls;
using Storm.Command.Common;
using Storm.Command.Common.AutoWindow;
using Storm.WaferStage.Common;
using Infragistics.Win.Misc;
using Picasso.General.Model;
using Picasso.UI.WPF;

using System.Threading.Tasks;
using Infragistics.Win;

namespace AT.Workflow.WinForms
{
	public partial class FormInspectWindow : FormBase, AT.Logging.IOutputViewer
	{
		// Here is how we interact with the system
		private AT.Products.Devices.IAlarm alarm;
		/// <summary>
		/// Re-queried from the system settings on every read, so light changes made elsewhere take
		/// effect without reopening the form. A missing "Light Setting" entry falls back to an
		/// empty CustomSetting instead of passing null to SystemLightSetting.
		/// </summary>
		private AT.Settings.SystemLightSetting lightSetting
		{
			get
			{
				var setting = AT.Misc.SystemSettingsProvider.Query("Light Setting") ?? new CustomSetting();
				return new AT.Settings.SystemLightSetting(setting);
			}
		}

		AT.Products.Recipes.IAlignmentRecipe currentRecipe = null;
		Dictionary<String, AT.Products.Recipes.IAlignmentRecipe> m_dictRecipes = null;
		private object syncDictRecipe = new object();
		IWaferStage currentStage = null;
		AT.Exposure.WinForms.CAlignmentRecipeNode currentTreeNode = null;
		private IInspectWorker currentWorker;
		readonly CalibrateDevice device = CalibrateDevice.GetInstance();
		bool m_bRobotAvailable = true;
		private IluminationLamp m_lampReflex;
		private IluminationLamp m_lampTrans;
		private IActiveFocus m_hardwareFocus = null;
		private IAutoAlignment m_alignment = null;
		private ISwitch m_switcher = null;

		/// <summary>
		/// Built from the login ID of whoever is logged in when the form is constructed, so each
		/// account gets its own cache entry; a later change of account does not change this key.
		/// </summary>
		private readonly string cacheDocksKey = Global.CurrentAccount.LoginID + ".FormInspectWindow.Docks";
		/// <summary>
		/// Cache key for the defect-image save option. InitializeUI reads it with a default of 1
		/// and uses the value directly as the combo box index.
		/// </summary>
		private readonly string InspectSaveImgOpt = "_Inspect_Save_Img_Opt";
		private string errorMessage;
		private Picasso.UI.WPF.Map.MapFTP mapFTP = null;
		/// <summary>
		/// Backing field for the InspectJobState property; writes should go through the property so
		/// the toolbar is refreshed.
		/// </summary>
		private InspectJobState exposureJobState = InspectJobState.None;
		private IAutoWindow autoWindow;

		private readonly List<string> finalLog = new List<string>();
		private UCRecipeLayout controlRecipeLayout;
		private UCCameraViewer ucCameraViewer;
		public PitchField[] selectedFields;
		/// <summary>
		/// Starts as an empty array rather than null, so code that loops over fields before a
		/// recipe is loaded sees zero items.
		/// </summary>
		private PitchField[] fields = new PitchField[0];
		private readonly Dictionary<string, Control> viewList = new Dictionary<string, Control>();
		private readonly Dictionary<string, Boolean> toolStates = new Dictionary<string, Boolean>();
		private DataTable tbl_WafersSummaryResult;
		private UserControls.ucWaferLoaderNew m_ucSelectWafer = null;
		private String m_leftStr = "left";
		private bool runtime = true;
		private FormFilter m_formFilter = null;
		private FormFilter m_formFilterResult = null;
		#region UI panel for viewing Image
		private ucDefectImageView m_ucDefectView = null;
		#endregion
		/// <summary>
		/// Win32 nCmdShow values for ShowWindow: 5 shows the window and 0 hides it.
		/// </summary>
		public const int SW_SHOW = 5;
		public const int SW_HIDE = 0;
		[DllImport("user32.dll")]
		public static extern int ShowWindow(int hwnd, int nCmdShow);

		/// <summary>
		/// The Win32 RECT is marshalled into a Rectangle by position. With SPI_GETWORKAREA, X and Y
		/// receive left and top, but Width and Height receive right and bottom. For example, a
		/// 1920x1040 work area at the origin reads back as Width 1920 and Height 1040 only because
		/// left and top are 0.
		/// </summary>
		[DllImport("user32.dll")]
		static extern int SystemParametersInfo(int uAction, int uParam, ref Rectangle lpvParam, int fuWinIni);
		// SystemParametersInfo flags(For system parameter to get or set).
		public const int SPIF_UPDATEINIFILE = 0x0001;
		/// <summary>
		/// Standard Win32 action codes for setting (47) and getting (48) the desktop work area
		/// through SystemParametersInfo.
		/// </summary>
		public const int SPI_SETWORKAREA = 47;
		public const int SPI_GETWORKAREA = 48;
		[DllImport("user32.dll")]
		static extern int FindWindow(string lpClassName, string lpWindowName);

		Task duplicateTask = null;

		bool m_bSuppressRowSelChanged = false;
		private WaferData m_currScanningWafer = null;
		private bool m_IsFullScreen = false;
		private int c = 1;

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow7;
		private System.Windows.Forms.ImageList treeImageList;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
		private AT.Logging.MessageGridViewer messageGridViewer1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSelectedJobName;
		private ImageList imageList1;
		private Infragistics.Win.Misc.UltraButton btnSelectJob;
		private RadioButton radioProduction;
		private RadioButton radioManual;
        private Infragistics.Win.Misc.UltraGroupBox grpboxMapViewTool;
        private Label label63;
		private Label label64;
		private Label label65;
		private Label label66;
		private PictureBox picNGDie;
		private PictureBox picOKDie;
		private PictureBox picNoneInspect;
		private PictureBox picTobeInspect;
		private CheckBox ckPhysicalName;
		private Label label69;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker backgroundColor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorZoom;
		private Label label70;
		private bool m_bUpdatingListView = false;
		private readonly ValueList valueListScanType = new ValueList();
		private SplitContainer splitContainerMain;
		private SplitContainer splitContainerRight;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBtnArea;
		private Panel panelMain;
		private Panel panelCmdStripe;
		private SplitContainer splitContainerMid;
		private Panel panelCST;
		private UltraButton btnCtrlPad;
		private UltraButton btnStop;
		private UltraButton btnStart;
		private UCMainControlPanel ucMainControlPanel1;
		private UltraButton btnPause;
		private UltraButton btnLogView;
		private Infragistics.Win.UltraWinDock.AutoHideControl _FormExposureWindowAutoHideControl;
		private Infragistics.Win.UltraWinDock.UltraDockManager docks;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormExposureWindowUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private UltraButton btnMarkNormalDIE;
		private UltraButton btnMarkInspDIE;
		private System.Windows.Forms.Panel panelRecipeLayoutCtrl;
		private UltraButton btnCamera;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridView_WafersResult;
        private Button btnLotSet;
		private CheckBox chkJumpAutoLoader;
		private CheckBox chkShowCurRecipe;
		private Label lblCurShownWaferID;
		private UltraButton btnFullScreen;
		private Label lblSelectedDies;
		private Label label3;
		private Label label2;
		private UltraButton btnSaveMap;
		private Button btn_duplicate24;
		private Label label4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxMoveTo;
		private ImageList imagelist_MoveToDie;
		private Label lblOffsetY;
		private Label lblOffset;
		private TextBox txtOffsetY;
		private TextBox txtOffsetX;
		private Infragistics.Win.Misc.UltraPanel panelDebug;
		private Infragistics.Win.Misc.UltraPopupControlContainer panelDebugContainer;
		private UltraButton btnDebug;
		private Panel panel1;
		private UltraButton btnMap;
		private CheckBox cbxMap;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMap;
		private Panel panel2;
		private Panel panelCamera;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private ToolTip toolTips;
		private UltraButton btnAlarmReset;
		private UltraButton btnInspectAll;
		private UltraButton btnCleanAll;
		private Button btnSetSoftPara;
		private Label label1;
		private TextBox txtSoftDebugPara;
		private UltraButton btnFilter;
		private ComboBox cmbSaveDefectOpt;
		private Label label5;
		private UltraButton btnSkip;
		private Label label6;
		private Label lblCurTotalDefect;
		private Button button1;

		/// <summary>
		/// Only the loader, filter form, recipe cache and default control states are set up here.
		/// The map and camera controls are created later by InitializeUI, so they are null until it
		/// runs.
		/// </summary>
		public FormInspectWindow()
		{
			InitializeComponent();
			m_ucSelectWafer = new UserControls.ucWaferLoaderNew();
			m_ucSelectWafer.Dock = DockStyle.Fill;
			panelCST.Controls.Add(m_ucSelectWafer);
			// Lets the loader report the end of a lot so that production runs can raise the
			// lot-finished alarm.
			m_ucSelectWafer.EventLotFinished += new EventHandler(OnLotFinished);
			m_formFilter = new FormFilter();
			m_formFilter.eventFilterChanged += new EventHandler(OnDefectFilterPad1_eventFilterChanged);
			// 50 is only the starting capacity; the dictionary grows if more recipes are cached.
			m_dictRecipes = new Dictionary<String, AT.Products.Recipes.IAlignmentRecipe>(50);
			chkJumpAutoLoader.Checked = false;
			chkShowCurRecipe.Checked = true;
			m_currScanningWafer = null;
			backgroundColor.Color = Color.White;
			GetDefaultMapUpdatePath();
		}

		/// <summary>
		/// Acts only in production mode while the worker is still inspecting; manual runs and idle
		/// lots raise no alarm. The callback checks the worker again when it runs, so it restores
		/// the runtime light if inspection is still going and the ready light otherwise.
		/// </summary>
		private void OnLotFinished(object sender, EventArgs e)
		{
			if (radioProduction.Checked && currentWorker != null && currentWorker.Inspecting)
			{
				AlarmCommandHelper.OpenDevice(SwitchDevice.LotFinishedAlarm, 16, () =>
				{
					if (currentWorker != null && currentWorker.Inspecting)
					{
						AlarmCommandHelper.OpenDevice(lightSetting.RuntimeLight);
					}
					else
					{
						AlarmCommandHelper.OpenDevice(lightSetting.ReadyLight);
					}
				});
				Log.Status(this, "In ProductionMode, Open LotFinishedAlarm When LotFinished");
			}
		}

		#region private Methods
		/// <summary>
		/// Update UI
		/// </summary>
		private InspectJobState InspectJobState
		{
			get
			{
				return exposureJobState;
			}
			// Refreshes only on a real change, with one exception: while the state is
			// InactiveSelectedRecipe, every assignment refreshes, even the same value. Setting
			// None twice refreshes once, but setting InactiveSelectedRecipe twice refreshes twice.
			set
			{
				if (exposureJobState != value || exposureJobState == InspectJobState.InactiveSelectedRecipe)
				{
					exposureJobState = value;
					ChangeToolUI();
				}
			}
		}

		bool m_bIgnoreDieSelectEvt = false;
		/// <summary>
		/// Does nothing without a recipe. The legend colours come from fixed InspectDieColor slots:
		/// 3 for NG, 1 for OK and 0 for dies still to be inspected. Slot 0 is also the map's field
		/// InnerColor set in InitializeUI, so unprocessed dies match their legend swatch. The
		/// not-inspected swatch uses the layout's own brush and background colour, so it needs
		/// currentRecipe to be a RecipeLayout.
		/// </summary>
		private void UpdateDieLegend()
		{
			if (currentRecipe != null)
			{
				AT.Exposure.Recipes.RecipeLayout ctrl = currentRecipe as AT.Exposure.Recipes.RecipeLayout;
				picNGDie.Image = ShareBrush.GetSolidImage(picNGDie.DisplayRectangle, ShareBrush.InspectDieColor[3]);
				picNoneInspect.Image = ctrl.ShareBrush.GetImage(picNoneInspect.DisplayRectangle, ctrl.BackColor);
				picOKDie.Image = ShareBrush.GetSolidImage(picOKDie.DisplayRectangle, ShareBrush.InspectDieColor[1]);
				picTobeInspect.Image = ShareBrush.GetSolidImage(picTobeInspect.DisplayRectangle, ShareBrush.InspectDieColor[0]);
			}
		}

		/// <summary>
		/// Builds the defect view in the lower right pane with the splitter 800 pixels down. The
		/// recipe map and camera viewer are skipped in the designer, so designer previews show
		/// neither.
		/// </summary>
		private void InitializeUI()
		{
            m_ucDefectView = new ucDefectImageView();
            m_ucDefectView.Dock = DockStyle.Fill;
            splitContainerRight.SplitterDistance = 800;
            splitContainerRight.Panel2.Controls.Add(m_ucDefectView);
			cbxMoveTo.SelectedIndex = 0;

			if (!this.DesignMode)
			{
				controlRecipeLayout = new UCRecipeLayout();
				controlRecipeLayout.AligningDisplayDelegate = null;
				controlRecipeLayout.AutoScroll = true;
				controlRecipeLayout.BackColor = Color.White;
				controlRecipeLayout.CanSelected = true;
				controlRecipeLayout.CanUpdate = true;
				controlRecipeLayout.Dock = DockStyle.Fill;
				controlRecipeLayout.ExposuringDisplayDelegate = null;
				controlRecipeLayout.Location = new Point(0, 79);
				controlRecipeLayout.Name = "controlRecipeLayout";
				controlRecipeLayout.RecipeLayout = null;
				controlRecipeLayout.RegionScale = 0;
				controlRecipeLayout.Size = new Size(634, 420);
				controlRecipeLayout.TabIndex = 45;
				panelRecipeLayoutCtrl.Controls.Add(controlRecipeLayout);

				// RegionScale was set to 0 just above, so the zoom box starts at "0%" (0 * 100).
				ultraComboEditorZoom.Text = (controlRecipeLayout.RegionScale * 100).ToString() + "%";
				// Removing the handler before adding it keeps a single subscription if
				// InitializeUI runs more than once, so one selection does not fire the handler
				// twice.
				controlRecipeLayout.SelectedChanged -= recipeLayoutControl_SelectedChanged;
				controlRecipeLayout.SelectedChanged += recipeLayoutControl_SelectedChanged;

				controlRecipeLayout.event_PitchField_DClicked -= ControlRecipeLayout_event_PitchField_DClicked;
				controlRecipeLayout.event_PitchField_DClicked += ControlRecipeLayout_event_PitchField_DClicked;

				controlRecipeLayout.CurrentAppearance.FieldAppearance.InnerColor = ShareBrush.InspectDieColor[0];
				// RecipeChanged is reached through the helper type, not an instance, so this
				// subscription ties the form to that event source. The remove-then-add pattern
				// again prevents duplicate handlers.
				ProductSetupRecipeDBHelper.RecipeChanged -= new ProductSetupRecipeChangedEventHandler(RC_RecipeChanged);
				ProductSetupRecipeDBHelper.RecipeChanged += new ProductSetupRecipeChangedEventHandler(RC_RecipeChanged);
				ucCameraViewer = new UCCameraViewer();
				ucCameraViewer.BackColor = SystemColors.Control;
				ucCameraViewer.BorderStyle = BorderStyle.FixedSingle;
				ucCameraViewer.CameraName = null;
				ucCameraViewer.CleanScaleSignal = false;
				ucCameraViewer.CurrentCamera = null;
				ucCameraViewer.Location = new Point(0, 18);
				ucCameraViewer.Margin = new Padding(4);
				ucCameraViewer.Name = "ucCameraViewer";
				ucCameraViewer.SaveImageSignal = false;
				ucCameraViewer.ShowCrossLine = false;
				ucCameraViewer.ShowRectangle = false;
				ucCameraViewer.ShowRule = false;
				ucCameraViewer.Size = new Size(722, 235);
				ucCameraViewer.TabIndex = 2;
				ucCameraViewer.Dock = DockStyle.Fill;
				panelCamera.Controls.Add(ucCameraViewer);
			}

			InitWafersSummaryTable();
            // The cached value becomes the combo index directly. A stored index outside the
            // combo's item range makes the SelectedIndex setter throw ArgumentOutOfRangeException.
            int nOption = AT.Misc.Cache.GetInt32(InspectSaveImgOpt, 1);
            cmbSaveDefectOpt.SelectedIndex = nOption;
        }

        /// <summary>
        /// Expects the filter settings as a DataTable in sender. Only a DataTable is applied to the
        /// map and followed by a repaint. The defect view receives the value even when the cast
        /// fails, and then null is passed on. The filter form's result is refreshed last, after
        /// both views have the new settings.
        /// </summary>
        private void OnDefectFilterPad1_eventFilterChanged(object sender, EventArgs e)
        {
			DataTable tbl = sender as DataTable;
			if(tbl != null)
			{
                controlRecipeLayout.RecipeLayout.FilterSettings = tbl;
                controlRecipeLayout.Invalidate();
            }
            m_ucDefectView.m_DefectFilterSetting = tbl;
			m_ucDefectView.RefreshResultView("", true);

			m_formFilter.UpdateResult();
		}
		#endregion

		/// <summary>
		/// Returns after logging if the stage plugin is missing or not initialized, or if there is
		/// no recipe. Otherwise it computes the reference point and angle, rotates the stage when
		/// required and hands the recipe's die geometry to the alignment device without moving it.
		/// </summary>
		private void SetAlignmentParam()
		{
			IWaferStage stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage), true);
			if (stage == null || !stage.Initialized)
			{
				Log.Info(this, "SetAlignmentParam", "stage is null or not init");
				return;
			}
			AT.Kernel.CustomSetting scanningSetting = SystemSettingsProvider.Query("Scanning Setting");
			ScanningSetting scanningSettingObj = new ScanningSetting(scanningSetting);

			// Used only for the current image size passed to the alignment device.
			ICamera m_currentCamera = (ICamera)PluginProvider.QueryPlugin<ICamera>();

			AT.Exposure.Recipes.ProductSetupRecipe curRecipe = (AT.Exposure.Recipes.ProductSetupRecipe)currentRecipe;
			if (curRecipe == null)
			{
				Log.Info(this, "SetAlignmentParam", "recipe is null");
				return;
			}
			WorkflowSetting wfSetting = null;
			Kernel.CustomSetting setting = SystemSettingsProvider.Query("Workflow Setting");
			wfSetting = new WorkflowSetting(setting);


			PointD tPos = new PointD(0, 0);
			double offX = 0, offY = 0;
			// Without a mark offset both corrections stay 0, so the reference point is used
			// unchanged.
			if (curRecipe.AlignmentSetting.MarkOffset != null)
			{ 
				offX = curRecipe.AlignmentSetting.MarkOffset.X;
				offY = curRecipe.AlignmentSetting.MarkOffset.Y;
			}

			AT.Kernel.CustomSetting s = SystemSettingsProvider.Query("Workflow Setting");
			var setting1 = new WorkflowSetting(s);

			// Outside Mark360Alignment the mark offset is applied with opposite signs on the two
			// axes. For example, RefPoint (100, 50) with offset (2, 3) gives (98, 53). In
			// Mark360Alignment the raw RefPoint is used.
			if (setting1.WaferAlign != WaferAlignMode.Mark360Alignment)
			{
				
				tPos.X = curRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X - offX;
				tPos.Y = curRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y + offY;
			}
			else
			{
                tPos.X = curRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X;
                tPos.Y = curRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y;
            }
            double rot = 0;
			// Only when BRStageConf is off is the R axis driven to the recipe angle here.
			// Otherwise the angle is only passed on to the alignment call below.
			if(!wfSetting.BRStageConf)
			{
                rot = curRecipe.SetupParamSetting.ManAlignmentSetting.RotateAngle;
                stage.MoveA("R", rot);
            }
			else
			{
				rot = curRecipe.SetupParamSetting.ManAlignmentSetting.RotateAngle;
            }

            if (currentRecipe != null)
			{
				// The argument order differs by pair: FieldSize passes Height before Width, while
				// pitch and die size pass Width before Height, matching the trailing labels.
				// Swapping them would feed the wrong axes to the alignment device.
				m_alignment.SetDieParamNoMove(tPos, rot,
					curRecipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Height,//height,
					curRecipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Width,//width,
					curRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width,//intervalX,
					curRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height,//intervalY,
					curRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width,//nXpos1,
					curRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height,//nYpos1,
					m_currentCamera.CurrentSize.Width,
					m_currentCamera.CurrentSize.Height,
					scanningSettingObj.OverlayX, //stageCompenX
					scanningSettingObj.OverlayY);//stageCompenY
			}
		}
	}
}
