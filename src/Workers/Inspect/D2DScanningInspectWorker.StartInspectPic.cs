/*
 * Runs a line-scan die-to-die inspection over a wafer, one strip per loop pass. It first checks
 * the line camera and focus hardware, hooks callbacks on the shared Die2DieDataManagement
 * singleton, sets the X-axis trigger pulse and sets each lamp from the recipe brightness, moving
 * the dark-field stage when the dark lamp is used. Each pass takes the scan direction from the
 * shared scan object, computes the strip's vector and capture coordinates, arms position triggers
 * and drives the stage across the strip. It then checks Cur_strip_status to either step to the
 * next strip or rescan the same one. Stop, halt, the exit flag and TaskFinished end the loop,
 * after which the camera callback, focus and lamps are released.
 */
using AT.Alignment;
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Logging;
using AT.MachineVision.Common;
using AT.Misc;
using AT.Products;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Settings;
using AT.Workflow.Forms;
using System;
using System.Linq;
using Picasso.General.Model;
using System.Threading;
using AT.Workflow;
using AT.Products.Appearances;
using System.Windows.Forms;
using Storm.Die;
using System.Collections.Concurrent;

namespace AT.Workflow.Workers.Inspect
{
    partial class D2DScanningInspectWorker : IInspectWorker
    {
        private void StartInspectPic()
        {
            // Holds each device call's return code; every device call below treats a nonzero value
            // as failure.
            int retult = 0;
            // Reused as the move target: first the end of the current strip, then the start of the
            // next strip or the start of the strip being rescanned.
            PointD dstVector = new PointD(0, 0);

            // Removing before adding keeps exactly one subscription when this method runs again.
            // Removal matches by target and method, so a new delegate instance still unhooks the
            // earlier one.
            Die2DieDataManagement.GetInstance()._Strip_Finished_Handler -= new EventHandler(SetRevStripFinished);
            Die2DieDataManagement.GetInstance()._Strip_Finished_Handler += new EventHandler(SetRevStripFinished);

            StripInspectManagement.GetInstance().SetTaskParameters(m_TaskName, recipe);
            // IsFront is true only for the PositiveSilicon inspect craft; every other craft value
            // sets it false.
            Die2DieDataManagement.GetInstance().IsFront = ((ProductSetupRecipe)this.InspectRecipe).SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.PositiveSilicon;
            var customSetting = SystemSettingsProvider.Query("Workflow Setting");
            var flowSetting = new WorkflowSetting(customSetting);
            // This check comes before any focus, lamp or trigger setup, so a missing or
            // uninitialised camera leaves that hardware untouched.
            if ((this.camera_line == null) || (!camera_line.Initialized))
            { Log.Error(this, "StartInspectPic:no linear camera device or camera is error. "); return; }

            // The Z velocity is set in both branches. Hardware autofocus requires an initialised
            // focus plugin, while the other mode only switches the plugin off if one is present.
            if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
            {
                if ((this.m_hardwareFocus == null) || (!m_hardwareFocus.Initialized))
                {
                    Log.Error(this, "activefocus plug error!");
                    return;
                }
                m_stage.SetVelocity("Z", flowSetting.SpeedZ);
                // Substrate 1 is written and the focus is stopped before StartFocus, so focusing
                // restarts from the new setting. Substrate 0 is written at every later exit path
                // that releases the focus.
                m_hardwareFocus.WriteSubstrate(1);
                m_hardwareFocus.Stop();
                m_hardwareFocus.StartFocus();
            }
            else
            {
                m_stage.SetVelocity("Z", flowSetting.SpeedZ);
                if ((this.m_hardwareFocus != null) && (m_hardwareFocus.Initialized))
                {
                    m_hardwareFocus.WriteSubstrate(0);
                    m_hardwareFocus.Stop();
                }
            }
            Log.Info(this, "StartInspectPic Z speed:{0}. ", flowSetting.SpeedZ);

            // Same remove-then-add pattern as the strip handler, so camera frames reach
            // OnSnapLineCAMCallback exactly once.
            camera_line.ReceivedImage4Trigger -= new ReceivedImageEventHandler4Trigger(Die2DieDataManagement.GetInstance().OnSnapLineCAMCallback);
            camera_line.ReceivedImage4Trigger += new ReceivedImageEventHandler4Trigger(Die2DieDataManagement.GetInstance().OnSnapLineCAMCallback);
            camera_line.FlatField = true;

            // Pulse width comes from the workflow setting and m_StepCompX is the same compensation
            // that is signed per direction inside the loop.
            retult = m_stage.TriggerPulseParameterSet("XY.X", flowSetting.Twod_pulse_width_d, m_StepCompX);
            if (retult != 0)
            { Log.Error(this, "SnakeScanLine", "TriggerPulseParameterSet retult {0}", retult); return; }

            // Each of the four lamps follows one rule. A nonzero brightness requires the plugin,
            // and a missing plugin aborts the method. A zero brightness closes the lamp if it
            // exists. A failed OpenLamp is only logged, and setup continues.
            if (recipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                if (null != m_lampReflex)
                {
                    PluginResetEvent pn = m_lampReflex.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_R);
                    if (pn.Exception != null)
                    {
                        Log.Error(this, "StartInspect", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_R);
                    }
                    Log.Info(this, "StartInspect", "lampReflex is {0}", recipe.InspectSetupPara.InspectLampBrightness_R);
                }
                else
                {
                    Log.Error(this, "StartInspectPic", "Reflex lamp plug error.");
                    return;
                }
            }
            else
            {
                if (null != m_lampReflex) { m_lampReflex.CloseLamp(); }
            }

