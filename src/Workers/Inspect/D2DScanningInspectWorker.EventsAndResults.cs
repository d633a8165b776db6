/*
 * Sets up the inspect worker's device plugins and handles how a wafer scan or a whole job ends, by
 * halt, exception, single-wafer failure, job failure or success. The halt, exception and failure
 * paths close lamps, write a scan state through UpdateTaskState and stamp the current wafer's end
 * time and state. Several of them set m_EventResultCompleted so that whatever waits on it can go
 * on. OnAWaferResultCompleted waits up to eight seconds on m_EventZScanCompleted and stores the
 * wafer's defect data in m_dictWaferDefect under syncWaferDefectMap. It then exports or updates
 * the map file on local disk or FTP and backs it up. Progress text flows through the shared args
 * object and OnProgressChanged, and ExitAllIThread and ForceExitThread stop the inspect and result
 * threads.
 */
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Logging;
using AT.Misc;
using AT.Products;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Settings;
using AT.Workflow.Data;
using AT.Workflow.Forms;
using AT.Workflow.Properties;
using ATX.Globalization;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Win32.SafeHandles;
using Picasso.General.Model;
using Picasso.UI.WPF.Map;
using Storm.Command.Common.AutoWindow;
using Storm.Defect;
using Storm.Die;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Vinci.FileSaver;
using Vinci.FileSaver.Interface;
using Vinci.FileSaver.Storage;
using System.Text.RegularExpressions;
using WP.inssl.Source;

namespace AT.Workflow.Workers.Inspect
{
    partial class D2DScanningInspectWorker : IInspectWorker
    {
        #region methods*************************************************************************


        #region init
        /// <summary>
        /// Initialize plugin instances.
        /// </summary>
        void InitializePlugins()
        {
            // Each lamp is looked up by its illumination type. A lamp plugin that exists but
            // reports itself not initialized is set back to null, so later code such as
            // CloseAllLamps only needs a null test.
            m_lampReflex = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", (int)IluminationType.CoaxialRefl) as IluminationLamp;
            if (m_lampReflex != null && !m_lampReflex.Initialized)
            {
                m_lampReflex = null;
            }

            // The transmitted lamp follows the same rule: keep it only if it is initialized.
            m_lampTrans = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", (int)IluminationType.CoaxialTrans) as IluminationLamp;
            if (m_lampTrans != null && !m_lampTrans.Initialized)
            {
                m_lampTrans = null;
            }

            // The ring lamp follows the same rule.
            m_lampRing = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", (int)IluminationType.RingSpotRefl) as IluminationLamp;
            if (m_lampRing != null && !m_lampRing.Initialized)
            {
                m_lampRing = null;
            }

            // The dark-field lamp follows the same rule, but CloseAllLamps does not switch this
            // one off.
            m_lampDark = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", (int)IluminationType.DarkFiledRefl) as IluminationLamp;
            if (m_lampDark != null && !m_lampDark.Initialized)
            {
                m_lampDark = null;
            }

            alarm = (IAlarm)PluginProvider.QueryPlugin(typeof(IAlarm));
            m_stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage), false);

            //Auto Align
            m_alignment = (IAutoAlignment)PluginProvider.QueryPlugin(typeof(IAutoAlignment));
            // m_alignment is used with no null check, so the alignment plugin must be present. The
            // current lens from the system lens setting is applied to it right away.
            m_alignment.SwitchLens(SystemLensSetting.CurrentLens);
            m_hardwareFocus = PluginProvider.QueryPlugin<IActiveFocus>();
            camera = PluginProvider.QueryPlugin<ICamera>();

