/*
 * Runs die-to-die scanning inspection on two background threads. Inspect loads the workflow and
 * scanning settings, builds a fresh WaferDefectData, and starts Thread_Inspect and ResultHandling.
 * Defect image batches arrive through OnDefectResultReported from one of two result sources,
 * chosen by the recipe's inspect craft. They are queued in ListResultBuffer under syncRoot, and
 * ResultHandling takes them out in arrival order and writes defects, wafer maps and summaries
 * through the database helpers. The two threads coordinate through volatile flags
 * (m_InspThdExitFlag, m_bAWaferSCanFinished, m_bAWaferResultFinished, bResultThd_ExitFlag) and
 * m_EventResultCompleted. Halt, Pause, Resume and Skip steer the run from outside by setting these
 * flags and events.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Media.Media3D;

using ATX.Globalization;
using AT.Alignment;
using AT.Exposure.Recipes;
using AT.Exposure;
using AT.Camera;
using AT.Camera.Common;
using AT.ImageBinding;
using AT.Kernel;
using AT.Logging;
using AT.Misc;
using AT.MachineVision;
using AT.Products;
using AT.Products.Devices;
using AT.Products.Arithmetic;
using AT.Workflow.Forms;
using Storm.Net;

using Exception = System.Exception;
using System.Data;
using Storm.Defect;
using Storm.DAO;
using StormCore;
using AT.Settings;
using Storm.Command.Common.AutoWindow;

using AT.WaferStage.Common;
using Vinci.Auto;
using Picasso.General.Model;
using StormInspectInspectEx;


namespace AT.Workflow.Workers.Inspect
{
    internal partial class D2DScanningInspectWorker : Picasso.UI.WPF.Workflow.Workers.IInspectWorker
    {
        protected const int MAX_LOG_LENGTH = 104857600;

        #region Private Members
        /// <summary>
        /// Rebuilt from the "Workflow Setting" entry on every Inspect call, so a settings change
        /// takes effect from the next run.
        /// </summary>
        protected WorkflowSetting flowSetting;
        private String inspect_log_path = Global.DataPath;
        private string defect_image_path = "";
        private bool prealignmentBeforeExposuring = false;
        private Thread InspectThread = null;
        private Thread ResultThread = null;
        /// <summary>
        /// Volatile because one thread writes these flags and another polls them.
        /// bResultThd_ExitFlag makes ResultHandling finish the current wafer and leave, but only
        /// once the buffer is empty.
        /// </summary>
        private volatile bool bResultThd_ExitFlag = false;
        private volatile bool bInspectThread_ExitFlag = false;
        /// <summary>
        /// Per-wafer defect tally shared by both threads. Inspect replaces it at the start of a
        /// run, and ResultHandling rebuilds it from the recipe if it is null when an image arrives.
        /// </summary>
        public volatile WaferDefectData m_Cur_defectData = null;
        private Dictionary<string, WaferDefectData> m_dictWaferDefect = null;

        /// <summary>
        /// FIFO queue of reported defect images. Every access goes through syncRoot:
        /// OnDefectResultReported appends to the end, and ResultHandling removes from the front.
        /// </summary>
        private List<DefectImageInfo> ListResultBuffer = new List<DefectImageInfo>();
        private object syncRoot = new object();
        private object syncWaferDefectMap = new object();
        protected readonly ProductSetupRecipe recipe = null;

        /// <summary>
        /// Three separate connections built from the same ConnStrLibrary setting, so the inspect
        /// thread, the result thread and the shared task-state update each use their own
        /// connection.
        /// </summary>
        private volatile CommonInterface m_DBConInspThd = null;
        private volatile CommonInterface m_DBConResultThd = null;
        private volatile CommonInterface m_DBConCommon = null;


        private IluminationLamp m_lampReflex = null;
        private IluminationLamp m_lampTrans = null;
        private IluminationLamp m_lampRing = null;
        private IluminationLamp m_lampDark = null;
        private IActiveFocus m_hardwareFocus = null;
        private IAutoAlignment m_alignment = null;
        /// <summary>
        /// Signalled by Resume and by the finally block of Halt.
        /// </summary>
        private readonly AutoResetEvent pauseEvent = new AutoResetEvent(false);
        private IAlarm alarm;
        /// <summary>
        /// Builds a new SystemLightSetting from the current "Light Setting" entry on each read, and
        /// falls back to an empty CustomSetting when the query returns null, so values are never
        /// cached between reads.
        /// </summary>
        private AT.Settings.SystemLightSetting lightSetting
        {
            get
            {
                return new AT.Settings.SystemLightSetting(SystemSettingsProvider.Query("Light Setting") ?? new CustomSetting());
            }
        }
        private readonly CalibrateDevice device = CalibrateDevice.GetInstance();
        protected readonly ProgressActionEventArgs args = new ProgressActionEventArgs();

        protected Picasso.UI.WPF.Map.MapFTP _mapFTP = null;
        private IWaferStage m_stage = null;
        protected StreamWriter logWriter = null;
        protected string shortFileName;
        protected int logWriterIndex = 0;
        /// <summary>
        /// Raised by Pause and Halt; Inspect clears both at the start of each run.
        /// </summary>
        private volatile bool pausing;
        private volatile bool halted = false;
        protected ScanningSetting scanningSetting;

        private StormCore.StormInspectEx stormInspectEx = new StormCore.StormInspectEx();

        private int m_StageSleepTime = 200;
        private double m_last_v_X = 20;
        private double m_last_v_Y = 20;
        private double m_Velocity = 18;

        public List<WaferData> m_list4ManualLoad = null;
        private bool m_bIsManualLoad = false;

        protected Dictionary<string, string[]> ocrDic = new Dictionary<string, string[]>();
        private readonly Dictionary<int, int> layerDic = new Dictionary<int, int>();

        public D2DScanningInspectWorker.enScanMode InspectScanMode = D2DScanningInspectWorker.enScanMode.ColumnScan;
        private ISwitch m_switcher = null;
        private int m_Inspect_Row = 0;
        private int m_Inspect_Col = 0;
        private int m_StripCount4Die_Step = 0;
        private int m_Inspect_Die_Row = 0;
        private int m_Inspect_Die_Col = 0;

        private double m_VectorBeginX = 0;
        private double m_VectorBeginY = 0;
        private double m_CaptureBeginX = 0;
        private double m_CaptureBeginY = 0;
        private double m_CaptureEndX = 0;
        private double m_CaptureEndY = 0;
        private double m_VectorEndX = 0;
        private double m_VectorEndY = 0;
        private double m_PrepareDistanceX = 0;
        private double m_PrepareDistanceY = 0;
        private double m_StepCompX = 0;
        /// <summary>
        /// Static, so one array is shared by every instance of this worker.
        /// </summary>
        static NativeImage[] m_images;
        protected IRT_DTP.DataType scan_type;
        private volatile bool m_bAWaferSCanFinished = false;
        private volatile bool m_bAWaferResultFinished = false;
        /// <summary>
        /// Created signalled and recreated signalled by each Inspect, so a first wait does not
        /// block. ResultHandling sets it when a wafer's results are written or the thread exits,
        /// and Halt sets it to release waiters.
        /// </summary>
        private AutoResetEvent m_EventResultCompleted = new AutoResetEvent(true);
        private AutoResetEvent m_EventZScanCompleted = new AutoResetEvent(true);
        private int rescanCount = 6;
        private int curCount = 0;
        private int curstrip_no = -1;

        string m_strInsertSqls = "";
        /// <summary>
        /// ResultHandling calls UpdateDefect2DB whenever this count exceeds 500 after processing an
        /// image.
        /// </summary>
        int m_iInsValStatementCnt = 0;

        public string m_TaskName = "";
        public string m_CurWaferMapTblName = "";
        public string m_CurWaferDefectTblName = "";

        private int m_defectSeq = 1;
        /// <summary>
        /// When true, ResultCompleted reports the current wafer's results as ready to write.
        /// </summary>
        private bool m_bReceivedLastImage = false;

        int m_minRow = 0;
        int m_minCol = 0;
        int layerCount;
        protected int exposureLayer = 0;

        Point3D[] _listScanFieldCircle;
        List<System.Drawing.Point[]> _listScanField = new List<System.Drawing.Point[]>();
        private string lastLotId;
        private string lotGuid, lastLotGUID;

        private volatile Picasso.General.Model.WaferData m_current_wafer = null;

        /// <summary>
        /// Set by Skip, and by ResultHandling when the yield or defect-count limit trips; cleared
        /// by Inspect. m_SkipCuase records which of these set it.
        /// </summary>
        private volatile bool m_InspThdExitFlag = false;
        private enSkipCause m_SkipCuase = enSkipCause.none;

        #endregion

        # region Camera, Line Camera, 3D Camera.
        private AT.Products.Devices.ICamera camera = null;
        private AT.Products.Devices.ILineCamera camera_line = null;
        private AT.Products.Devices.ILineCamera camera_line_3d = null;
        #endregion

        /// <summary>
        /// Start point of the timeout in ResultCompleted. It is moved to long.MaxValue after a
        /// timeout, so the same wait cannot time out a second time.
        /// </summary>
        long m_ScanFinshedTime = 0; // 等待最后一张图像超时
        private bool m_initCoreResult = false;
        private AutoResetEvent m_initCoreEvent = new AutoResetEvent(false);

        #region Constructor and IInspectWorker Implement

        /// <summary>
        /// The recipe must be a ProductSetupRecipe, because the cast throws for any other type.
        /// OnDefectResultReported is attached to BusinessDataManger for AAInspect and to
        /// StripInspectManagement for every other craft, so only one source feeds this worker.
        /// </summary>
        public D2DScanningInspectWorker( AT.Products.Recipes.IAlignmentRecipe _recipe, Picasso.UI.WPF.Map.MapFTP map,
            Dictionary<string, string[]> _lotOCR)
        {
            recipe = (ProductSetupRecipe)_recipe;
            _mapFTP = map;
            ocrDic = _lotOCR;
           m_DBConInspThd = Storm.DAO.CommonFactory.CreateInstance(Storm.DAO.CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
           m_DBConResultThd = Storm.DAO.CommonFactory.CreateInstance(Storm.DAO.CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
           m_DBConCommon = Storm.DAO.CommonFactory.CreateInstance(Storm.DAO.CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
           if (recipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.AAInspect)
           {
               BusinessDataManger.GetInstance().OnResultDataReceived -= new ResultDataReceivedEventHandler(OnDefectResultReported);
               BusinessDataManger.GetInstance().OnResultDataReceived += new ResultDataReceivedEventHandler(OnDefectResultReported);
           }
           else
           {
               Storm.Die.StripInspectManagement.GetInstance().OnResultDataReceived -= new ResultDataReceivedEventHandler(OnDefectResultReported);
               Storm.Die.StripInspectManagement.GetInstance().OnResultDataReceived +=new ResultDataReceivedEventHandler(OnDefectResultReported);
           }

           IsManualLoad = false;
           m_dictWaferDefect = new Dictionary<string, WaferDefectData>(50);
           m_list4ManualLoad = new List<WaferData>();
        }

        ~D2DScanningInspectWorker()
        {
        }
        #region 检测参数 
        /// <summary>
        /// Current time with milliseconds, used as the prefix of the logWriter lines below.
        /// </summary>
        private static string Now
        {
            get
            {
                return DTime.Now.ToString("HH:mm:ss.fff");
            }
        }
        public AT.Products.Recipes.IAlignmentRecipe InspectRecipe
        {
            get
            {
                return recipe;
            }
        }
        public bool Inspecting
        {
            get
            {
                return Global.IsInspecting; 
            } 
        }
        public bool IsManualLoad
        {
            set
            {
                m_bIsManualLoad = value;
            }
            get
            {
                return m_bIsManualLoad;
            }
        }
        /// <summary>
        /// The setter creates the directory unless the path names an existing file.
        /// Directory.CreateDirectory does nothing when the directory already exists.
        /// </summary>
        public string InspectLogPath
        {
            get
            {
                return this.inspect_log_path;
            }
            set
            {
                this.inspect_log_path = value;
                if (File.Exists(inspect_log_path) == false)
                {
                    Directory.CreateDirectory(inspect_log_path);
                }
            }
        }
        /// <summary>
        /// Same directory rule as InspectLogPath.
        /// </summary>
        public string DefectImagePath
        {
            get { return defect_image_path; }
            set
            {
                defect_image_path = value;
                if (File.Exists(defect_image_path) == false)
                {
                    Directory.CreateDirectory(defect_image_path);
                }
            }
        }
        public WorkflowSetting FlowSetting
        {
            get
            {
                return flowSetting;
            }
        }
        #endregion

        #region 曝光前执行对准
        /// <summary>
        /// Pre-aligns round wafers only; other shapes return at once. PREALIGNMENT_OK ends the
        /// loop, and PREALIGNMENT_CANCEL counts as Abort. Any other status asks the operator: Retry
        /// repeats pre-alignment, Ignore continues without it, and Abort stops the job through
        /// Halt.
        /// </summary>
        protected void ExecAlignment()
        {
            if (recipe.SetupParamSetting.WaferSetting.WaferShape == AT.Products.Recipes.WaferShape.Round)
            {
                AT.Workflow.PreAlignment.IPreAlignment preAlign =
                    AT.Workflow.PreAlignment.PreAlignmentFactory.CreateInstance();
                preAlign.MaskSize = recipe.WaferSize;
                DialogResult ret_preAlign = DialogResult.None;
                do
                {
                    switch (preAlign.DoPreAlignment(false))
                    {
                        case AT.Workflow.PreAlignment.PreAlignmentStatusCode.PREALIGNMENT_OK:
                            ret_preAlign = DialogResult.OK;
                            break;
                        case AT.Workflow.PreAlignment.PreAlignmentStatusCode.PREALIGNMENT_CANCEL:
                            ret_preAlign = DialogResult.Abort;
                            break;
                        default:
                            ret_preAlign = MessageBox.Show(RX.GetString("对准失败，请调整样片后再试一次?"),
                                RX.GetString("PreAlignmentWarning"), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
                            break;
                    }
                } while (ret_preAlign == DialogResult.Retry);
                if (ret_preAlign == DialogResult.Abort) Halt();
            }
        }
        #endregion

        public int TotalNeedToInspectDie
        {
            get
            {
                // Reading this property counts from a fresh instance; m_Cur_defectData is left as
                // it is.
                return new WaferDefectData("test_task", recipe).TotalNeedToInspectDie;
            }
        }
        #region 检测入口函数

        /// <summary>
        /// Resets the halt, pause and exit flags, reloads settings and plugins, then starts a fresh
        /// inspect thread and result thread. If the recipe gives fewer than one die to inspect, it
        /// shows a message and returns without starting threads, with plugins already initialised.
        /// Any exception thrown before the threads start is passed to OnException and then
        /// OnFailed(false).
        /// </summary>
        public void Inspect()
        {
            try
            {
                EmptyProgressBarValue();
                halted = false;
                pausing = false;
                m_InspThdExitFlag = false;

                flowSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));

                CustomSetting setting = SystemSettingsProvider.Query("Scanning Setting");
                scanningSetting = new ScanningSetting(setting);

                InitializePlugins();

                m_Cur_defectData = new WaferDefectData("test_task", recipe);
                if (m_Cur_defectData.TotalNeedToInspectDie < 1)
                {
                    MessageBox.Show("未设置检测区域");
                    return;
                }
                // Only a manual load raises the global inspecting flag here. The stage then
                // receives whatever Global.IsInspecting currently holds.
                if (this.IsManualLoad)
                {
                    Global.IsInspecting = true;
                }
                var stage = PluginProvider.QueryPlugin<IWaferStage>();
                stage.SetInspectFlag(Global.IsInspecting);
                ISwitch devSwitch = null;
                devSwitch = PluginProvider.QueryPlugin<ISwitch>();
                CustomSetting lightSettingCs = SystemSettingsProvider.Query("Light Setting");
                SystemLightSetting lightSetting = new AT.Settings.SystemLightSetting(lightSettingCs);
                // The runtime light and the Inspection status are set only when a switch plugin is
                // present.
                if (null != devSwitch)
                {
                    AlarmCommandHelper.OpenDevice(lightSetting.RuntimeLight);
                    devSwitch.SetSystemStatus(SystemStatusEnum.Inspection);  // 进入检测
                }
                SystemLensSetting.Locked = true;
                // A new signalled event for each run, so the first wait in this run does not block
                // on state left from the previous run.
                m_EventResultCompleted = new AutoResetEvent(true);
                try
                {
                    // Threads still alive from an earlier run are aborted before new ones start,
                    // so an old and a new thread do not both work on the shared buffer and flags.
                    // Each abort has its own try, so a failure on the first still lets the second
                    // be tried.
                    if (null != InspectThread && InspectThread.IsAlive)
                    {
                        InspectThread.Abort();
                        Log.Error(this, "Inspect", "InspectThread IsAlive, Abort it.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(this, "Inspect", "Catch a Exception while Abort InspectThread. Msg = {0}", ex.Message);
                }
                try
                {
                    if (null != ResultThread && ResultThread.IsAlive)
                    {
                        ResultThread.Abort();
                        Log.Error(this, "Inspect", "ResultThread IsAlive, Abort it.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(this, "Inspect", "Catch a Exception while Abort ResultThread. Msg = {0}", ex.Message);
                }
                // Both are background threads, so they do not keep the process alive at exit.
                InspectThread = new Thread(Thread_Inspect) { Name = "InspectWorker Thread", IsBackground = true };
                InspectThread.Start();
                ResultThread = new Thread(ResultHandling) { Name = "ResultHandle Thread", IsBackground = true };
                ResultThread.Start();
            }
            catch (Exception ex)
            {
                OnException(this, ex);
                OnFailed(false);
            }
        }

        /// <summary>
        /// Restarts the progress clock at the current tick and reports it, giving the progress
        /// display a new begin time for the run.
        /// </summary>
        private void EmptyProgressBarValue()
        {
            args.BeginTime = DTime.Ticks;
            OnProgressChanged();
        }
        #endregion

        #region 暂停、恢复与停止
        /// <summary>
        /// Resumes the inspect thread only if it is suspended, logs the event, clears pausing and
        /// signals pauseEvent, then raises Resumed.
        /// </summary>
        public void Resume()
        {
            if (InspectThread != null && InspectThread.ThreadState == ThreadState.Suspended)
            {
                InspectThread.Resume();
            }
            if (logWriter != null)
            {
                logWriter.WriteLine("{0} Resumed.", Now);
            }
            pausing = false;
            pauseEvent.Set();
            OnResumed();
        }

        /// <summary>
        /// Sets the flag and raises Paused after flushing the log; no thread is suspended here.
        /// </summary>
        public void Pause()
        {
            pausing = true;
            OnPaused();
        }

        private void OnResumed()
        {
            if (Resumed != null)
            {
                Resumed(this, new EventArgs());
            }
        }
        private void OnPaused()
        {
            if (logWriter != null) logWriter.Flush();
            if (Paused != null)
            {
                Paused(this, new EventArgs());
            }
        }

        public event ExceptionRaisedEventHandler RaisedException;
        public event EventHandler LockerStateChanged;
        public event EventHandler FinishedOne;
        public event EventHandler FinishedAll;
        public event EventHandler Failed;
        public event EventHandler Halted;
        public event EventHandler Resumed;
        public event EventHandler Paused;
        public event ProgressChangedDelegate ProgressChanged;
        public event EventHandler StartingOne;
        public event LocalAlignmentEventHandler LocalMatched;

        /// <summary>
        /// Resumes first when paused, marks the job halted, and sets m_EventResultCompleted to
        /// release anything waiting for results. The finally block still sets pauseEvent, logs and
        /// raises Halted if the try part is cut short by a thread abort.
        /// </summary>
        public void Halt()
        {
            try
            {
                if (pausing)
                {
                    Resume();
                }
                halted = true;
                // Set Result Completed Event;
                m_EventResultCompleted.Set();
            }
            catch (ThreadAbortException)
            {
                // Nothing to do;
            }
            finally
            {
                pauseEvent.Set();
                if (logWriter != null)
                {
                    logWriter.WriteLine("{0} User halted the current exposure job.", Now);
                }
                OnHalted();
            }
        }
        /// <summary>
        /// 用户手动跳过片，区别于碗阻互锁跳片、卡片跳过的溯源文件输出。
        /// </summary>
        public void Skip()
        {
            try
            {
                // Setting the exit flag also makes ResultCompleted report the wafer as done, so
                // ResultHandling writes its results once the scan is marked finished.
                m_InspThdExitFlag = true;
                m_SkipCuase = enSkipCause.UserSkip;
            }
            catch (ThreadAbortException)
            {
                // Nothing to do;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Drops every subscriber to this worker's events and detaches OnDefectResultReported from
        /// both result sources, whichever one the constructor chose; removing a handler that is not
        /// attached has no effect. The three connections are closed after the handlers are
        /// detached.
        /// </summary>
        public void Clear()
        {
            FinishedOne = null;
            FinishedAll = null;
            RaisedException = null;
            Failed = null;
            Halted = null;
            Paused = null;
            ProgressChanged = null;
            Resumed = null;
            StartingOne = null;
            LocalMatched = null;
            UpdateUI = null;
            BusinessDataManger.GetInstance().OnResultDataReceived -= new ResultDataReceivedEventHandler(OnDefectResultReported);
            Storm.Die.StripInspectManagement.GetInstance().OnResultDataReceived -= new ResultDataReceivedEventHandler(OnDefectResultReported);

            m_DBConInspThd?.Close();
            m_DBConResultThd?.Close();
            m_DBConCommon?.Close();
        }
        #endregion Pause/Resume/Halt
        #endregion Constructor and IInspectWorker Implement

        #region 结果缺陷接收类
        /// <summary>
        /// A null image counts as not the last one.
        /// </summary>
        private bool IsLastImage(DefectImageInfo _image)
        {
            if (_image != null) return _image.IsLastImage;
            return false;
        }
        /// <summary>
        /// Returns 0 when results can be written: the last image was received, an exit was
        /// requested, or the core's TaskFinished gives 1. Returns 1 when more than dTimeout seconds
        /// have passed since m_ScanFinshedTime, and 255 while still waiting or when there is no
        /// current wafer. The timeout is checked before the core status. Example: with dTimeout 60
        /// and 61 seconds elapsed, it returns 1.
        /// </summary>
        private int ResultCompleted(double dTimeout)
        {
            if (null != m_current_wafer)
            {
                if (m_bReceivedLastImage || m_InspThdExitFlag)
                {
                    Log.Status(this, "ResultCompleted", "Wafer {0} recevied Last Image or m_InspThdExitFlag = true.", m_current_wafer.WaferID);
                    return 0;
                }
                long lNow = DTime.Ticks;
                // The tick difference is read as TimeSpan ticks. After a timeout, the MaxValue
                // start gives a negative interval, which never exceeds the timeout again.
                TimeSpan ts_Interval = new TimeSpan(lNow - m_ScanFinshedTime);
                if (ts_Interval.TotalSeconds > dTimeout)
                {
                    m_ScanFinshedTime = long.MaxValue;
                    Log.Status(this, "ResultCompleted", "Wafer {0} wait for end image timeout.", m_current_wafer.WaferID);
                    return 1;
                }
                if (1 == Storm.Die.StripInspectManagement.GetInstance().TaskFinished())
                {
                    Log.Status(this, "ResultCompleted", "Wafer {0} core is finished.", m_current_wafer.WaferID);
                    return 0;
                }
            }
            return 255;
        }
        /// <summary>
        /// 执行Storm结果缺陷的处理线程
        /// </summary>
        private void ResultHandling()
        {
            // The loop runs until bResultThd_ExitFlag is seen while the buffer is empty. Each pass
            // takes at most one image from the front of ListResultBuffer under syncRoot and
            // processes it outside the lock, so reporters are not held up by processing.
            try
            {
                bool bIsEmpty = false;
                int iRemainCount = 0;

                while (true)
                {
                    DTime.SetTimer("proc_one_stripe");
                    DefectImageInfo newDefectImageInfo = null;
                    try
                    {
                        lock (syncRoot)
                        {
                            if (ListResultBuffer.Count == 0)
                            {
                                bIsEmpty = true;
                            }
                            else
                            {
                                bIsEmpty = false;
                                newDefectImageInfo =  ListResultBuffer[0];
                                ListResultBuffer.RemoveAt(0);
                            }
                            // Read inside the lock so the count in the flush log line matches the
                            // queue at dequeue time.
                            iRemainCount = ListResultBuffer.Count;
                        }

                        if (true == bIsEmpty)
                        {
                            // The thread exits only with an empty buffer, so images queued before
                            // the flag was set are still processed. An unfinished wafer is written
                            // out first; this path does not call UpdateTaskState.
                            if (bResultThd_ExitFlag)
                            {
                                if (m_bAWaferResultFinished == false)
                                {
                                    UpdateDefect2DB();
                                    UpdateWaferMapTable(m_Cur_defectData);
                                    UpdateWafersSummary(m_TaskName);
                                    OnUpdateUI();
                                    OnAWaferResultCompleted();
                                }
                                m_EventResultCompleted.Set();
                                Log.Status(this, "ResultHandling Thread is shuted down.");
                                break;
                            }
                            if (m_bAWaferResultFinished == false)
                            {
                                // Without a wafer id nothing can be finalised, so the loop waits
                                // two seconds and tries again.
                                if ( (null == m_current_wafer) || string.IsNullOrEmpty(m_current_wafer.WaferID))
                                {
                                    Thread.Sleep(2000);
                                    Log.Error(this, "ResultHandling m_current_wafer is null or  m_current_wafer.WaferID is null.");
                                    continue; 
                                }

                                double dtimeout = 60;
                                int iResultCompleted = ResultCompleted(dtimeout);
                                // A wafer is finalised only when the inspect side has marked its
                                // scan finished and ResultCompleted gave 0 or 1. On timeout (1) a
                                // progress message is shown first and the partial results are
                                // written anyway. m_bAWaferResultFinished is set before the event,
                                // so later images for this wafer are dropped.
                                if ((iResultCompleted != 255) && (true == m_bAWaferSCanFinished))
                                {
                                    if (1 == iResultCompleted)
                                    {
                                        args.BeginTime = DTime.Ticks;
                                        args.Message = "等待结果线程超时,直接输出当前结果，继续下一片检测。当前超时时间：" + dtimeout.ToString() + "秒";
                                        OnProgressChanged();
                                    }
                                    
                                    UpdateDefect2DB();
                                    UpdateWaferMapTable(m_Cur_defectData);
                                    UpdateTaskState(m_TaskName, 1, m_DBConCommon);
                                    UpdateWafersSummary(m_TaskName);
                                    OnUpdateUI();
                                    OnAWaferResultCompleted();
                                    Log.Status(this, "ResultHandling", "Wafer {0} result processing completed.", m_current_wafer.WaferID);
                                    m_bAWaferResultFinished = true;
                                    m_EventResultCompleted.Set();
                                }
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                Thread.Sleep(2000);
                            }
                            continue;
                        }
                    }
                    catch (ThreadAbortException)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Other errors in the dequeue or finalise step are logged, and the loop
                        // goes on after one second. A ThreadAbortException caught just above is
                        // re-raised by the runtime at the end of that catch block and reaches the
                        // outer handler.
                        Log.Error(this, "ResultHandling catch a Exception, Msg = " + ex.Message);
                        Thread.Sleep(1000);
                        continue;
                    }
                    // A CurrentProcFieldRowMax of -1 marks a tally that has not seen an image yet;
                    // the first image seeds both maxima with its grid position.
                    if (m_Cur_defectData != null)
                    {
                        if (m_Cur_defectData.CurrentProcFieldRowMax == -1)
                        {
                            m_Cur_defectData.CurrentProcFieldRowMax = newDefectImageInfo.GridInGlobal.Rows;
                            m_Cur_defectData.CurrentProcFieldColMax = newDefectImageInfo.GridInGlobal.Cols;
                        }
                    }
                    else
                    {
                        // A missing tally is rebuilt from the recipe, with the required stripe
                        // count taken from m_Inspect_Row.
                        Log.Error(this, "D2DScaningworker", "ResultHandling: m_defectData is null, renew it.");
                        m_Cur_defectData = new WaferDefectData("test_task", recipe);
                        m_Cur_defectData.RequiredScanStripeCnt = m_Inspect_Row;
                        m_Cur_defectData.timeBeginInspect = DateTime.Now;
                    }
                    // Images arriving after the current wafer's results were written are
                    // discarded.
                    if (m_bAWaferResultFinished)
                    {
                        Log.Error(this, "ResultHandling received a invalidate defectimage,  because current wafer's result is finished.");

                        Thread.Sleep(2000);
                        continue;
                    }
                    DTime.SetTimer("proc_one_stripe");
                    ProcessOneImage(newDefectImageInfo);
                    // Pending inserts are flushed once more than 500 statements build up, so no
                    // single batch grows without bound.
                    if (m_iInsValStatementCnt > 500)
                    {
                        UpdateDefect2DB();
                        Log.Info(this, "ResultHandling", "Wafer = {0}, Updated defet to DB. Result List.Count = {1} ", m_current_wafer.WaferID, iRemainCount);
                    }
                    // A column beyond the largest seen so far means the scan reached a new column
                    // of fields, so results so far are written and the UI refreshed. Example: with
                    // CurrentProcFieldColMax at 3, an image at column 4 triggers the flush, and
                    // the maximum then becomes 4.
                    if (newDefectImageInfo.GridInGlobal.Cols > m_Cur_defectData.CurrentProcFieldColMax)
                    {
                        UpdateDefect2DB();
                        OnUpdateUI();
                        Log.Info(this, "ResultHandling", "Wafer = {0}, Updated result, CurrentProc Col = {1} ", m_current_wafer.WaferID, m_Cur_defectData.CurrentProcFieldColMax);
                    }
                    m_Cur_defectData.CurrentProcFieldRowMax = Math.Max(newDefectImageInfo.GridInGlobal.Rows, m_Cur_defectData.CurrentProcFieldRowMax);
                    m_Cur_defectData.CurrentProcFieldColMax = Math.Max(newDefectImageInfo.GridInGlobal.Cols, m_Cur_defectData.CurrentProcFieldColMax);

                    // When a break limit trips, the inspect side is asked to stop once, with
                    // YieldTooLess as the cause. Later trips find the flag already set and change
                    // nothing.
                    if (CheckDefectNumAndYield() == 1)
                    {
                        if (m_InspThdExitFlag == false)
                        {
                            m_SkipCuase = enSkipCause.YieldTooLess;
                            m_InspThdExitFlag = true;
                            Thread.Sleep(100);
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Nothing to do;
            }
            catch (Exception ex)
            {
                // An error outside the per-item try stops the threads through ExitAllIThread, then
                // reports the failure through OnException and OnFailed(false).
                Log.Error(this, ex);
                ExitAllIThread();
                OnException(this, ex);
                OnFailed(false);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns 1 when a break rule enabled in the recipe is met, else 0; a missing tally or
        /// recipe section gives 0. Yield is (dies to inspect − defective dies) / dies to inspect,
        /// rounded to four places: 1000 dies with 37 defective gives 0.963, which breaks against a
        /// threshold of 0.97. The defect-count rule breaks only when the total is strictly above
        /// BreakScanDefectNumber.
        /// </summary>
        private int CheckDefectNumAndYield()
        {
            if (m_Cur_defectData == null)
            {
                return 0;
            }
            if (recipe == null || recipe.InspectSetupPara == null)
            {
                return 0;
            }
            if (recipe.InspectSetupPara.BreakScanYieldTooLow)
            {
                double yieldThreshold = recipe.InspectSetupPara.YieldThreshold;
                double curYield = 0;
                curYield = Math.Round((double)((m_Cur_defectData.TotalNeedToInspectDie - m_Cur_defectData.TotalDefectDie) * 1f / m_Cur_defectData.TotalNeedToInspectDie), 4);
                if (curYield < yieldThreshold)
                {
                    return 1;
                }
            }
            if (recipe.InspectSetupPara.BreakScanDefectMore)
            {
                int maxDefectNumber = recipe.InspectSetupPara.BreakScanDefectNumber;
                if (m_Cur_defectData.TotalDefectCount > maxDefectNumber)
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Receives a batch of DefectImageInfo from the result source. An empty batch is ignored;
        /// otherwise all items are appended in order to the end of the queue, so ResultHandling
        /// sees them in arrival order.
        /// </summary>
        public void OnDefectResultReported(object curDefectList)
        {
            List<DefectImageInfo> defectList = curDefectList as List<DefectImageInfo>;
            lock (syncRoot)
            {
                if (defectList.Count < 1) return;
                ListResultBuffer.AddRange(defectList);
            }
        }
        #endregion
    }
}
