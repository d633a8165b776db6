/*
 * Shows the stored results of one inspection task. The constructor keeps the task name and,
 * outside the designer, hosts a recipe layout control in panel1. LoadTaskBasicInfo looks the task
 * up in tbl_inspection_task and copies its counts, times, state and operator into member fields;
 * it also derives the names of the per-day wafer map and defect tables from the begin time and
 * deserializes the task's recipe file into m_recipe. UpdateDieLegend paints the legend swatches
 * from that recipe, so it does nothing until LoadTaskBasicInfo has loaded one. InitCameraControl
 * separately hosts a live image view bound to a shared, named camera provider plugin, and keeps
 * the select button in step with the view's active tool.
 */
using AT.Workflow.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AT.ImageBinding;
using AT.Products.Devices;
using AT.Products.Devices.ImageProvider;
using AT.Exposure.Recipes;
using AT.Logging;
using AT.Kernel;
using AT.Misc;
using AT.Exposure.Pitchs;
using AT.Exposure;
using Storm;
using Storm.Defect;
using Storm.Defect.Pad;
using Storm.DAO;
using System.IO;
using ScalablePictureBox;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Linq;

namespace AT.Workflow.UserControls.Report
{
    public partial class FormDefectView : FormBase
    {
        /// <summary>
        /// The task name must be set here before LoadTaskBasicInfo runs, because that method
        /// returns -1 at once on a null or empty name.
        /// </summary>
        public FormDefectView(string _taskName)
        {
            InitializeComponent();

            m_strTaskName = _taskName;

            InitGraphicsPen();

            // Selects the first entry of the next-by choice list, which needs the designer to have
            // put at least one item in the combo box; setting index 0 on an empty list throws.
            cbxNextBy.SelectedIndex = 0;

            // The recipe layout control is built only at run time, so the designer surface shows
            // panel1 without it.
            if (!DesignMode)
            {
                InitRecipeLayoutCtrl();
            }
        }

        #region 界面控件

