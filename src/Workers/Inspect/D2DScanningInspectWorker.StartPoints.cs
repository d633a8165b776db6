/*
 * Prepares a die-to-die line-scan inspection. It locates the first die, sets focus, moves the
 * stage to the scan start and sets velocity and swath angle, with separate 2D picture and 3D paths
 * chosen by the recipe's inspect craft. The start-point methods move the stage through
 * MarkAlignment and pass the offset start point to the shared Die2DieDataManagement scan object,
 * which returns the capture point and later supplies the prepare distances. PrevScanProc then
 * readies the line camera, moves by those distances and starts the inspect task, while
 * SetPicRowCol derives die, column and strip counts from the first scan field and the camera size.
 * A location or focus failure throws, but scan preparation reports failure by returning 1.
 */
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Logging;
using AT.MachineVision.Common;
using AT.Misc;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Settings;
using Bach.Job.FineAlign_Mark_NoDB.Business;
using Bach.Job.PassiveFocus;
using HalconDotNet;
using Newtonsoft.Json.Linq;
using Picasso.Auto;
using Picasso.Auto.Device;
using Storm;
using Storm.Die;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using System.Windows.Media.Converters;
using System.Windows.Media.Media3D;
using Vinci.Data;
using WP.inssl.Source;
using static Bach.Job.Measure.MeasureData;
using static HalconDotNet.HDevEngine;
using Picasso.General.Model;
using Vinci;
using Storm.Defect;
using System.Runtime.Remoting.Messaging;
using AT.WaferStage.Common;
using Bach.Job.WaferWithoutPrealignment.Business;

namespace AT.Workflow.Workers.Inspect
{
    internal partial class D2DScanningInspectWorker : IInspectWorker
    {
        #region 方法