            //get line camera:
            camera_line = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.LineCamera) as ILineCamera;
            // A missing or uninitialized line camera is only logged. Unlike the lamps, the field
            // keeps whatever the query returned, so users of camera_line must check it themselves.
            if (camera_line == null || !camera_line.Initialized)
            {
                Log.Error(this, "InitializePlugins:no linear camera device or camera is error. ");
            }
            // The 3D line camera is handled the same way: the error is logged and the returned
            // value is kept as it is.
            camera_line_3d = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.LineCamera3D) as ILineCamera;
            if (camera_line_3d == null || !camera_line_3d.Initialized)
            {
                Log.Error(this, "InitializePlugins:no 3d camera device or camera is error. ");
            }
        }

        /// <summary>
        /// In manual load mode this shows a localized OK/Cancel dialog and returns the operator's
        /// choice. In every other mode it returns OK without asking.
        /// </summary>
        DialogResult ManualLoadWafer()
        {
            if (FlowSetting.LoadWaferMode == LoadWaferMode.Manual)
            {
                return System.Windows.Forms.MessageBox.Show(RX.GetString("AT.Workflow.SingleExposureWorker.ConfirmManualWafer"), RX.GetString("AT.Global.Dialog.Caption.Tips"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            }
            else
                return DialogResult.OK;
        }


        /// <summary>
        /// Switches off only the transmitted, ring and reflected lamps and skips any that
        /// InitializePlugins left null. The same log text is written whichever path calls it.
        /// </summary>
        void CloseAllLamps()
        {
            Log.Info(this, "PerformAlignment method has aborted.Close All Lamps.");
            if (null != m_lampTrans) m_lampTrans.CloseLamp();


            if (null != m_lampRing) m_lampRing.CloseLamp();

            if (null != m_lampReflex) m_lampReflex.CloseLamp();
        }
        #endregion

        #region Event Driven
        /// <summary>
        /// Called when userer halts job.
        /// </summary>
        private void OnHalted()
        {
            // Lamps are closed and the per-wafer log is closed and cleared before anything waits,
            // so later writes by other paths see a null logWriter and skip logging.
            CloseAllLamps();
            if (logWriter != null)
            {
                logWriter.Close();
                logWriter = null;
            }

            // Join has no timeout here, so OnHalted must run on some thread other than
            // InspectThread, or it would wait on itself forever.
            if (InspectThread != null && InspectThread.IsAlive)
            {
                InspectThread.Join();
            }

            //扫描停止中止后,设置结果管理标识
            if (!m_bAWaferResultFinished)
            {
                // Only a wafer whose result handling has not finished is marked as an exception
                // and Failed. A halt after the result is done leaves that wafer's state as it was.
                UpdateTaskState(m_TaskName, (int)EN_SCAN_STATE.SCAN_EXCEP, m_DBConCommon);
                if (m_current_wafer != null)
                {
                    m_current_wafer.ScanEnd = DateTime.Now;
                    m_current_wafer.ScanState = enWaferScanState.Failed;
                }
            }
            InnerFinishTask(false);
            ModelingHelper.Instance.Stop(60000, false);
            // The halt progress message is built and sent only when Halted has a subscriber.
            if (Halted != null)
            {
                Halted(this, new EventArgs());
                args.BeginTime = DTime.Ticks;
                args.Message = RX.GetString("AT.Workflow.FormExpsureWindow.ExposureWindow.User.Halted");
                OnProgressChanged();
            }
            // Clearing the inspecting flag and pushing it to a freshly queried stage tells the
            // stage that inspection has stopped. The stage is used without a null check.
            Global.IsInspecting = false;
            IWaferStage waferStage = PluginProvider.QueryPlugin<IWaferStage>();
            waferStage.SetInspectFlag(Global.IsInspecting);
            CustomSetting stting1 = AT.Misc.SystemSettingsProvider.Query("Light Setting");
            SystemLightSetting lightSetting = new SystemLightSetting(stting1);
            // The switch plugin is optional. When it is present, the system status goes back to
            // Idle.
            ISwitch ss = PluginProvider.QueryPlugin<ISwitch>();
            if (ss != null)
            {
                ss.SetSystemStatus(SystemStatusEnum.Idle);
            }
        }


        /// <summary>
        /// Called when InspectWorker has an unhandled Exception occured.
        /// </summary>
        public void OnException(object sender, Exception ex)
        {
            // All of the reporting sits in one try, so an error while handling the exception is
            // only logged and never escapes to the caller.
            try
            {
                CloseAllLamps();
                if (logWriter != null)
                {
                    // The time, message and stack trace go to the per-wafer log and are flushed at
                    // once, so they survive even if the writer is never closed.
                    logWriter.WriteLine("{0} ERROR {1} \r\n {2}", Now, ex.Message, ex.StackTrace);
                    logWriter.Flush();
                }

                Log.Error(this, ex);
                UpdateTaskState(m_TaskName, (int)EN_SCAN_STATE.SCAN_EXCEP, m_DBConCommon);
                // Setting m_EventResultCompleted releases whatever waits on it, so that wait does
                // not hang after an error.
                m_EventResultCompleted.Set();
                if (RaisedException != null)
                {
                    RaisedException(this, new ExceptionRaisedEventArgs(ex));
                }
            }
            catch (Exception e)
            {
                Log.Error(this, "OnException Error", e);
            }
        }



        /// <summary>
        /// Ends only the current wafer. It closes lamps, writes the literal state 5, stamps the
        /// wafer with scanStae, counts it as scanned, estimates the lot's remaining time and ejects
        /// the stage. It neither finishes the task nor raises Failed.
        /// </summary>
        protected void OnOneWaferFailed(enWaferScanState scanStae = enWaferScanState.Failed)
        {
            try
            {
                CloseAllLamps();
                UpdateTaskState(m_TaskName, 5, m_DBConCommon);
                if (m_current_wafer != null)
                {
                    m_current_wafer.ScanEnd = DateTime.Now;
                    m_current_wafer.ScanState = scanStae;
                }
                m_EventResultCompleted.Set();
                m_current_wafer.ParentLot.ScanedWafers++;
                //计算剩余时间
                TimeSpan elapsedTime = System.DateTime.Now - m_current_wafer.ParentLot.ScanBegin;
                Int32 remainedWaferCnt = m_current_wafer.ParentLot.TotalWafers - m_current_wafer.ParentLot.ScanedWafers;
                // Remaining time is the elapsed time per scanned wafer times the wafers left. For
                // example, 600 s elapsed with 3 of 10 scanned gives 600 × 7 / 3 = 1400 s. The
                // increment above keeps the divisor at least 1.
                double remainedSeconds = elapsedTime.TotalSeconds * remainedWaferCnt * 1.0 / m_current_wafer.ParentLot.ScanedWafers;
                m_current_wafer.ParentLot.TimeRemaining = TimeSpan.FromSeconds(remainedSeconds);
                // Ejection comes after the bookkeeping, so if it throws, the wafer is still
                // counted and the error is only logged.
                device.EjectStage();
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
            }
        }
        /// <summary>
        /// Called when user aborted schedule because of failure.
        /// </summary>
        protected void OnFailed(bool bCurWaferFailed = false)
        {
            try
            {
                CloseAllLamps();
                if (logWriter != null)
                {
                    logWriter.WriteLine("{0} Failed.", Now);
                }

                // On a whole-job failure, the task is marked as an exception and finished with
                // false before the wafer is stamped as Failed.
                UpdateTaskState(m_TaskName, (int)EN_SCAN_STATE.SCAN_EXCEP, m_DBConCommon);
                InnerFinishTask(false);
                if (m_current_wafer != null)
                {
                    m_current_wafer.ScanEnd = DateTime.Now;
                    m_current_wafer.ScanState = enWaferScanState.Failed;
                }
                // Both events are set. OnAWaferResultCompleted waits on the Z-scan event, so it is
                // released at once instead of running out its 8 s timeout.
                m_EventResultCompleted.Set();
                m_EventZScanCompleted.Set();
                // IsInspecting stays true when only the current wafer failed, so the stage keeps
                // its inspect flag. On a full failure it becomes false.
                Global.IsInspecting = bCurWaferFailed;
                IWaferStage waferStage = PluginProvider.QueryPlugin<IWaferStage>();
                waferStage.SetInspectFlag(Global.IsInspecting);
                CustomSetting stting1 = AT.Misc.SystemSettingsProvider.Query("Light Setting");
                SystemLightSetting lightSetting = new SystemLightSetting(stting1);
                ISwitch ss = PluginProvider.QueryPlugin<ISwitch>();
                if (ss != null)
                {
                    // The voice alarm (device value 16) sounds only on a full failure. Its
                    // callback then turns on the runtime or the ready light, based on Inspecting
                    // at the time the callback runs.
                    if (!bCurWaferFailed)
                    {
                        AlarmCommandHelper.OpenDevice(SwitchDevice.Voice, 16, () =>
                        {
                            if (Inspecting)
                                AlarmCommandHelper.OpenDevice(lightSetting.RuntimeLight);
                            else
                                AlarmCommandHelper.OpenDevice(lightSetting.ReadyLight);
                        });
                    }
                    ss.SetSystemStatus(SystemStatusEnum.Idle);
                }
                if (Failed != null)
                {
                    // The boolean is passed as the sender, so Failed handlers can tell a
                    // single-wafer failure from a full one.
                    Failed(bCurWaferFailed, new EventArgs());
                }
            }
            catch (Exception e)
            {
                Log.Error(this, e);
            }
        }

        /// <summary>
        /// Lock Cabinet
        /// </summary>
        void LockCabinet()
        {
            // With cabinet locking on, both times in args are set to now and LockerStateChanged is
            // raised with null sender and null args. With locking off, nothing happens.
            if (FlowSetting.LockCabinet)
            {
                args.BeginTime = DTime.Ticks;
                args.EndTime = DTime.Ticks;
                if (LockerStateChanged != null) LockerStateChanged(null, null);
            }
        }


        /// <summary>
        /// Record all plugins' settings.
        /// </summary>
        protected void RecordPluginSettings()
        {
            if (logWriter != null)
            {
                logWriter.WriteLine(DateTime.Now.ToLongTimeString() + "Plugin Settings：");

                // Writes summaries of the enabled plugins only. Then it writes the calibration,
                // lens, system and workflow settings, each rebuilt from the settings provider, so
                // the log shows the values stored at this moment. Nothing is written without a
                // log.
                foreach (IPlugin plugin in PluginProvider.Plugins.Values)
                {
                    if (plugin.Enabled)
                    {
                        logWriter.WriteLine(plugin.GetSummary());
                    }
                }

                logWriter.WriteLine(new CalibrationSetting(SystemSettingsProvider.Query("Calibrate Settings")).GetSummary());

                logWriter.WriteLine(new SystemLensSettings(SystemSettingsProvider.Query("System Lens")).GetSummary());
                SystemSetting sysSetting = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
                logWriter.WriteLine(sysSetting.GetSummary());
                WorkflowSetting flowSetting = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
                logWriter.WriteLine(flowSetting.GetSummary());
            }
        }


        public void OnAWaferScanFinished(bool bSucc = true)
        {
            if (logWriter != null)
            {
                logWriter.WriteLine("{0} Successed.", Now);
                logWriter.Close();
                logWriter = null;
            }

            // The scan-finished flag and finish tick are set before task bookkeeping.
            // OnAWaferResultCompleted clears the flag again once results are handled.
            m_bAWaferSCanFinished = true;
            m_ScanFinshedTime = DTime.Ticks;
            // bSucc picks between the success and exception states for the task table.
            // InnerFinishTask is still called with true in both cases.
            UpdateTaskState(m_TaskName, bSucc ? (int)EN_SCAN_STATE.SCAN_SUCC : (int)EN_SCAN_STATE.SCAN_EXCEP, m_DBConCommon);

            //兼容InnerFinishTask（false）代码处理
            InnerFinishTask(true);

            device.EjectStage();
            m_current_wafer.ScanEnd1 = DateTime.Now;
            m_current_wafer.ScanEnd = DateTime.Now;
            // A wafer already marked Failed keeps that state, otherwise it becomes ScanCompleted.
            // bSucc false then forces Failed in either case.
            if (m_current_wafer.ScanState != enWaferScanState.Failed)//如果已失败，则不改变状态
            {
                m_current_wafer.ScanState = enWaferScanState.ScanCompleted;
            }
            if (!bSucc)
            {
                m_current_wafer.ScanState = enWaferScanState.Failed;
            }
        }


        /// <summary>
        /// 保存inspect map文件,map文件生成过滤特殊字符
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string ReplaceBadCharOfFileName(string fileName)
        {
            // Removes the characters Windows forbids in file names, plus spaces. For example,
            // "A/B: 01?" becomes "AB01". An empty name stays empty, and a null name throws at the
            // first Replace.
            string str = fileName;
            str = str.Replace("\\", string.Empty);
            str = str.Replace("/", string.Empty);
            str = str.Replace(":", string.Empty);
            str = str.Replace("*", string.Empty);
            str = str.Replace("?", string.Empty);
            str = str.Replace("\"", string.Empty);
            str = str.Replace("<", string.Empty);
            str = str.Replace(">", string.Empty);
            str = str.Replace("|", string.Empty);
            str = str.Replace(" ", string.Empty);
            return str;
        }

        /// <summary>
        /// on wafer result handling completed.
        /// </summary>
        private void OnAWaferResultCompleted()
        {
            // Without a current wafer there is nothing to record, so the whole result step,
            // including FinishedOne, is skipped.
            if (m_current_wafer == null)
                return;

            Log.Status(this, "ResultHandling", "Wafer {0} Wait for ZScan finsihed", m_current_wafer.WaferID);
            // Waits at most 8000 ms for the Z-scan to finish. On timeout it carries on anyway, and
            // OnFailed sets the event so this wait can end early.
            m_EventZScanCompleted.WaitOne(8000);
            Log.Status(this, "ResultHandling", "Wafer {0} ZScan finsihed", m_current_wafer.WaferID);
            string strMapID;
            lock (syncWaferDefectMap)
            {
                // Any older entry for the same wafer ID is removed first, so a rescanned wafer
                // keeps only its latest defect data. The lock pairs with GetSpecWaferDefectData
                // and the delete methods.
                if (m_dictWaferDefect.ContainsKey(m_current_wafer.WaferID))
                {
                    m_dictWaferDefect.Remove(m_current_wafer.WaferID);
                }
                Log.Status(this, "ResultHandling", "Wafer {0} Before Clone WaferDefectData", m_current_wafer.WaferID);
                // What is stored is a new WaferDefectData built from m_Cur_defectData, not the
                // working object itself.
                WaferDefectData temp = new WaferDefectData(m_Cur_defectData);
                m_dictWaferDefect.Add(m_current_wafer.WaferID, temp);
                Log.Status(this, "ResultHandling", "Wafer {0} Clone WaferDefectData finished", m_current_wafer.WaferID);
            }
            /*Step 1: 输出Map文件*/
            if (_mapFTP != null)
            {
                try
                {
                    // Map output runs only when an update path is set. Any error in it is logged
                    // and shown as progress, so the rest of result handling still runs.
                    if (!string.IsNullOrEmpty(_mapFTP.MapUpdatePath))
                    {
                        // 获取输出的map文件名
                        var router = new PitchConverter();
                        string FileName = ConstructMapFileName();
                        Log.Info(this, FileName);
                        args.BeginTime = DTime.Ticks;
                        // The slot number is left-padded with zeros to SNimber digits, or to 2
                        // digits when SNimber is 0. Slot 3 shows as "03" with SNimber 0 and as
                        // "003" with SNimber 3.
                        args.Message = "LotId:" + m_current_wafer.ParentLot.LotID + ",WaferID:" + m_current_wafer.WaferID + ",SlotNo:" + m_current_wafer.SlotNo.ToString().PadLeft((int)(_mapFTP.SNimber == 0 ? 2 : _mapFTP.SNimber), '0');
                        // When the update and import paths differ, the router exports a new map
                        // and the callback saves and backs it up. When they are equal, the
                        // imported map file is updated in place.
                        if (_mapFTP.MapUpdatePath != _mapFTP.MapImportPath)
                        {
                            router.Export(recipe.Pitchs, m_Cur_defectData.DieArray, stream =>
                            {
                                SaveStream(stream, FileName);
                                BackUpStream(stream, FileName);
                            },
                            recipe.RecipeName, _mapFTP.MapTypeFlag);
                            args.Message = "Map文件生成成功";
                        }
                        else
                        {
                            // GetStream returns null on any open error. That case is reported as
                            // an update failure instead of throwing.
                            using (Stream stream = GetStream(FileName))
                            {
                                if (stream != null)
                                {
                                    //如果实时更新地址和导入地址一样，则先备份原来的文件，然后更新
                                    BackUpAndDelMapFiles(stream, FileName, _mapFTP.FileNameExtension);
                                    // BackUpAndDelMapFiles reads the stream to its end, so the
                                    // position is rewound before Update reads and rewrites the
                                    // same stream.
                                    stream.Position = 0;
                                    router.Update(recipe.Pitchs, m_Cur_defectData.DieArray, stream, _mapFTP.MapTypeFlag);
                                    // BackUpStream rewinds by itself, so the backup holds the
                                    // updated contents. Flush then pushes the writes to the file
                                    // or the remote stream before disposal.
                                    BackUpStream(stream, FileName);
                                    stream.Flush();
                                }
                                else
                                {
                                    args.Message = "Map文件更新失败";
                                }
                            }
                        }
                        OnProgressChanged();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(this, "Import Map catch a Exception, Msg = " + ex.Message);
                    args.BeginTime = DTime.Ticks;
                    args.Message = "Map文件生成失败，" + ex.Message;
                    OnProgressChanged();
                }
            }
            Log.Status(this, "ResultHandling", "Wafer {0} Gen map finished", m_current_wafer.WaferID);
            /*Step 2: 输出结果*/
            strMapID = m_current_wafer.WaferID + ": 于" + DateTime.Now.ToString() + "检测完毕！";
            // Two progress lines follow: the wafer ID with its finish time, then a separator line.
            args.BeginTime = AT.Misc.DTime.Ticks;
            args.Message = strMapID;
            OnProgressChanged();
            args.BeginTime = DTime.Ticks;
            args.Message = "===================================================";
            OnProgressChanged();
            // The received-last-image and scan-finished flags and the strip task are reset before
            // FinishedOne is raised with the wafer as sender, so the worker is ready for the next
            // wafer.
            m_bReceivedLastImage = false;
            m_bAWaferSCanFinished = false;
            StripInspectManagement.GetInstance().ResetTask();
            OnUpdateUI();
            if (FinishedOne != null)
            {
                FinishedOne(m_current_wafer, new EventArgs());
            }
        }

        /// <summary>
        /// 备份生成的map文件
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="FileName"></param>
        private void BackUpStream(Stream stream, string FileName)
        {
            try
            {
                // Backups go to MapResult_backup under Global.DataPath. On a name clash, suffixes
                // pile up: name.ext, then name.ext-1, then name.ext-1-2, because each try extends
                // the previous candidate.
                string pth = Path.Combine(Global.DataPath, "MapResult_backup");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                string newPth = Path.Combine(pth, FileName + _mapFTP.FileNameExtension);
                int i = 1;
                while (File.Exists(newPth))
                {
                    newPth = newPth + string.Format("-{0}", i);
                    i++;
                }
                using (FileStream stream1 = File.Create(newPth))
                {
                    // The position is reset so the whole map is copied, even after the router or
                    // SaveStream has already read the stream. Any error is only logged.
                    stream.Position = 0;
                    stream.CopyTo(stream1);
                }
            }
            catch (Exception ex)
            {
                Log.Error("输出Map文件", "备份输出Map文件失败！",ex);
            }

        }

        /// <summary>
        /// 有些map文件，文件名有掩模名字
        /// </summary>
        /// <returns></returns>
        private string SetWaferMask()
        {
            // For map type "C002" with an ID longer than two characters, a dot goes before the
            // last two characters, so "ABC12" becomes "ABC.12". Every other case returns the ID
            // unchanged.
            string waferid = m_current_wafer.WaferID;
            if (_mapFTP.MapTypeFlag == "C002" && m_current_wafer.WaferID.Length > 2)
            {
                return waferid.Insert(waferid.Length - 2, ".");
            }
            return waferid;
        }

        /// <summary>
        /// 把數據存到ftp或本地
        /// </summary>
        /// <param name="stream">流</param>
        /// <param name="filePth">文件路徑和名字</param>
        private void UpdateStream(Stream stream, string FilePth)
        {
            if (_mapFTP.MapPathType == MapFilePathType.FTP)
            {
                Regex reg = new System.Text.RegularExpressions.Regex("ftp://\\d*.\\d*.\\d*.\\d*.+?", RegexOptions.IgnoreCase);
                Match result = reg.Match(_mapFTP.MapUpdatePath);
                args.Message = "FileName:" + _mapFTP.MapUpdatePath.Replace(result.Groups[0].Value, "") + "/" + FilePth;
                using (IStorage storage = FTP.Build(_mapFTP.MapUpdatePath, _mapFTP.User, _mapFTP.PassWord))
                {
                    storage.SaveFile(stream, _mapFTP.FileNameExtension.Replace(".", ""), null, _mapFTP.MapUpdatePath.Replace(result.Groups[0].Value, "") + "/" + FilePth);
                }
            }
            else
            {
                // For local storage, a null update path falls back to an empty string, and the
                // folder is created if it is missing.
                DirectoryInfo dir = new DirectoryInfo(_mapFTP.MapUpdatePath ?? "");
                if (!dir.Exists)
                    Directory.CreateDirectory(_mapFTP.MapUpdatePath ?? "");
                Vinci.FileSaver.Storage.Local.SaveFile(stream, _mapFTP.FileNameExtension.Replace(".", ""), dir, FilePth ?? "");
            }
        }

        /// <summary>
        /// 备份并删除即将实时更新的map文件
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="filePth"></param>
        /// <param name="fileNameExtension"></param>
        private void BackUpAndDelMapFiles(Stream stream, string filePth, string fileNameExtension)
        {
            // Backups go under MapBackUp, then the recipe name, then a yyyy-MM-dd folder. Date
            // folders 30 or more days old are pruned first.
            string backUpPath = Path.Combine(Global.DataPath, "MapBackUp", recipe.RecipeName);
            //原来特定任务的历史map文件删除
            DelPastDueFiles(backUpPath, 30);
            // A null stream still triggers pruning but writes no backup.
            if (stream == null) return;
            string strDate = DateTime.Now.ToString("yyyy-MM-dd");
            backUpPath = Path.Combine(backUpPath, strDate);
            if (!Directory.Exists(backUpPath))
            {
                Directory.CreateDirectory(backUpPath);
            }
            string fileBackUp = Path.Combine(backUpPath, filePth + fileNameExtension);
            using (FileStream filestream = new FileStream(fileBackUp, FileMode.OpenOrCreate, FileAccess.Write))
            {
                // The copy starts at the stream's current position. The caller rewinds the stream
                // afterwards before updating it.
                stream.CopyTo(filestream);
            }
        }

        /// <summary>
        /// 将map备份文件夹里面过期的map文件删除
        /// </summary>
        /// <param name="backUpPath"></param>
        /// <param name="day"></param>
        private void DelPastDueFiles(string backUpPath, int day)
        {
            // A missing folder is created, and there is nothing to prune. Otherwise each subfolder
            // is checked for age.
            if (!Directory.Exists(backUpPath))
            {
                Directory.CreateDirectory(backUpPath);
            }
            else
            {
                string[] existDirs = Directory.GetDirectories(backUpPath);
                foreach (string existDir in existDirs)
                {
                    try
                    {
                        int index = existDir.LastIndexOf("\\");
                        string strDate = existDir.Substring(index + 1);

                        DateTimeFormatInfo dtFormat = new DateTimeFormatInfo();
                        dtFormat.ShortDatePattern = "yyyy-MM-dd";
                        // The text after the last backslash is parsed as a yyyy-MM-dd date. A name
                        // that does not parse, or a delete that fails, throws into the empty catch
                        // and that folder is skipped.
                        DateTime dateExistDir = Convert.ToDateTime(strDate, dtFormat);
                        // Age counts from midnight of the folder's date. With day 30, a folder
                        // dated 29 days back is 29.4 days old at 10:00 and is kept, while one
                        // dated 30 days back is deleted along with its contents.
                        if ((DateTime.Now - dateExistDir).TotalDays >= day)
                        {
                            Directory.Delete(existDir, true);
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        ///讀取ftp上檔案的資料
        /// </summary>
        /// <param name="FilePth"></param>
        /// <returns></returns>
        private Stream GetStream(string FilePth)
        {
            // Opens the existing map file, FilePth plus the extension, under MapImportPath, either
            // over FTP or from disk for read and write. Any failure is logged and returns null.
            try
            {
                Stream ReadStream;
                if (_mapFTP.MapPathType == MapFilePathType.FTP)
                {
                    Regex reg = new System.Text.RegularExpressions.Regex("ftp://\\d*.\\d*.\\d*.\\d*.+?", RegexOptions.IgnoreCase);
                    Match result = reg.Match(_mapFTP.MapImportPath);
                    using (IStorage storage = FTP.Build(_mapFTP.MapImportPath, _mapFTP.User, _mapFTP.PassWord))
                    {
                        // The host part is stripped with the same regex as in UpdateStream, and
                        // Path.Combine joins the remaining remote directory with the file name.
                        string filePath = Path.Combine(_mapFTP.MapImportPath.Replace(result.Groups[0].Value, ""), FilePth + _mapFTP.FileNameExtension);
                        ReadStream = storage.GetFile("path:" + filePath, null);
                        Log.Info(this, "D2DSanningInspectWorker GetStream():open file:" + filePath);
                    }
                }
                else
                {
                    string filePath = Path.Combine(_mapFTP.MapImportPath, FilePth + _mapFTP.FileNameExtension);
                    // FileMode.Open requires the local file to already exist. The caller owns the
                    // stream and must dispose of it.
                    ReadStream = File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                    Log.Info(this, "D2DSanningInspectWorker GetStream():open file:" + filePath);
                }
                return ReadStream;
            }
            catch (Exception e)
            {
                Log.Error(this, "get mapfile stream error ;file path:" + FilePth + " ", e);
                return null;
            }
        }

        /// <summary>
        /// 把數據存到本地
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="fileName"></param>
        private void SaveStream(Stream stream, string fileName)
        {
            // The system settings are read fresh on each save, so a change to DuplicateOption
            // takes effect on the next wafer.
            SystemSetting system = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
            if (_mapFTP.MapPathType == MapFilePathType.FTP)
            {
                Regex reg = new System.Text.RegularExpressions.Regex("ftp://\\d*.\\d*.\\d*.\\d*.+?", RegexOptions.IgnoreCase);
                Match result = reg.Match(_mapFTP.MapUpdatePath);
                args.Message = "FileName:" + _mapFTP.MapUpdatePath.Replace(result.Groups[0].Value, "") + "/" + fileName;
                // With IsAddRecipeNameFolder, the remote path becomes directory/recipe/fileName;
                // otherwise it is directory/fileName.
                var path = _mapFTP.MapUpdatePath.Replace(result.Groups[0].Value, "") + (_mapFTP.IsAddRecipeNameFolder ? "/" + recipe.RecipeName + "/" : "/") + fileName;
                using (IStorage storage = FTP.Build(_mapFTP.MapUpdatePath, _mapFTP.User, _mapFTP.PassWord))
                {
                    // Under the Overwrite option, an existing file of the same name makes the new
                    // name end in _yyyyMMddHHmmss instead of replacing the file. With any other
                    // option the name is kept.
                    if (system.DuplicateOption == DuplicateOption.Overwrite)
                    {
                        if (storage.Exist(path + _mapFTP.FileNameExtension, null))//tpye历史类型 已存在的路径
                        {
                            path = path + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        }
                    }
                    storage.SaveFile(stream, _mapFTP.FileNameExtension.Replace(".", ""), null, path);
                }
            }
            else
            {
                // The local path gets the recipe-name subfolder under the same setting. The
                // duplicate check below then uses Path.Combine on that folder.
                var path = _mapFTP.MapUpdatePath + (_mapFTP.IsAddRecipeNameFolder ? "/" + recipe.RecipeName : string.Empty );
                if (system.DuplicateOption == DuplicateOption.Overwrite)
                {
                    if (File.Exists(Path.Combine(path, fileName + _mapFTP.FileNameExtension)))//tpye历史类型 已存在的路径
                    {
                        fileName = fileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                }
               
                // The trailing slash makes DirectoryInfo point at the folder itself, and the
                // folder is created if it is missing.
                DirectoryInfo dir = new DirectoryInfo(path+"/");
                if (!dir.Exists)
                    Directory.CreateDirectory(path + "/");
                Vinci.FileSaver.Storage.Local.SaveFile(stream, _mapFTP.FileNameExtension.Replace(".", ""), dir, fileName ?? "");
            }
        }


        #endregion

        /// <summary>
        ///  wafer defect data
        /// </summary>
        /// <returns></returns>
        public WaferDefectData GetSpecWaferDefectData(string _strWaferID)
        {
            // Returns the stored defect data for the wafer ID, or null if there is none. A null ID
            // makes the dictionary throw.
            lock (syncWaferDefectMap)
            {
                WaferDefectData privData = null;
                if (m_dictWaferDefect.TryGetValue(_strWaferID, out privData))
                {
                    return privData;
                }
                return null;
            }

        }

        /// <summary>
        /// Removing an ID that is not stored does nothing.
        /// </summary>
        public void DelSpecWaferDefectData(string _strWaferID)
        {
            lock (syncWaferDefectMap)
            {
                m_dictWaferDefect.Remove(_strWaferID);
            }
        }

        /// <summary>
        /// Drops every stored wafer's defect data under the same lock. The clear is logged at error
        /// level.
        /// </summary>
        public void DelAllWaferDefectData()
        {
            lock (syncWaferDefectMap)
            {
                m_dictWaferDefect.Clear();
                Log.Error(this, "D2DScanningWorker", "DelAllWaferDefectData:Claar Map m_dictWaferDefect succeed.");
            }
        }


        #region ThreadManagement
        /// <summary>
        /// Shuts down in a fixed order: the inspect thread, then the core strip tasks, then the
        /// data management and scan object, then the result thread. Errors are logged and end the
        /// sequence early.
        /// </summary>
        private void ExitAllIThread()
        {
            try
            {
                //当前线程	
                int curthreadidx = Thread.CurrentThread.ManagedThreadId;

                if (null != InspectThread)
                {
                    // Joining is skipped when this runs on the inspect thread itself, because a
                    // thread cannot wait for its own end.
                    if (curthreadidx != InspectThread.ManagedThreadId)
                    {
                        args.BeginTime = DTime.Ticks;
                        // Waits up to 10 s for the inspect thread to end, then aborts it and
                        // reports the forced stop.
                        bool bQueued = InspectThread.Join(10000);//测试时需要设置为大些
                        args.Message = "扫描线程退出.";
                        if (!bQueued)
                        {
                            InspectThread.Abort();
                            args.Message = "等待扫描线程退出超时,强行结束...";
                        }
                        OnProgressChanged();
                    }
                }


                //重置所有ManageObject
                int Idx = 0;
                Log.Info(this, "######Inspect task end,begin relase res.");
                // Polls TaskFinished once a second until it returns 1. After 10 tries, about 10 s,
                // it logs an error and moves on.
                while (StripInspectManagement.GetInstance().TaskFinished() != 1)
                {
                    Idx++;
                    Thread.Sleep(1000);
                    if (Idx >= 10)
                    {
                        Log.Error(this, "Stoping core Threads time out . ");
                        break;
                    }
                }

                //清缓存数据指针
                Die2DieDataManagement.GetInstance().StopInspectTask();

                if (Die2DieDataManagement.GetInstance().MScanObject != null)
                {
                    Die2DieDataManagement.GetInstance().MScanObject.StopScan();
                }
                Log.Info(this, "######Relase res end.");
                args.BeginTime = DTime.Ticks;
                args.Message = ">>> 后台资源正常退出.";
                OnProgressChanged();

                if (ResultThread != null)
                {
                    if (curthreadidx != ResultThread.ManagedThreadId)
                    {
                        args.BeginTime = DTime.Ticks;
                        // The exit flag is raised before the join. The result thread then gets 10
                        // s to end before it is aborted, the same as the inspect thread.
                        bResultThd_ExitFlag = true;

                        //wait until thread exited.
                        bool bQueued = ResultThread.Join(10000);
                        args.Message = ">>> 结果处理线程退出.";
                        if (!bQueued)
                        {
                            ResultThread.Abort();
                            args.Message = "等待结果处理线程退出超时,强行结束...";
                        }
                        OnProgressChanged();
                    }

                }
            }
            catch (Exception e)
            {
                Log.Error(this, "ExitAllIThread Error", e);
            }
        }


        /// <summary>
        /// force to exit threads
        /// </summary>
        public void ForceExitThread()
        {
            // Each thread is aborted in its own try, so a failure on one still lets the other be
            // aborted. Neither abort is followed by a join.
            try
            {
                //force to exit inspect thread.
                if (InspectThread != null && InspectThread.IsAlive)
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
                if (ResultThread != null && ResultThread.IsAlive)
                {
                    ResultThread.Abort();
                    Log.Error(this, "Inspect", "ResultThread IsAlive, Abort it.");
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, "Inspect", "Catch a Exception while Abort ResultThread. Msg = {0}", ex.Message);
            }

        }

        /// <summary>
        /// Unlock cabinet.
        /// </summary>
        protected void UnlockCabinet()
        {

            try
            {
                if (FlowSetting.LockCabinet)
                {
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
            }



        }



        /// <summary>
        /// Each call wraps the shared args in a new ProgressActionEventArgs. Callers set
        /// args.Message and BeginTime first and then call this.
        /// </summary>
        public void OnProgressChanged()
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(new ProgressActionEventArgs(args));
            }
        }

        /// <summary>
        /// Wraps failedReason in an ExposureJobException and sends it through OnException with
        /// recipe as the sender. That path closes lamps, marks the task as an exception and raises
        /// RaisedException.
        /// </summary>
        public void ResolveFailedAction(ActionState action, string failedReason)
        {
            ExposureJobException exception = new ExposureJobException(failedReason);
            OnException(recipe, exception);
            switch (action)
            {
                case ActionState.Retry: break;
                case ActionState.ReloadWafer: break;
                case ActionState.Ignore: break;
                case ActionState.Abort: break;
            }
        }
        #endregion

        public bool MulJudge { get; set; }

        public bool InitCoreResult
        {
            get { return m_initCoreResult; }
            set { m_initCoreResult = value; }
        }

        public AutoResetEvent InitCoreEvent
        {
            get { return m_initCoreEvent; }
            set { m_initCoreEvent = value; }
        }
        /// <summary>
        /// A static AutoResetEvent that starts unsignaled and is shared by every instance of the
        /// worker. Each Set releases one waiter.
        /// </summary>
        public static AutoResetEvent m_strip_event = new AutoResetEvent(false);
        static int m_Capture_Count1 = 0;

        /// <summary>
        /// The warmup start and the burn-in runtime start both just preload the model.
        /// </summary>
        void ButtonPage_WarmupStart()
        {
            PreLoadModel();
        }

        void UserControlBurnInContainer_StartRuntime()
        {
            PreLoadModel();
        }
        #endregion
        public enum enScanMode
        {
            RowScan,        // 行扫描
            ColumnScan,     // 列扫描
        };
    }
}