        private AT.Exposure.Forms.UCRecipeLayout controlRecipeLayout;
        public PitchField[] selectedFields;
        private bool runtime;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox picNGDie;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox picOKDie;
        private System.Windows.Forms.PictureBox picTobeInspect;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox picNoneInspect;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ScalablePictureBox.ScalablePictureBox control_defect_image;
        private Infragistics.Win.Misc.UltraButton btn_Query;
        private Storm.Defect.Pad.DefectConfirmPanel ucConfirmPanel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker backgroundColor;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorZoom;
        private System.Windows.Forms.CheckBox ckPhysicalName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chk_filter_item;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefectPixel_Item_Max;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefectPixel_Item_Min;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor chkUserType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor chkDefectType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.SplitContainer splitContainer_rightBottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDefectView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDefectView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDefectView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDefectView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel panel_filter;
        private System.Windows.Forms.CheckBox chk_Die_filter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefectPixel_Die_Max;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefectPixel_Die_Min;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefectCnt_Die_Max;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDefectCnt_Die_Min;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxDieID;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridDefect;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxConfirmType;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grp_filter_info;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.Label lbl_QryResult_ItemCnt;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbl_QryResult_DieCnt;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanelGenRpt;
        private Infragistics.Win.Misc.UltraButton ultraGen;
        private System.Windows.Forms.CheckBox chkGenImage;
        private System.Windows.Forms.FlowLayoutPanel flowlayout1;
        private System.Windows.Forms.TextBox txtContainUserTypes;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.ToolStrip toolStripCamera;
        private System.Windows.Forms.ToolStripButton toolstrip_line;
        private System.Windows.Forms.ToolStripButton toolStripHLine;
        private System.Windows.Forms.ToolStripButton toolStripVline;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripButton toolStripSave;
        private System.Windows.Forms.ToolStripButton toolStripActualSize;
        private System.Windows.Forms.ToolStripButton toolStripFitSize;
        private System.Windows.Forms.ToolStripButton toolStripSelect;
        private System.Windows.Forms.ToolStripButton toolStripRemove;
        private System.Windows.Forms.ToolStripButton toolStripRemoveAll;
        private System.Windows.Forms.ToolStripButton toolStripMoveStage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panelCamera;
        private System.Windows.Forms.ContextMenuStrip ConttextMenu;
        private System.Windows.Forms.ToolStripMenuItem item_locate_in_explorer;
        private System.Windows.Forms.ToolStripMenuItem item_save_pic;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox chkHideIgnored;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar ultraBar_enh_percent;
        private System.Windows.Forms.CheckBox chkEhnImage;
        private System.Windows.Forms.TextBox txtWaferID;
        private System.Windows.Forms.TextBox txtLotID;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblSelectedDies;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox lbl_TaskStartTime;
        private System.Windows.Forms.TextBox lbl_InspectedTime;
        private System.Windows.Forms.TextBox lbl_task_recipename;
        private System.Windows.Forms.TextBox lbl_TotalDies;
        private System.Windows.Forms.TextBox lbl_ScannedDies;
        private System.Windows.Forms.TextBox lbl_GoodDice;
        private System.Windows.Forms.TextBox lbl_BadDice;
        private System.Windows.Forms.TextBox lbl_yield;
        private System.Windows.Forms.TextBox lbl_operator;
        private System.Windows.Forms.TextBox lbl_TaskState;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.ComboBox cbxNextBy;
        private Infragistics.Win.Misc.UltraButton btnNextPic;
        private Infragistics.Win.Misc.UltraButton btnLastPic;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private Infragistics.Win.Misc.UltraButton btnOpenInExplorer;
        private Infragistics.Win.Misc.UltraButton btnLocate2Map;
        private Infragistics.Win.Misc.UltraButton btnSaveAs;
        private System.Windows.Forms.TextBox lbl_Defects;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.Misc.UltraButton btnFilter;
        private Infragistics.Win.Misc.UltraButton btnSaveMap;
        private Infragistics.Win.Misc.UltraButton GenPicWithMark;
        private Infragistics.Win.Misc.UltraButton btnExportMap;
        private System.Windows.Forms.TextBox lb_lot_yield;
        private System.Windows.Forms.Label label36;
        private Infragistics.Win.Misc.UltraButton btnMarkNG;
        private Infragistics.Win.Misc.UltraButton btnMarkOK;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 成员变量

        private string m_strTaskName = ""; // 任务名称
        private string m_strTaskDesc = "";    // 任务描述
        private string m_lotID = "";    // lotID
        private string m_WaferID = "";  // WaferID
        /// <summary>
        /// Set together with m_tblWaferDefect by LoadTaskBasicInfo, which appends the task's begin
        /// day as yyyyMMdd, so each day's results sit in their own pair of tables; both stay empty
        /// until a task is loaded.
        /// </summary>
        private string m_tblWaferMap = "";  // wafermap表名
        private string m_tblWaferDefect = "";   // Waferdefect表名
        private int m_TotalDice = 0;  // Wafer上总的Dice数
        private int m_ScannedDice = 0;     // 已扫描的Dice数
        private int m_GoodDice = 0;    // 良品Dice数
        private int m_BadDice = 0;     // 不良Dice数
        /// <summary>
        /// Starts at 100, but LoadTaskBasicInfo overwrites it with the stored yield, or with 0 when
        /// that column does not parse as a float.
        /// </summary>
        private float m_yield = 100f;       // 片子良率
        private string m_taskBeginTime = "";    // 任务开始时间
        private string m_taskCostTime = ""; // 任务耗时
        private string m_operator = "";     // 操作人ID
        private string m_taskState = "";    // 任务状态
        /// <summary>
        /// Null until LoadTaskBasicInfo deserializes the task's .rcp file; UpdateDieLegend checks
        /// for null and leaves the legend untouched in that case.
        /// </summary>
        private ProductSetupRecipe m_recipe = null;           // 任务配方对象
        string[] defect_status_Name = new string[]{ "All","Unconfirmed", "Confirmed", "Ignored","Unknown"};

        private WaferDefectData m_defectData = null;    // 缺陷数据

        private AT.ImageBinding.Gui.ImageView m_CameraImageView;    // 相机显示框体

        private StormCore.StormInspectEx m_StormCore;    // StormCore对象
        private FormFilter m_formFilter;
        private string m_lastError = "";            // 历史消息