        /// <summary>
        /// Runs the 2D start-point setup in a fixed order: reference Z, locate the first die, focus
        /// map, move to the offset start, then velocity and swath angle. A failed locate or
        /// focus-map call throws before any later step runs, so the stage stays wherever the last
        /// completed move left it.
        /// </summary>
        private void InitStartPointPicture()
        {
            var center = new PointD(0, 0);

            // 获取Section信息
            AT.Settings.WorkflowSetting settings;
            // The WaferAlign value read here chooses between direct die location and location
            // through a corrected manual reference point in both shape branches below.
            CustomSetting settingCollection = SystemSettingsProvider.Query("Workflow Setting");
            settings = new WorkflowSetting(settingCollection);

            var locateAndAlign = new MarkAlignment();
            locateAndAlign.SetRecipe(recipe); //Step1,建立定位Die参考点和其他Die的连接

            var step_result = 0;

            var pos_point_ref = new PointV();
            
            // When the inspect mode is not value 2, the whole reference position comes from the
            // "die" alignment pattern. Otherwise only Z is filled, from the manual reference Z,
            // and X and Y keep the values of a new PointV.
            if ((Wafer_InspectMode)2 != recipe.SetupParamSetting.WaferSetting.WaferInspectMode)
            {
                //integration检测芯片Z
                pos_point_ref = recipe.AlignmentSetting.Dict_align_pattern["die"].RefPosition;
            }
            else
            {
                //指定坐标Z
                pos_point_ref.Z = recipe.SetupParamSetting.ManAlignmentSetting.RefPointZ;
            }
       
            // The stage reaches the reference Z before any locate call, and the same Z is reused
            // as the base for the focus moves further down.
            m_stage.MoveA("Z", new double[] { pos_point_ref.Z });

            //定位检测起始点
            if ((WaferShape)1 == recipe.SetupParamSetting.WaferSetting.WaferShape || (WaferShape)99 == recipe.SetupParamSetting.WaferSetting.WaferShape)
            {
                //Step2，定位起始Die对应位置
                int mScanObject_Inspect_Row = 0;
                int mScanObject_Inspect_Col = 0;
                int mScanObject_Inspect_DPO = 0;
                // For shape values 1 and 99, the first die to inspect is the inspect row and
                // column reported by the scan object. Other shapes use m_minRow and m_minCol
                // instead.
                Die2DieDataManagement.GetInstance().MScanObject.GetInspectRowCol(ref mScanObject_Inspect_Row, ref mScanObject_Inspect_Col, ref mScanObject_Inspect_DPO);


                // Without align mode 1, the die is located straight from the recipe's reference
                // field to the first die, using the overload whose leading flag is false.
                if (settings.WaferAlign != (WaferAlignMode)1)
                {
                    step_result = locateAndAlign.LocateDieWithAngle(false,
                    recipe.MapLayoutSetting.RefField.Row, recipe.MapLayoutSetting.RefField.Col, //Reference Point
                    mScanObject_Inspect_Row, mScanObject_Inspect_Col);//First Point
                }
                else
                {
                    // Align mode 1 first computes, without moving the stage, a corrected reference
                    // point from the "left" pattern position, the manual reference point and the
                    // first pitch position. The results come back through destX and destU.
                    var pos_left = recipe.AlignmentSetting.Dict_align_pattern["left"].RefPosition;
                    {
                        double destX = 0.0;
                        double destU = 0.0;
                        step_result = locateAndAlign.LocateWithAngleNoMove(pos_left.X, pos_left.Y,
                           recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X,
                           recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y,
                           recipe.AlignmentSetting.FirstPitchPosition.X,
                           recipe.AlignmentSetting.FirstPitchPosition.Y,
                           ref destX, ref destU);
                        Log.Info(this, "InitStartPointPicture 1 destX:{0}, destU:{1}", destX, destU);
                        // A nonzero result here throws at once, so the recipe's reference point is
                        // overwritten only after a successful calculation.
                        if (step_result != 0)
                        {
                            Log.Error(this, "LocateWithAngle error");
                            throw new Exception("定位检测起始点失败");
                        }
                        // The recipe object is changed in place. Any later reader of RefPoint,
                        // including a repeat of this method on the same recipe, starts from destX
                        // and destU rather than the earlier values. destU is stored as the Y
                        // coordinate.
                        recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X = destX;
                        recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y = destU;
                        // This overload has no leading flag and takes the corrected reference X
                        // and Y explicitly. The bool overloads used elsewhere receive only row and
                        // column values.
                        step_result = locateAndAlign.LocateDieWithAngle(recipe.MapLayoutSetting.RefField.Row, recipe.MapLayoutSetting.RefField.Col, //Reference Point
                            mScanObject_Inspect_Row, mScanObject_Inspect_Col, //First Point
                            recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X,
                            recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y);
                    }
                }

            }
            else
            {
                // The same reference-point correction as the align-mode-1 path above, but the
                // target die is m_minRow and m_minCol, located through the overload that takes a
                // false flag.
                if (settings.WaferAlign == (WaferAlignMode)1)
                {
                    var pos_left = recipe.AlignmentSetting.Dict_align_pattern["left"].RefPosition;
                    {
                        double destX = 0.0;
                        double destU = 0.0;
                        step_result = locateAndAlign.LocateWithAngleNoMove(pos_left.X, pos_left.Y,
                           recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X,
                           recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y,
                           recipe.AlignmentSetting.FirstPitchPosition.X,
                           recipe.AlignmentSetting.FirstPitchPosition.Y,
                           ref destX, ref destU);
                        Log.Info(this, "InitStartPointPicture 2 destX:{0}, destU:{1}", destX, destU);
                        if (step_result != 0)
                        {
                            Log.Error(this, "LocateWithAngle error");

                            throw new Exception("定位检测起始点失败");
                        }
                        recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X = destX;
                        recipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y = destU;
                        step_result = locateAndAlign.LocateDieWithAngle(false,
                            recipe.MapLayoutSetting.RefField.Row, recipe.MapLayoutSetting.RefField.Col, //Reference Point
                            m_minRow, m_minCol);
                    }
                }
                else
                {
                    step_result = locateAndAlign.LocateDieWithAngle(false,
                      recipe.MapLayoutSetting.RefField.Row, recipe.MapLayoutSetting.RefField.Col, //Reference Point
                      m_minRow, m_minCol);//First Point
                }
            }
            // One check covers the result of whichever LocateDieWithAngle call ran above. The same
            // exception message is used for every start-point failure in this method.
            if (step_result != 0)
            {
                Log.Error(this, "LocateDieWithAngle error");
                throw new Exception("定位检测起始点失败");
            }

            // An absent "Calibrate Settings" section falls back to an empty CustomSetting. The
            // "System Lens" query just below has no such fallback.
            CustomSetting calicsection = SystemSettingsProvider.Query("Calibrate Settings") ?? new CustomSetting();
            CalibrationSetting calibration = new CalibrationSetting(calicsection);

            CustomSetting systemLens = SystemSettingsProvider.Query("System Lens");
            // The lens selected as SystemLensSetting.CurrentLens supplies FocalPlaneDifference for
            // the focus moves. The swath angle later uses the recipe's InspectLen lens instead.
            SystemLensSetting lens = new SystemLensSettings(systemLens)[SystemLensSetting.CurrentLens];

            if (recipe.SetupParamSetting.WaferSetting.FocusMode == (FocusMode)1)
            {
                // If the hardware focus is missing or not ready, an exception is thrown before the
                // start-point, speed and angle setup below.
                if (m_hardwareFocus == null || (!m_hardwareFocus.Initialized))
                {
                    Log.Error(this, "activefocus plug error!");
                    throw new Exception("定位检测起始点失败");
                }
                else
                {
                    //移动标记点
                    m_stage.MoveA("Z", new double[] { pos_point_ref.Z});
                    // Hardware focus is started before the focus-map call. Mode 0 with null arrays
                    // is the same call used when no fitted points exist.
                    m_hardwareFocus.StartFocus();
                    step_result = m_stage.FocusMap(0, null,null,null);
                    if (step_result != 0)
                    {
                        Log.Error(this, "FocusMap error");
                        throw new Exception("定位检测起始点失败");
                    }
                }

            }else  if (recipe.SetupParamSetting.WaferSetting.FocusMode == (FocusMode)2)
            {
                // Focus mode 2 counts the stored focus results whose Result is 0. Fewer than three
                // such points fall back to mode 0. For example, five results with two zeros give
                // count 2, which leads to FocusMap(0, null, null, null).
                int count = 0;
                //移动标记点
                m_stage.MoveA("Z", new double[] { pos_point_ref.Z + lens.FocalPlaneDifference });
                // The stage is moved to the reference Z plus the focal plane difference before the
                // results are counted.
                foreach(KeyValuePair<string, Focusd_Result> kv in Die2DieDataManagement.GetInstance().FocusResult)
                {
                    if (kv.Value.Result == 0)
                    {
                        count++;
                    }
                }
                Log.Info(this, "FocusMap fit point count:{0}", count);
                if (count < 3)
                {
                    step_result = m_stage.FocusMap(0, null, null, null);
                    if (step_result != 0)
                    {
                        Log.Error(this, "FocusMap error, count:{0}", count);
                        throw new Exception("定位检测起始点失败");
                    }
                }
                else
                {
                    // The arrays are sized to the count from the first loop. The second loop
                    // applies the same Result == 0 filter, so index ends exactly at count as long
                    // as FocusResult is unchanged between the two loops.
                    int arrSize = count;
                    double[] x = new double[arrSize];
                    double[] y = new double[arrSize];
                    double[] z = new double[arrSize];
                    var index = 0;
                    PassiveFocus_Data passiveFocusData;
                    // Without passive focus data in the recipe, the points keep their own Z.
                    recipe.TryGet(out passiveFocusData);
                    foreach (KeyValuePair<string, Focusd_Result> kv in Die2DieDataManagement.GetInstance().FocusResult)
                    {
                        if (kv.Value.Result == 0)
                        {
                            x[index] = kv.Value.XYPos.X;
                            y[index] = kv.Value.XYPos.Y;
                            // Only ZPosCalcMode value 1 shifts each point by the focal plane
                            // difference. For example, ZPos 1.200 with a difference of 0.015
                            // stores 1.215. Otherwise the measured ZPos is used as is.
                            if (passiveFocusData != null && passiveFocusData.ZPosCalcMode == (enZPosCalcMode)1)
                            {
                                z[index] = kv.Value.ZPos + lens.FocalPlaneDifference;
                            }
                            else
                            {
                                z[index] = kv.Value.ZPos;
                            }
                            index++;
                        }
                    }
                    //移动标记点
                    step_result = m_stage.FocusMap(1, x, y, z);
                    // Mode 1 receives the fitted X, Y and Z triples. A nonzero result throws like
                    // the other focus failures.
                    if (step_result != 0)
                    {
                        Log.Error(this, "FocusMap error");
                        throw new Exception("定位检测起始点失败");
                    }
                }
            }
            else
            {
                //移动标记点
                m_stage.MoveA("Z", new double[] { pos_point_ref.Z + lens.FocalPlaneDifference });
                // Any focus mode other than 1 or 2 moves to the reference Z plus the focal plane
                // difference and requests a mode 0 focus map with no points.
                step_result = m_stage.FocusMap(0, null,null,null);
                if (step_result != 0)
                {
                    Log.Error(this, "FocusMap error");
                    throw new Exception("定位检测起始点失败");
                }
            }
            
            // The start point is the stage position after location and focus, plus the recipe scan
            // offsets divided by 1000. ScanOffset_V shifts X and ScanOffset shifts Y. For example,
            // X 12.0 with ScanOffset_V 500 gives 12.5.
            double strat_x = m_stage.GetCurrentPosition("X");
            double start_y = m_stage.GetCurrentPosition("Y");
            strat_x += recipe.InspectSetupPara.ScanOffset_V / 1000.0;
            start_y += recipe.InspectSetupPara.ScanOffset / 1000.0;
            // The scan object stores the start point and converts it into the capture point. The
            // stage then moves to that capture point rather than to the raw start.
            Die2DieDataManagement.GetInstance().MScanObject.SetStartInspectPoint(new PointD(strat_x,start_y));
            var start_pos = Die2DieDataManagement.GetInstance().MScanObject.GetCapturePoint();
            
            m_stage.VectorA(start_pos);


            Log.Info(this, "InitStartPoint", "beginstagept （{0}, {1})", start_pos.X, start_pos.Y);


            // 设定现在的设置
            // 指定线扫描相机的视野位置
            var getret = Die2DieDataManagement.GetInstance().MScanObject.AdjustViewPoint();
            
            // A failed viewpoint adjustment is only logged. Setup continues with velocity and
            // angle.
            if (getret != 0)
            {
                Log.Error(this, "InitStartPoint", "Linear camera adjust viewpoint failed. ");
            }


            // 取得Section信息
            m_Velocity = settings.AlignSpeed;
            Log.Info(this, "InitStartPoint", "Velocity {0}", m_Velocity);
            // The current X and Y velocities are saved in fields before both axes are switched to
            // AlignSpeed.
            m_last_v_X = m_stage.GetCurrentVelocity("X");
            m_last_v_Y = m_stage.GetCurrentVelocity("Y");
            m_stage.SetVelocity("X", m_Velocity);
            m_stage.SetVelocity("Y", m_Velocity);

            // The lens chosen here is looked up by the recipe's InspectLen key and is used only
            // for the swath-angle calculation.
            CustomSetting systemLensCustomSetting = SystemSettingsProvider.Query("System Lens") ?? new CustomSetting();
            SystemLensSettings lensSettings = new SystemLensSettings(systemLensCustomSetting);
            SystemLensSetting currentLens = lensSettings[recipe.InspectSetupPara.InspectLen];


            
            double angle = 0.0;
            WorkflowSetting settings2 = null;
            CustomSetting settingCollection2 = SystemSettingsProvider.Query("Workflow Setting");
            settings2 = new WorkflowSetting(settingCollection2);
            // Without BRStageConf, the angle is the lens OffsetAAL divided by 60. With it, the
            // angle is (Orth_X_Test + ScanAngleCompensate) / 60. For example, OffsetAAL 3 gives
            // 0.05, and Orth_X_Test 6 with compensation -3 also gives 0.05.
            if (!settings2.BRStageConf)
            {
                angle = (currentLens.OffsetAAL / 60.0);
                Log.Info(this, "InitStartPoint", "Orth_X_Test:{0}, OffsetAAL:{1}, angle:{2}", calibration.Orth_X_Test, currentLens.OffsetAAL, angle);
            }
            else
            {
                angle = calibration.Orth_X_Test / 60.0 + calibration.ScanAngleCompensate / 60.0;
            }
            Die2DieDataManagement.GetInstance().MScanObject.SetSwathAngle(angle);

        }
        /// <summary>
        /// The 3D counterpart of the picture start-point setup. It always takes the reference Z
        /// from the "die" pattern, ignores WaferAlign, does no focus mapping, and moves to the
        /// calibrated 3D base Z before reading the start position. Shapes other than 1 and 99 use
        /// the locate overload with its flag set to true.
        /// </summary>
        private void InitStartPoint3D()
        {
            var center = new PointD(0, 0);

            var locateAndAlign = new MarkAlignment();
            locateAndAlign.SetRecipe(recipe); //Step1,建立定位Die参考点和其他Die的连接
            var pos_point_ref = recipe.AlignmentSetting.Dict_align_pattern["die"].RefPosition;

            m_stage.MoveA("Z", new double[] { pos_point_ref.Z });

            var step_result = 0;
            //定位检测起始点
            if ((WaferShape)1 == recipe.SetupParamSetting.WaferSetting.WaferShape || (WaferShape)99 == recipe.SetupParamSetting.WaferSetting.WaferShape)
            {
                //Step2，定位起始Die对应位置
                int mScanObject_Inspect_Row = 0;
                int mScanObject_Inspect_Col = 0;
                int mScanObject_Inspect_DPO = 0;
                Die2DieDataManagement.GetInstance().MScanObject.GetInspectRowCol(ref mScanObject_Inspect_Row, ref mScanObject_Inspect_Col, ref mScanObject_Inspect_DPO);

                step_result = locateAndAlign.LocateDieWithAngle(false,
                recipe.MapLayoutSetting.RefField.Row, recipe.MapLayoutSetting.RefField.Col, //Reference Point
                mScanObject_Inspect_Row, mScanObject_Inspect_Col);//First Point
            }
            else
            {
                step_result = locateAndAlign.LocateDieWithAngle(true,
                    recipe.MapLayoutSetting.RefField.Row, recipe.MapLayoutSetting.RefField.Col, //Reference Point
                     m_minRow, m_minCol); //First Point
            }
            // Both locate branches are checked here, and a failure throws before any Z, velocity
            // or angle change.
            if (step_result != 0)
            {
                Log.Error(this, "LocateDieWithAngle error");
                throw new Exception("定位检测起始点失败");
            }

            CustomSetting calicsection = SystemSettingsProvider.Query("Calibrate Settings") ?? new CustomSetting();
            CalibrationSetting calibration = new CalibrationSetting(calicsection);
            
            CustomSetting calcSection = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting calibrationSetting = new CalibrationSetting(calcSection);
            
            //Step7,平台移动到3D工作距离
            double Z = calibrationSetting.BaseZ3D;
            // The start point below is read after the stage reaches BaseZ3D, so only the X and Y
            // from die location feed into it.
            m_stage.MoveA("Z", new double[] { Z });
            

            double strat_x = m_stage.GetCurrentPosition("X");
            double start_y = m_stage.GetCurrentPosition("Y");
            strat_x += recipe.InspectSetupPara.ScanOffset_V / 1000.0;
            start_y += recipe.InspectSetupPara.ScanOffset / 1000.0;
            Die2DieDataManagement.GetInstance().MScanObject.SetStartInspectPoint(new PointD(strat_x, start_y));
            var start_pos = Die2DieDataManagement.GetInstance().MScanObject.GetCapturePoint();
            m_stage.VectorA(start_pos);
            
            Log.Info(this, "InitStartPoint", "beginstagept （{0}, {1})", start_pos.X, start_pos.Y);


            // 设定现在的设置
            // 指定线扫描相机的视野位置

            var getret = Die2DieDataManagement.GetInstance().MScanObject.AdjustViewPoint();
            // As in the 2D path, a failed viewpoint adjustment is logged but does not stop setup.
            if (getret != 0)
            {
                Log.Error(this, "InitStartPoint", "Linear camera adjust viewpoint failed. ");
            }


            // 获取Section信息
            CustomSetting settingCollection = SystemSettingsProvider.Query("Workflow Setting");
            WorkflowSetting settings = new WorkflowSetting(settingCollection);

            // 取得Section信息
            m_Velocity = settings.AlignSpeed;
            Log.Info(this, "InitStartPoint", "Velocity {0}", m_Velocity);
            // The X and Y velocities are saved before AlignSpeed is applied, the same way as in
            // the 2D path.
            m_last_v_X = m_stage.GetCurrentVelocity("X");
            m_last_v_Y = m_stage.GetCurrentVelocity("Y");
            m_stage.SetVelocity("X", m_Velocity);
            m_stage.SetVelocity("Y", m_Velocity);



            //检查镜头是否3D

            bool get3D = false;
            CustomSetting systemLensCustomSetting = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lensSettings = new SystemLensSettings(systemLensCustomSetting);

            SystemLensSetting currentLens = null;
            var keys = lensSettings.Keys;
            // The first lens whose Support3D is true, in the order of the Keys collection, becomes
            // the 3D lens. Later 3D lenses are not considered.
            foreach(string key in keys)
            {
                SystemLensSetting item = lensSettings[key];
                if(item.Support3D == true)
                {
                    currentLens = lensSettings[key];
                    get3D = true;
                    break;
                }
            }
            // With no 3D-capable lens, the method logs and returns after the stage and velocity
            // changes above, and the swath angle is not set.
            if(get3D == false)
            {
                Log.Error(this, "AdjustViewPoint no 3D len. ");
                return;
            }


            // The 3D swath angle uses only Orth_X_Test / 60, without the lens offset or the scan
            // angle compensation.
            double angle = calibration.Orth_X_Test / 60.0;
            Die2DieDataManagement.GetInstance().MScanObject.SetSwathAngle(angle);
        }