            if (recipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                if (null != m_lampTrans)
                {
                    PluginResetEvent pn = m_lampTrans.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_T);
                    if (pn.Exception != null)
                    {
                        Log.Error(this, "StartInspect", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_T);
                    }
                    Log.Info(this, "StartInspect", "lampTrans is {0}", recipe.InspectSetupPara.InspectLampBrightness_T);
                }
                else
                {
                    Log.Error(this, "StartInspectPic", "Trans lamp plug error.");
                    return;
                }
            }
            else
            {
                if (null != m_lampTrans) { m_lampTrans.CloseLamp(); }
            }

            if (recipe.InspectSetupPara.InspectLampBrightness_Ring != 0)
            {
                if (null != m_lampRing)
                {
                    PluginResetEvent pn = m_lampRing.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_Ring);
                    if (pn.Exception != null)
                    {
                        Log.Error(this, "StartInspect", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_Ring);
                    }
                    Log.Info(this, "StartInspect", "lampRing is {0}", recipe.InspectSetupPara.InspectLampBrightness_Ring);
                }
                else
                {
                    Log.Error(this, "StartInspectPic", "Ring lamp plug error.");
                    return;
                }
            }
            else
            {
                if (null != m_lampRing) { m_lampRing.CloseLamp(); }
            }

            if (recipe.InspectSetupPara.InspectLampBrightness_Dark != 0)
            {
                if (null != m_lampDark)
                {
                    PluginResetEvent pn = m_lampDark.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_Dark);
                    if (pn.Exception != null)
                    {
                        Log.Error(this, "StartInspect", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_Dark);
                    }
                    Log.Info(this, "StartInspect", "lampDark is {0}", recipe.InspectSetupPara.InspectLampBrightness_Dark);
                    // Dark-field use also repositions the dark-field stage through the PLC switch
                    // plugin. A missing calibration setting falls back to an empty CustomSetting.
                    var clbcustomSetting = SystemSettingsProvider.Query("Calibrate Settings") ?? new CustomSetting();
                    var calibrationSetting = new CalibrationSetting(clbcustomSetting);
                    double thickness = recipe.SetupParamSetting.WaferSetting.SubstrateThickness;
                    double stageHeight = calibrationSetting.BaseZDarkStage;
                    double objectiveHeight = calibrationSetting.BaseZDarkObject;

                    //调整载物台高度，已知载物台基准位置（工件厚度为零时的位置），当加工工件厚度增加是，载物台需要上升的方式。
                    double stageOffset = stageHeight + (objectiveHeight / 1000.0 - thickness);
                    // Scaled by 10000 and truncated to int for the PLC. For example, stage base
                    // 2.0, objective base 500 and thickness 0.3 give 2.0 + (0.5 - 0.3) = 2.2,
                    // which is sent as 22000.
                    int intAlign = (int)(10000 * stageOffset);


                    var plugin = PluginProvider.QueryPlugin<ISwitch>();
                    retult = plugin.WriteDeviceCmd(AT.Products.Devices.PLCCmdCode.SetDFStageCord, intAlign);
                    if (retult != 0)
                    { Log.Info(this, "StartInspect", "WriteDeviceCmd SetDFStageCord error {0}", retult); return; }
                    // The coordinate is written first and the move command second, so the stage
                    // moves to the value just set.
                    retult = plugin.WriteDeviceCmd(AT.Products.Devices.PLCCmdCode.DFStageMove, true);
                    if (retult != 0)
                    { Log.Info(this, "StartInspect", "WriteDeviceCmd DFStageMove error {0}", retult); return; }
                }
                else
                {
                    Log.Error(this, "StartInspectPic", "Dark lamp plug error.");
                    return;
                }
            }
            else
            {
                if (null != m_lampDark) { m_lampDark.CloseLamp(); }
            }

            for (int i = 0; i < m_Inspect_Row; ++i)
            {
                // The camera trigger is re-armed at the top of every pass, including passes that
                // repeat a strip index.
                camera_line.StartTrigger();

                // If InspectSpeed matches none of the three values, m_Velocity keeps whatever it
                // held before.
                if (recipe.InspectSetupPara.InspectSpeed == enInspectSpeed.Low)
                {
                    m_Velocity = this.flowSetting.Low;
                }
                else if (enInspectSpeed.Normal == recipe.InspectSetupPara.InspectSpeed)
                {
                    m_Velocity = this.flowSetting.Normal;
                }
                else if (enInspectSpeed.High == recipe.InspectSetupPara.InspectSpeed)
                {
                    m_Velocity = this.flowSetting.Fast;
                }

                m_stage.SetVelocity("X", m_Velocity);
                m_stage.SetVelocity("Y", m_Velocity);
                Log.Info(this, "StartInspect", "dst velocity is {0}, query x axis Velocity is {1}", m_Velocity, m_stage.GetCurrentVelocity("X"));

                args.BeginTime = DTime.Ticks;


                // The direction is read before the stop check and drives both the camera direction
                // and the sign of the trigger step compensation below.
                var retScanDirect = Die2DieDataManagement.GetInstance().MScanObject.GetScanDirection();

                // A stop request is honoured only here, before any motion for the strip starts.
                // With hardware autofocus, substrate 0 is written before returning.
                if (InspectTaskStatus.Stopped == Die2DieDataManagement.GetInstance().Task_status)
                {
                    if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
                    {
                        m_hardwareFocus.WriteSubstrate(0);
                    }
                    Log.Error(this, "SnakeScanLine", "stop inspect task.");
                    return;
                }


                if (ScanDirection.DesToSrc == retScanDirect)
                {
                    retult = camera_line.Direction(CamScanDirection.X_Negative);
                }
                else
                {
                    retult = camera_line.Direction(CamScanDirection.X_Positive);
                }
                
                // A failed Direction call decrements i and continues, so the same strip index is
                // attempted again with a fresh StartTrigger.
                if(retult != 0)
                {
                    Log.Error(this, "SnakeScanLine", "camera Direction retult {0}", retult);
                    i -= 1;
                    continue;
                }

                // The current stage position is recorded as the vector start and handed to the
                // scan object. CalcStripCoordinate then fills, and may overwrite, the begin,
                // capture and end coordinates by ref for strip i.
                m_VectorBeginX = m_stage.GetCurrentPosition("X");
                m_VectorBeginY = m_stage.GetCurrentPosition("Y");
                Die2DieDataManagement.GetInstance().MScanObject.SetVectorBeginPosition(m_VectorBeginX, m_VectorBeginY);
                Die2DieDataManagement.GetInstance().ScanDirect = retScanDirect;
                Die2DieDataManagement.GetInstance().MScanObject.CalcStripCoordinate(i, ref m_VectorBeginX, ref m_VectorBeginY, ref m_CaptureBeginX, ref m_CaptureBeginY, ref m_CaptureEndX, ref m_CaptureEndY, ref m_VectorEndX, ref m_VectorEndY);

                Log.Info(this, "StartInspect", "CalcStripCoordinate m_VectorBeginX:{0:N5}, m_VectorBeginY:{1:N5}, m_VectorEndX:{2:N5}, m_VectorEndY:{3:N5}",
                                                                          m_VectorBeginX, m_VectorBeginY, m_VectorEndX, m_VectorEndY);

                // DesToSrc uses +m_StepCompX and every other direction uses its negation. With
                // m_StepCompX = 0.002, a non-DesToSrc strip passes -0.002.
                double stepComp = 0.0;
                if (ScanDirection.DesToSrc == retScanDirect)
                {
                    stepComp = m_StepCompX;
                }
                else
                {
                    stepComp = -1 * m_StepCompX;
                }

                // Triggering is configured on the XY.X channel from the vector start to the vector
                // end, with image capture between m_CaptureBeginX and m_CaptureEndX.
                retult = m_stage.TriggerSet("XY.X", "X", m_VectorBeginX, m_VectorBeginY, m_VectorEndX, m_VectorEndY, m_CaptureBeginX, m_CaptureEndX, stepComp, 0);
                // Trigger failures here and below write substrate 0 when hardware autofocus is
                // used, then leave the method directly.
                if (retult != 0)
                {
                    Log.Error(this, "StartInspect", "TriggerSet retult {0}", retult);
                    if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
                    {
                        m_hardwareFocus.WriteSubstrate(0);
                    }
                    return;
                }

                retult = m_stage.TriggerEnable("XY.X");
                if (retult != 0)
                {
                    Log.Error(this, "StartInspect", "TriggerEnable retult {0}", retult);
                    if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
                    {
                        m_hardwareFocus.WriteSubstrate(0);
                    }
                    return;
                }

                // In simulation the vision side is not told to start a strip, but the stage motion
                // still runs.
                if (!Global.IsSimulate)
                {
                    int result = Die2DieDataManagement.GetInstance().StartScanStrip();
                    if (0 != result)
                    {
                        Log.Error(this, "StartInspect", "StartScanStrip error.");
                        if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
                        {
                            m_hardwareFocus.WriteSubstrate(0);
                        }
                        return;
                    }
                }

                dstVector.X = m_VectorEndX;
                dstVector.Y = m_VectorEndY;

                // The model is preloaded on a background task only on the first strip, so it
                // overlaps the first strip's motion. Its completion is not awaited.
                if (0 == i)
                {
                    System.Threading.Tasks.Task.Factory.StartNew(() => PreLoadModel());
                }

                // The trace mode picks the move command for the strip. DMCFix uses AsyncA here but
                // VectorAInterrupt for the step to the next strip.
                if (TraceModeEnum.Logical == scanningSetting.TraceMode)
                {
                    m_stage.VectorALogical(dstVector);
                }
                else if (TraceModeEnum.DMCFix == scanningSetting.TraceMode)
                {
                    m_stage.AsyncA(dstVector);
                }
                else
                {
                    m_stage.VectorA(dstVector);
                }

                // A timeout is only logged. Whether the strip is accepted is decided later from
                // Cur_strip_status, not from this return value.
                bool ret = m_strip_event.WaitOne(5000); //wait the vision finished the image processing
                Log.Info(this, (ret) ? "m_strip_event waitone succeed" : "m_strip_event timeout");

                // Triggering is disabled after the strip move, so stray pulses from the step or
                // rescan moves do not capture images.
                retult = m_stage.TriggerDisable("XY.X");
                if (retult != 0)
                {
                    Log.Error(this, "StartInspect", "TriggerDisable retult {0}", retult);
                    if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
                    {
                        m_hardwareFocus.WriteSubstrate(0);
                    }
                    return;
                }

                //stop z
                if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.SoftWareAutofocus)
                {
                    m_stage.Halt("Z");
                }

                // These two counts are used only in the log and the rescan message as expected
                // versus received image counts.
                int Strip_count = Die2DieDataManagement.GetInstance().Current_strip_count;
                int nCurStripNumber = Die2DieDataManagement.GetInstance().Onstrip_pos;

                Log.Info(this, "StartInspect", "******strip_idx:{0}, pic_cur_sum:{1}, pic_count:{2}, VELOCITY:{3}",
                                            Die2DieDataManagement.GetInstance().Strip_count, nCurStripNumber, Strip_count, m_stage.GetCurrentVelocity("X"));

                if (StripStatus.Finished == Die2DieDataManagement.GetInstance().Cur_strip_status)
                {
                    int itestCount = 0;
                    // Polls every 100 ms until a reverse image buffer is queued or a current
                    // buffer exists. Every fourth poll, about 400 ms, it logs the queue and vision
                    // result counts.
                    while (Die2DieDataManagement.GetInstance().m_ImgBufferQueue4Rev.Count == 0 && Die2DieDataManagement.GetInstance().m_cur_imgbuffer == null)
                    {
                        itestCount++;
                        Thread.Sleep(100);
                        if (itestCount > 3)
                        {
                            itestCount = 0;
                            Log.Info(this, "StartInspect", "wait ImgBufferQueue:{0}, core_res_num:{1}",
                                Die2DieDataManagement.GetInstance().m_ImgBufferQueue4Rev.Count, StripInspectManagement.GetInstance().m_Vision_Core.Collect_res_cur_num());
                        }
                    }

                    StripInspectManagement.GetInstance().m_StormRegMangerEx.CalcCurStripReg();

                    // Strip_count is set to the number of completed strips, i + 1, only once the
                    // strip is accepted.
                    Die2DieDataManagement.GetInstance().Strip_count = i + 1;

                    dstVector = Die2DieDataManagement.GetInstance().MScanObject.StepNext();//把载物台从下个条带的起始位置开始
                    if (TraceModeEnum.Logical == scanningSetting.TraceMode)
                    {
                        m_stage.VectorALogical(dstVector);
                    }
                    else if (TraceModeEnum.DMCFix == scanningSetting.TraceMode)
                    {
                        m_stage.VectorAInterrupt(dstVector);
                    }
                    else
                    {
                        m_stage.VectorA(dstVector);
                    }

                    // Progress is i + 1 over m_Inspect_Row. The estimate starts at 2%. For
                    // example, with 50 rows and i = 0 after 10 s, the rate is 0.1 strips/s and 49
                    // strips remain, giving 490 s.
                    m_current_wafer.ScanPercent = (i + 1) * 1.0f / m_Inspect_Row;
                    if (m_current_wafer.ScanPercent >= 0.02)
                    {
                        var TimeTicks = DateTime.Now.Ticks - m_current_wafer.ScanBegin1.Ticks;
                        double seconds = (new TimeSpan(TimeTicks)).TotalSeconds;
                        var TotalLine = m_Inspect_Row - 1 - i;
                        var Speed = (i + 1) * 1.0 / seconds;
                        var Remainingtime = TotalLine * 1.0 / Speed;

                        m_current_wafer.RemainingTime = TimeSpan.FromSeconds(Remainingtime);
                    }

                    args.Message = string.Format("Wafer ID:{0}, 已扫描/总条带:[{1,3}]/{2}", m_current_wafer.WaferID, i + 1, m_Inspect_Row);
                    Log.Info(this, "StartInspect", args.Message);
                }
                else
                {
                    // An incomplete strip moves back to that strip's recorded start through
                    // Rescan. The i-- repeats the same index on the next pass. A nonzero Rescan
                    // result sets the exit flag, which breaks the loop below before that repeat.
                    args.Message = string.Format("Wafer ID:{0}, 条带[{1,3}]未收齐,应收:{2},实收:{3},正在重新扫描...", m_current_wafer.WaferID, i + 1, Strip_count, nCurStripNumber);
                    dstVector.X = m_VectorBeginX;
                    dstVector.Y = m_VectorBeginY;
                    if (Rescan(dstVector, i) != 0)
                    {
                        Log.Error(this, "Rescan exceeds the preset value, exits the current inspect...");
                        m_InspThdExitFlag = true;
                    }
                    i--;
                }

                // Both exit checks come before the snap restart and the progress update, so an
                // aborted strip is not counted.
                if (halted)
                {
                    Log.Error(this, "InspectThread has exited by user ");
                    break;
                }

                if (m_InspThdExitFlag)
                {
                    Log.Error(this, "InspectThread has exited. ");
                    break;
                }

                // Snapping is stopped and restarted between strips.
                camera_line.StopSnap();
                camera_line.StartSnap();

                // The finished-strip counter also advances after a rescan pass. WaitForResume runs
                // before the progress notification.
                m_Cur_defectData.FinishedStripeCnt++;
                WaitForResume();

                OnProgressChanged();

                // A TaskFinished result of 65535 ends the scan early. Any other value continues
                // with the next strip.
                int task_result = StripInspectManagement.GetInstance().TaskFinished();
                if (65535 == task_result)
                {
                    Log.Error(this, "task finished with 65535 ");
                    break;
                }
            }

            // The cleanup below runs after a normal finish or a break, but not after the earlier
            // returns inside the loop.
            camera_line.StopSnap();

            camera_line.ReceivedImage4Trigger -= new ReceivedImageEventHandler4Trigger(Die2DieDataManagement.GetInstance().OnSnapLineCAMCallback);

            if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.HardWareAutoFocus)
            {
                m_hardwareFocus.WriteSubstrate(0);
            }


            // Waits 200 ms after releasing focus and before the lamps are switched off.
            System.Threading.Thread.Sleep(200);

            if (null != m_lampTrans) { m_lampTrans.CloseLamp(); }

            if (null != m_lampReflex)
            {
                if (recipe.InspectSetupPara.InspectLampBrightness_R != 0)
                {
                    // The reflex lamp is reopened at half brightness using integer division, so
                    // 255 becomes 127. It waits for that command to complete, then closes the
                    // lamp.
                    PluginResetEvent pn = m_lampReflex.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_R / 2);
                    pn.WaitOne();
                    m_lampReflex.CloseLamp();
                }
            }

            if (null != m_lampRing) { m_lampRing.CloseLamp(); }

            if (null != m_lampDark) { m_lampDark.CloseLamp(); }
            // Unhooks the strip-finished handler added at the start, so the next call re-registers
            // it exactly once.
            Die2DieDataManagement.GetInstance()._Strip_Finished_Handler -= new EventHandler(SetRevStripFinished);
        }
    }
}