        private Dictionary<string, Image> m_dictImges;
        private Pen m_penSolid;
        private Pen m_penSolidArrow;
        private int m_iCurDefectID;
        private int m_iCurSelImage_Row;
        private int m_iCurSelImage_Col;
        private string m_strCurSelImage_path = "";   // 当前显示的缺陷图路径
        private bool bAutoLocate;   // "自动定位相机"选项
        private string m_strRptFilterUserType = "";   // 查询时过滤的UserType
        private bool m_bGenImageInRpt = false;  // 判断是否支持留图
        /// <summary>
        /// The values are Grid objects keyed by a string die key.
        /// </summary>
        private Dictionary<string, Grid> m_listSelectDies = new Dictionary<string, Grid>();// 记录选中的Die{ key, 缺陷数量}
        private bool m_bIgnoreDieSelectEvt = false; // 防止MAP和DieGrid选中事件循环触发
        private DataTable m_DefectFilterSetting = null;  // 滤除设置

        #endregion

        /// <summary>
        /// 初始化配方显示框体
        /// </summary>
        private void InitRecipeLayoutCtrl()
        {
            // Built in code rather than by the designer, then placed at a fixed offset inside
            // panel1 and anchored on all four sides so it stretches with the panel.
            controlRecipeLayout = new AT.Exposure.Forms.UCRecipeLayout();
            // The display delegates and RecipeLayout are left null here, so the control is created
            // with no layout attached.
            controlRecipeLayout.AligningDisplayDelegate = null;
            controlRecipeLayout.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            controlRecipeLayout.AutoScroll = true;
            controlRecipeLayout.BackColor = Color.Transparent;
            controlRecipeLayout.CanSelected = true;
            controlRecipeLayout.CanUpdate = true;
            controlRecipeLayout.ExposuringDisplayDelegate = null;
            controlRecipeLayout.Location = new Point(6, 71);
            controlRecipeLayout.Name = "controlRecipeLayout";
            controlRecipeLayout.RecipeLayout = null;
            controlRecipeLayout.RegionScale = 0.0;
            controlRecipeLayout.Size = new Size(643, 361);
            controlRecipeLayout.TabIndex = 11;
            panel1.Controls.Add(controlRecipeLayout);
        }