        /// <summary>
        /// 扫描检测前准备
        /// </summary>
        /// <returns></returns>
        private int PrevScanProc()
        {
            // Any inspect craft other than value 2 takes the 2D picture preparation. Value 2 takes
            // the 3D one. Each returns 0 on success and 1 on failure.
            if ((InspectCraft)2!= recipe.SetupParamSetting.WaferSetting.InspectCraft)
            {
                return PrevScanProcPicture();
            }
            else
            {
                return PrevScanProc3D();
            }
        }

        /// <summary>
        /// Starts the scan object, starts and stops a snap on the line camera, then switches it to
        /// triggering before setting exposure and gain. Snapping restarts only after the parameters
        /// are set.
        /// </summary>
        private int PrevScanProcPicture()
        {
            Die2DieDataManagement.GetInstance().MScanObject.StartScan();
            camera_line.StartSnap();
            camera_line.StopSnap();
            camera_line.StartTrigger();
            var expotime = recipe.InspectSetupPara.InspectCamera_ExpuseTime;
            var ag = recipe.InspectSetupPara.AG;
            var dg = recipe.InspectSetupPara.DG;
            Log.Info(this, "PrevScanProc", "ExpuseTime:{0}, AG:{1}, DG:{2}", expotime, ag, dg);
            var resultcode = 0;
            try
            {
                // The exposure time is cast to int, which truncates, so 99.7 becomes 99.
                camera_line.SetStage((int)expotime);
                camera_line.SetGain(ag, dg);
            }
            catch (Exception ex)
            {
                Log.Error(this, "PrevScanProc", "camera_line set para error,info is {0}.", ex.Message);
                resultcode = 1;
            }

            // A failed parameter set is retried once with the same values. A second exception
            // returns 1 before snapping restarts or the stage moves.
            if (resultcode != 0)
            {
                try
                {
                    camera_line.SetStage((int)expotime);
                    camera_line.SetGain(ag, dg);
                }
                catch (Exception ex)
                {
                    Log.Error(this, "PrevScanProc", "camera_line set para error,info is {0}.", ex.Message);
                    return 1;
                }
                resultcode = 0;
            }

            camera_line.StartSnap();
            //取得当前stage位置
            var CurrentStagePosX = m_stage.GetCurrentPosition("X");
            var CurrentStagePosY = m_stage.GetCurrentPosition("Y");
            //取得位置参数
            Die2DieDataManagement.GetInstance().MScanObject.GetParameter(ref m_PrepareDistanceX, ref m_PrepareDistanceY,ref m_StepCompX);
            Log.Info(this, "SnakeScanLine", "GetParameter: stepCompX is {0}", m_StepCompX);
            //移动到预备位置
            var CurrentStagePos = new PointD(0, 0);
            // The prepare position is the current position plus the prepare distance on each axis.
            // For example, X 10.0 with a distance of 2.5 gives 12.5.
            CurrentStagePos.X = CurrentStagePosX + m_PrepareDistanceX;
            CurrentStagePos.Y = CurrentStagePosY + m_PrepareDistanceY;
            m_stage.VectorA(CurrentStagePos);

            // The inspect task starts only after the stage reaches the prepare position. A nonzero
            // return becomes 1.
            var getret = Die2DieDataManagement.GetInstance().StartInspectTask();
            if (getret != 0)
            {
                Log.Error(this, "PrevScanProc", "StartInspectTask error.");
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The 3D preparation only stops the 3D camera's snap. It sets no exposure or gain and
        /// otherwise repeats the prepare move and task start of the 2D path.
        /// </summary>
        private int PrevScanProc3D()
        {
            var resultcode = 0;

            Die2DieDataManagement.GetInstance().MScanObject.StartScan();
            camera_line_3d.StopSnap();
            //取得当前stage位置
            var CurrentStagePosX = m_stage.GetCurrentPosition("X");
            var CurrentStagePosY = m_stage.GetCurrentPosition("Y");
            //取得位置参数
            Die2DieDataManagement.GetInstance().MScanObject.GetParameter(ref m_PrepareDistanceX, ref m_PrepareDistanceY, ref m_StepCompX);
            Log.Info(this, "SnakeScanLine", "GetParameter: stepCompX is {0}", m_StepCompX);
            //移动到预备位置
            var CurrentStagePos = new PointD(0, 0);
            CurrentStagePos.X = CurrentStagePosX + m_PrepareDistanceX;
            CurrentStagePos.Y = CurrentStagePosY + m_PrepareDistanceY;
            m_stage.VectorA(CurrentStagePos);

            var getret = Die2DieDataManagement.GetInstance().StartInspectTask();
            if (getret != 0)
            {
                Log.Error(this, "PrevScanProc", "StartInspectTask error.");
                return 1;
            }

            return 0;
        }
        public int SetPicRowCol()
        {
            // The same craft test as PrevScanProc chooses the 2D or 3D count calculation. The log
            // line records which path was taken.
            if ((InspectCraft)2 != recipe.SetupParamSetting.WaferSetting.InspectCraft)
            {
                Log.Info(this, "SetPicRowCol", "*****2d");
                return SetPicRowColPicture();
            }
                
            else
            {
                Log.Info(this, "SetPicRowCol", "*****3d");
                return SetPicRowCol3D();
            }
        }
        /// <summary>
        /// The first scan field's first and second points give inclusive die counts. For example,
        /// min (2,3) and max (6,5) give 5 columns and 3 rows. The column span is multiplied by
        /// PitchSize.Height and the row span by PitchSize.Width.
        /// </summary>
        public int SetPicRowColPicture()
        {
            Point minPoint = ListScanField[0][0];
            Point maxPoint = ListScanField[0][1];
            m_Inspect_Die_Col = maxPoint.X - minPoint.X + 1;
            m_Inspect_Die_Row = maxPoint.Y - minPoint.Y + 1;
            double Side_col_2D = m_Inspect_Die_Col * recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            double Side_row_2D = m_Inspect_Die_Row * recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width;
            
            // Scan columns equal the span divided by the usable camera height, rounded up, plus
            // one. The usable height is the pixel height minus OverlayY, times the pixel size
            // divided by 1000. For example, a span of 50 over (2048 - 48) × 5 / 1000 = 10 gives 5
            // + 1 = 6.
            m_Inspect_Col = (int)(Math.Ceiling(Side_col_2D / ((double)(camera_line.CurrentSize.Height - scanningSetting.OverlayY) * recipe.InspectSetupPara.SizeScanPixel.Height / 1000.0))) + 1;

            // Only craft value 0 sets the strip step and the row count. Other crafts leave
            // m_StripCount4Die_Step and m_Inspect_Row unchanged.
            if ((InspectCraft)0 == recipe.SetupParamSetting.WaferSetting.InspectCraft)
            {
                // If the pitch width is less than the full camera width in length units, with no
                // overlay removed, one strip covers a die, so rows equal die rows.
                if (recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width < camera_line.CurrentSize.Width * recipe.InspectSetupPara.SizeScanPixel.Width / 1000.0)
                {
                    m_StripCount4Die_Step = 1;
                    m_Inspect_Row = m_Inspect_Die_Row;
                }
                else
                {
                    // Otherwise the strips per die are the truncated quotient plus one. For
                    // example, pitch 30 over (4096 - 96) × 5 / 1000 = 20 gives 1 + 1 = 2. An exact
                    // multiple, such as pitch 40, still adds one and gives 3.
                    m_StripCount4Die_Step = (int)(recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width / ((double)(camera_line.CurrentSize.Width - scanningSetting.OverlayX) * recipe.InspectSetupPara.SizeScanPixel.Width / 1000.0)) + 1;
                    m_Inspect_Row = m_StripCount4Die_Step * m_Inspect_Die_Row;
                }
            }

            return 0;
        }
        public int SetPicRowCol3D()
        {
            // The 3D count sets only the die counts and the column count. It uses the 3D camera
            // height and SizeScanPixel3D, and it does not compute strips or inspect rows.
            Point minPoint = ListScanField[0][0];
            Point maxPoint = ListScanField[0][1];
            m_Inspect_Die_Col = maxPoint.X - minPoint.X + 1;
            m_Inspect_Die_Row = maxPoint.Y - minPoint.Y + 1;
            Log.Info(this, "SetPicRowCol3D", "m_Inspect_Die_Col:{0}, m_Inspect_Die_Row:{1}",
                m_Inspect_Die_Col, m_Inspect_Die_Row);
            double Side_col_3D = m_Inspect_Die_Col * recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            double Side_row_3D = m_Inspect_Die_Row * recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width;

            m_Inspect_Col = (int)(Math.Ceiling(Side_col_3D / ((double)(camera_line_3d.CurrentSize.Height - scanningSetting.OverlayY) * recipe.InspectSetupPara.SizeScanPixel3D.Height / 1000.0))) + 1;

            Log.Info(this, "InitInspectData", "******m_Inspect_Col:{0},height:{1}, pixel:{2}",
                m_Inspect_Col,camera_line_3d.CurrentSize.Height, recipe.InspectSetupPara.SizeScanPixel3D.Height);
            return 0;
        }

        /// <summary>
        /// Computes scan pitches and parameters first. A nonzero InitScanParams result is returned
        /// before any per-run state changes. On success, the required stripe count is taken from
        /// m_Inspect_Row as set by the row and column calculation.
        /// </summary>
        private int InitInspectData()
        {
            var recipe = this.recipe;

            var foundations = new Grid(recipe.TotalRow, recipe.TotalCol);
            InitScanPitchs();
            var result = InitScanParams();
            Log.Info(this, "InitInspectData", "InitScanParams result:{0}",result);

            if (result != 0)
                return result;

            //Scan阶段

            m_Cur_defectData.RequiredScanStripeCnt = m_Inspect_Row;

            // Defect numbering restarts at 1, the begin time is stamped, and the result-thread
            // exit flag is cleared for the new run.
            m_defectSeq = 1;

            m_Cur_defectData.timeBeginInspect = DateTime.Now;
            bResultThd_ExitFlag = false;

            return 0;
        }

        // 等待载片动作完成
        private int WaitWaferLoaded()
        {
            // Polls every 500 ms. The checks run in a fixed order: halted returns 255, simulation
            // returns 0, a missing or completed check task returns 255, and a wafer in the
            // Scanning state returns 0. Because halted is tested first, a halt wins even in
            // simulation.
            int result;

            while (true)
            {
                if (halted)
                {
                    result = 255;
                    break;
                }
                if (Global.IsSimulate)
                {
                    result = 0;
                    break;
                }

                if (ModelingHelper.Instance.TaskForCheck == null || ModelingHelper.Instance.TaskForCheck.IsCompleted)
                {
                    Log.Error(this, "Thread_Inspect:WaitWaferLoaded(): ModelingHelper.Instance.TaskForCheck is null or IsCompleted");
                    result = 255;
                    break;
                }

                var _curWafer = Picasso.Auto.Device.WaferInspector.Instance.WaferOnStage;
                // A wafer on stage that is not yet in the Scanning state keeps the loop waiting.
                // The matching wafer is kept as m_current_wafer.
                if (_curWafer != null && _curWafer.ScanState == enWaferScanState.Scanning)
                {
                    m_current_wafer = _curWafer;
                    Log.Error(this, "Thread_Inspect:WaitWaferLoaded(): Load wafer to stage succeeded. WID = {0}", m_current_wafer.WaferID);
                    result = 0;
                    break;
                }

                System.Threading.Thread.Sleep(500);
            }
            return result;
        }

        /// <summary>
        /// Resets the per-wafer image, result, exit and skip state, stamps the begin time and sets
        /// progress to zero, then raises the progress event. StartingOne is raised last, with the
        /// wafer as sender, and is skipped when it has no subscribers.
        /// </summary>
        private void OnStartAWafer(WaferData _curWafer)
        {
            m_bReceivedLastImage = false;
            m_bAWaferResultFinished = false;
            // The scan finish time is reset to long.MaxValue here.
            m_ScanFinshedTime = long.MaxValue;
            m_InspThdExitFlag = false;
            m_SkipCuase = enSkipCause.none;

            args.BeginTime = AT.Misc.DTime.Ticks;

            //开始这Wafer检测的信号
            args.Message = _curWafer.WaferID + ":开始扫描...";
            _curWafer.ScanPercent = 0F;
            OnProgressChanged();

            if (StartingOne != null)
                StartingOne(_curWafer, EventArgs.Empty);
        }


        #endregion
    }
}