        /// <summary>
        /// Returns 0 on success, 1 when no initialized ICamera plugin is registered (after telling
        /// the user), and 100 when any step throws, in which case the exception is logged.
        /// </summary>
        int InitCameraControl()
        {
            try
            {
                int rtn = 0;
                // A null plugin or one not yet initialized stops the method before any view is
                // created or added to panelCamera.
                ICamera plugin = PluginProvider.QueryPlugin<ICamera>();
                if (plugin == null || !plugin.Initialized)
                {
                    MessageBox.Show("未找到可用相机或未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return 0x1;
                }

                m_CameraImageView = new AT.ImageBinding.Gui.ImageView();
                this.m_CameraImageView.Control.Dock = DockStyle.Fill;
                ((IDrawPanel)m_CameraImageView.Control).ShowCenterCross = false;
                panelCamera.Controls.Add(m_CameraImageView.Control);

                // 隐藏下方ThumbnaiImages
                splitContainer_rightBottom.Panel1Collapsed = true;

                // 创建相机对象
                CameraProvider cameraProvider;
                // The provider is registered under a fixed name. The first call in the process
                // creates, inserts and initializes it, and later calls, including those from other
                // instances of this form, reuse that same provider instead of creating a second
                // one.
                string pluginName = @"_FormDefectView.CameraProvider_1";
                if (PluginProvider.Plugins.Contains(pluginName))
                {
                    cameraProvider = PluginProvider.Plugins[pluginName] as CameraProvider;
                }
                else
                {
                    cameraProvider = new CameraProvider();
                    cameraProvider.Settings.Name = pluginName;
                    cameraProvider.Name = pluginName;
                    PluginProvider.InsertPlugin(pluginName, cameraProvider);
                    cameraProvider.Initialize();
                }
                // 工具切换
                m_CameraImageView.ImagePanel.eventActiveToolChanged -= new EventHandler(_imageView_eventActiveToolChanged);
                // Removing the handler before adding it keeps at most one subscription on this
                // panel.
                m_CameraImageView.ImagePanel.eventActiveToolChanged += new EventHandler(_imageView_eventActiveToolChanged);

                m_CameraImageView.ImageProvider = cameraProvider;
                cameraProvider.Title = "Camera";
                m_CameraImageView.SetOpenFiled();
                m_CameraImageView.OnUpdateTitle();
                m_CameraImageView.Zoom = 0;

                IDrawTool activeTool = AT.ImageBinding.Services.ImageViewService.DefaultTool;
                m_CameraImageView.ActiveTool = activeTool;

                return rtn;
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
                return 100;
            }
        }

        /// <summary>
        /// Keeps the toolstrip in step with the view. The sender is read as a System.Type naming
        /// the new tool, and only when it is the pointer tool are the strip buttons cleared and the
        /// select button checked. Any other sender, including one that is not a Type and so casts
        /// to null, changes nothing.
        /// </summary>
        private void _imageView_eventActiveToolChanged(object sender, EventArgs e)
        {
            System.Type tool = sender as System.Type;
            if (tool == typeof(AT.ImageBinding.DrawTools.ToolPointer))
            {
                UnselectToolstrip();
                toolStripSelect.Checked = true;
            }
        }

        /// <summary>
        /// 界面翻译
        /// </summary>
        protected override void TranslateUI()
        {
        }


        #region 加载任务基本信息

        /// <summary>
        /// 加载任务的基本信息
        /// </summary>
        public int LoadTaskBasicInfo()
        {
            // Return codes: -1 for an empty task name or no DAO, 1 when no task row matches, 2
            // when the recipe file is missing, and otherwise rt, which stays 0. An exception
            // inside the try is logged and also ends in that final return.
            int rt = 0;
            if (string.IsNullOrEmpty(m_strTaskName))
                return -1;

            // CommonData.MYSQL picks which database backend the factory builds; a null result
            // returns -1 before any query.
            CommonInterface dao = Storm.DAO.CommonFactory.CreateInstance(CommonData.MYSQL, System.Configuration.ConfigurationSettings.AppSettings["ConnStrLibrary"]);
            if (dao == null)
            {
                AT.Logging.Log.Error(this, "LoadRecipeFromDB :Connect to DB failed");
                return -1;
            }
            // The finally block closes the connection on every exit from the try, including the
            // early returns of 2 and 1.
            try
            {
                // 先读任务信息
                string strSql = "select * from tbl_inspection_task where name = '" + m_strTaskName.Replace("\\", "\\\\").Replace("'", "''") + "'";
                DataTable dt = dao.ExeForDtl(strSql);
                // If several tasks share the name, only the first returned row is used.
                if (dt.Rows.Count > 0)
                {
                    // The name is copied back from the row, replacing the constructor argument
                    // with the stored value.
                    m_strTaskName = dt.Rows[0]["name"].ToString();
                    m_strTaskDesc = dt.Rows[0]["task_desc"].ToString();
                    m_lotID = dt.Rows[0]["lotid"].ToString();
                    m_WaferID = dt.Rows[0]["waferid"].ToString();
                    int iTmp = 1;
                    // Each count is parsed with TryParse, which writes 0 to the out value when the
                    // column is empty or non-numeric, so a bad column gives a count of 0 rather
                    // than an exception.
                    int.TryParse(dt.Rows[0]["total_dice"].ToString(), out iTmp);
                    m_TotalDice = iTmp;
                    iTmp = 0;
                    int.TryParse(dt.Rows[0]["scanned_dice"].ToString(), out iTmp);
                    m_ScannedDice = iTmp;
                    iTmp = 0;
                    int.TryParse(dt.Rows[0]["good_dice"].ToString(), out iTmp);
                    m_GoodDice = iTmp;
                    iTmp = 0;
                    int.TryParse(dt.Rows[0]["bad_dice"].ToString(), out iTmp);
                    m_BadDice = iTmp;
                    float fTmp = 0f;
                    float.TryParse(dt.Rows[0]["yield"].ToString(), out fTmp);
                    m_yield = fTmp;

                    DateTime dtBegin, dtEnd;
                    bool bBegin = false, bEnd = false;
                    bBegin = DateTime.TryParse(dt.Rows[0]["begintime"].ToString(), out dtBegin);
                    bEnd = DateTime.TryParse(dt.Rows[0]["endtime"].ToString(), out dtEnd);
                    // Times are formatted only when they parse; otherwise "----" is shown. The
                    // cost is end minus begin as hh:mm:ss, so a run of 1 h 30 min 15 s shows
                    // 01:30:15. The format has no days part, so a 25-hour run shows 01:00:00.
                    m_taskBeginTime = bBegin ? dtBegin.ToString("yyyy-MM-dd HH:mm:ss") : "----";
                    m_taskCostTime = (bBegin && bEnd) ? (dtEnd - dtBegin).ToString(@"hh\:mm\:ss") : "----";
                    // Both table names take the begin day as an eight-digit yyyyMMdd suffix, the
                    // same day that names the recipe folder below but written in a different
                    // format.
                    m_tblWaferMap = "tbl_inspection_wafermap_" + dtBegin.ToString("yyyyMMdd");
                    m_tblWaferDefect = "tbl_inspection_waferdefect_" + dtBegin.ToString("yyyyMMdd");

                    // The state column is unboxed directly to int, so it must come back as a
                    // 32-bit integer; any other stored type throws InvalidCastException, which the
                    // catch below logs. ToString on the enum gives the member name, or the bare
                    // number when no member matches.
                    DefectResultState state = (DefectResultState)(int)dt.Rows[0]["state"];
                    m_taskState = state.ToString();

                    // 查找配方文件
                    string day = dtBegin.ToString("yyyy-MM-dd");
                    // The recipe is expected at DataPath, then Inspect_image, then the yyyy-MM-dd
                    // begin day, then a folder named after the task, holding a file named after
                    // the task with the .rcp extension.
                    string destPath = System.IO.Path.Combine(Global.DataPath, "Inspect_image", day, m_strTaskName, m_strTaskName + ".rcp");
                    if (!File.Exists(destPath))
                    {
                        MessageService.ShowErrorFormatted("加载任务失败,文件{0}不存在", destPath);
                        return 0x2;
                    }
                    // 加载配方
                    m_recipe = (ProductSetupRecipe)ObjectSerializer.Deserialize(destPath);

                    string operId = dt.Rows[0]["operator_id"].ToString();
                    // The first account returned for the operator id supplies the display name;
                    // when that entry is null, m_operator keeps its previous value.
                    AT.Misc.Account account = GetAccount(operId)[0];
                    if (account != null)
                    {
                        m_operator = account.Name;
                    }
                }
                else
                {
                    MessageService.ShowError("加载任务失败,请确认任务是否存在");
                    return 1;
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, "Recipe_Readonly:LoadRecipeFromDB() failed.Msg={0}", ex.Message);
            }
            finally
            {
                dao.Close();
            }
            return rt;
        }

        #endregion

        /// <summary>
        /// Paints the four legend swatches at each picture box's display size. The NG, OK and
        /// to-be-inspected swatches use entries 3, 1 and 0 of ShareBrush.InspectDieColor. The
        /// not-inspected swatch uses the recipe layout's own brush and BackColor, so it matches the
        /// recipe's background rather than a fixed color.
        /// </summary>
        private void UpdateDieLegend()
        {
            if (m_recipe != null)
            {
                picNGDie.Image = ShareBrush.GetSolidImage(picNGDie.DisplayRectangle, ShareBrush.InspectDieColor[3]);
                picNoneInspect.Image = ((RecipeLayout)m_recipe).ShareBrush.GetImage(picNoneInspect.DisplayRectangle, ((RecipeLayout)m_recipe).BackColor);
                picOKDie.Image = ShareBrush.GetSolidImage(picOKDie.DisplayRectangle, ShareBrush.InspectDieColor[1]);
                picTobeInspect.Image = ShareBrush.GetSolidImage(picTobeInspect.DisplayRectangle, ShareBrush.InspectDieColor[0]);
            }
        }
    }
}
