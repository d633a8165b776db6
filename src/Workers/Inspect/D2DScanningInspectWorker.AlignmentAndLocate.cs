using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Bach.Job.Measure;
using AT.Workflow.Forms;
using AT.Exposure.Recipes;
using AT.Products.Recipes;
using AT.Misc;
using AT.Logging;
using AT.Products.Devices;
using AT.Products.Arithmetic;
using AT.Kernel;
using AT.Settings;
using AT.Alignment;
using System.Diagnostics;
using AT.WaferStage.Common;

namespace AT.Workflow.Workers.Inspect
{
    partial class D2DScanningInspectWorker : IInspectWorker
    {
        private void GlobalAlignmentPatternBackup()
        {
            D2DAlignmentResult d2dResult = null;
            List<D2DAlignmentResult> results = null;
            double orinTheta = 0;
            double orinThetaInspect = 0;
            double deltaAngle = 0;
            bool isFirstTail = true;
            int nSleep = 500;
            PointD alignPoint = new PointD(0, 0);
            PointD totalOffset = new PointD(0, 0);
            CustomSetting systemLensSettings = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lensSettings = new SystemLensSettings(systemLensSettings);
            SystemLensSetting setting = lensSettings[recipe.InspectSetupPara.InspectLen];
            IMicroscope lensManipulator = PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope;
            if (SystemLensSetting.CurrentLens != recipe.InspectSetupPara.InspectLen)
            {
                bool flag = lensManipulator.Switch(new SwitchSetting(setting.Name, setting.SwitchPosition));
                if (!flag)
                {
                    //This lens is not exists.
                    args.BeginTime = DTime.Ticks;
                    args.Message = "切换镜头失败";
                    OnProgressChanged();
                    return;
                }

                m_alignment.SwitchLens(recipe.InspectSetupPara.InspectLen);
                SystemLensSetting.CurrentLens = recipe.InspectSetupPara.InspectLen;
            }

            var scanSetting = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting scanningSetting = new ScanningSetting(scanSetting);

            int ret = m_stage.MoveA("Z", new double[1]);
            if (ret != 0)
            {
                args.BeginTime = DTime.Ticks;
                args.Message = "移动 Z 轴失败";
                OnProgressChanged();
            }
            else
            {
                m_alignment.SetDieParam(recipe.SetupParamSetting.ManAlignmentSetting.RefPoint,
                    recipe.SetupParamSetting.ManAlignmentSetting.RotateAngle,
                    recipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Height,
                    recipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Width,
                    recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width,
                    recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height,
                    recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width,
                    recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height,
                    camera.CurrentSize.Width,
                    camera.CurrentSize.Height,
                    scanningSetting.OverlayX,
                    scanningSetting.OverlayY);


                ret = m_stage.MoveA("Z", new double[] { recipe.SetupParamSetting.ManAlignmentSetting.RefPointZ });
                if (ret != 0)
                {
                    args.BeginTime = DTime.Ticks;
                    args.Message = "移动 Z 轴失败";
                    OnProgressChanged();
                }
                else
                {
                    m_alignment.D2DMatchParamSet(recipe);
                    m_hardwareFocus.WriteSubstrate(0);
                    if (isFirstTail)
                    {
                        alignPoint.X = m_stage.GetCurrentPosition("X");
                        alignPoint.Y = m_stage.GetCurrentPosition("Y");

                        string tempRefPatternPath = Path.Combine(Global.StartupPath, "refpattern.bmp");
                        recipe.RefPattern.Save(tempRefPatternPath);

                        //1.对准第一小片上的参考点
                        m_hardwareFocus.StartFocus();
                        Thread.Sleep(2000);
                        m_hardwareFocus.Stop();
                        d2dResult = m_alignment.D2DMatchPattern(camera.CurrentNativeImage.ToBitmap(), recipe.RefPattern, alignPoint);
                        m_hardwareFocus.StartFocus();
                        Thread.Sleep(500);

                        if (d2dResult == null || !d2dResult.Successed)
                        {
                            throw new AutoAlignmentException("GlobalAlignment:D2DMatchPattern: Cannot find ref align point 1", 1);
                        }

                        m_alignment.SetRef(d2dResult.MarkPoint.X, d2dResult.MarkPoint.Y);

                        args.BeginTime = DTime.Ticks;
                        args.Message = "设置参考点...成功";
                        OnProgressChanged();

                        if (halted)
                        {
                            return;
                        }

                        //2.对准样片上的4个DIE
                        results = m_alignment.D2DMatch(recipe);
                        if (results == null || (results.Count != 4 && results.Count != 6))
                        {
                            throw new AutoAlignmentException("GlobalAlignment:D2DMatchPattern: Alignment failed.", 2);
                        }

                        if (!(results[0].Successed && results[1].Successed && results[2].Successed && results[3].Successed))
                        {
                            throw new AutoAlignmentException("GlobalAlignment:D2DMatchPattern: Alignment failed.", 3);
                        } 
                        if (6 == results.Count && !(results[4].Successed && results[5].Successed))
                        {
                            throw new AutoAlignmentException("GlobalAlignment:D2DMatchPattern: Alignment failed.", 3);
                        }

                        args.BeginTime = DTime.Ticks;
                        args.Message = "匹配对准DIE...成功";
                        OnProgressChanged();

                        if (halted)
                        {
                            return;
                        }
                        //根据上面返回的结果计算正交角度
                        orinTheta = m_alignment.D2DOrth(results);
                        //获取 试验片正交角度
                        CustomSetting calibrateMent = SystemSettingsProvider.Query("Calibrate Settings");
                        CalibrationSetting settings = new CalibrationSetting(calibrateMent);
                        orinThetaInspect = settings.CaliOrth_Y;
                        //与对准好的做差得到需要旋像整的角度
                        deltaAngle = recipe.SetupParamSetting.ManAlignmentSetting.RotateAngle - (orinTheta - orinThetaInspect) / 60;
                        double cur = m_stage.GetCurrentPosition("R");
                        Log.Info(this, "SnakeScanLine", "duAngle = {0}, m_recipe.RotateAngle={1}, cur={2}", deltaAngle, recipe.SetupParamSetting.ManAlignmentSetting.RotateAngle, m_stage.GetCurrentPosition("R"));
                        //进行角度旋转
                        ret = m_stage.MoveA("R", new double[] { deltaAngle });

                        if (ret != 0)
                        {
                            args.BeginTime = DTime.Ticks;
                            args.Message = "移动 R 轴失败";
                            OnProgressChanged();
                        }
                        else
                        {
                            Thread.Sleep(nSleep);

                            args.BeginTime = DTime.Ticks;
                            args.Message = "旋正样片...成功";
                            OnProgressChanged();

                            if (halted)
                            {
                                return;
                            }

                            //重新对准
                            double theta = ((deltaAngle - cur) * Math.PI) / 180;
                            alignPoint.X = (d2dResult.MarkPoint.X * Math.Cos(theta)) - (d2dResult.MarkPoint.Y * Math.Sin(theta));
                            alignPoint.Y = (d2dResult.MarkPoint.Y * Math.Cos(theta)) + (d2dResult.MarkPoint.X * Math.Sin(theta));
                            m_stage.VectorA(alignPoint);
                            Thread.Sleep(nSleep);

                            alignPoint.X = m_stage.GetCurrentPosition("X");
                            alignPoint.Y = m_stage.GetCurrentPosition("Y");
                            m_hardwareFocus.Stop();
                            d2dResult = m_alignment.D2DMatchPattern(camera.CurrentNativeImage.ToBitmap(), recipe.RefPattern, alignPoint);
                            if (d2dResult == null || !d2dResult.Successed)
                            {
                                throw new AutoAlignmentException("GlobalAlignment:D2DMatchPattern: Cannot find ref align point 2.", 3);
                            }
                            if (halted)
                            {
                                return;
                            }

                            m_hardwareFocus.StartFocus();
                            Thread.Sleep(500);

                            m_alignment.SetDieParam(d2dResult.MarkPoint,
                                deltaAngle,
                                recipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Height,
                                recipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Width,
                                recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width,
                                recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height,
                                recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width,
                                recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height,
                                camera.CurrentSize.Width,
                                camera.CurrentSize.Height,
                                scanningSetting.OverlayX,
                                scanningSetting.OverlayY);

                            recipe.SetupParamSetting.ManAlignmentSetting.RefPoint = d2dResult.MarkPoint;
                        }
                    }
                }
            }
        }

        private void GlobalAlignmentUnpattern()
        {
            int nSleep = 500;
            PointD point2 = new PointD(0, 0);
            PointD point1 = new PointD(0, 0);
            CustomSetting settings = SystemSettingsProvider.Query("Workflow Setting");
            WorkflowSetting workflowSetting = new WorkflowSetting(settings);
            var enclosed = workflowSetting.EnclosedPosition;
            int ret = 0;

            ret = m_stage.MoveA("R", new double[] { 0 });
            if (ret != 0)
            {
                args.BeginTime = DTime.Ticks;
                args.Message = "移动 R 轴失败";
                OnProgressChanged();
            }
            else
            {
                ret = m_stage.MoveA("Z", new double[] { enclosed.Z });
                if (ret != 0)
                {
                    args.BeginTime = DTime.Ticks;
                    args.Message = "移动 Z 轴失败";
                    OnProgressChanged();
                }
                else
                {
                    CustomSetting calibrateMent = SystemSettingsProvider.Query("Calibrate Settings");
                    double defaultOrth = 0;
                    calibrateMent["#Orth_X_Test"] = defaultOrth;
                    calibrateMent["#Orth_Y_Test"] = defaultOrth;
                    Log.Info(this, "after align Orth_Y_Test={0}.", defaultOrth);
                    SystemSettingsProvider.SubmitAndSave(calibrateMent);
                    SystemSettingsProvider.Load();

                    m_alignment.SetDieParam(recipe.SetupParamSetting.ManAlignmentSetting.RefPoint,
                        0,
                        recipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Height,
                        recipe.SetupParamSetting.MapDieData.MapDieDataParam.FieldSize.Width,
                        recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width,
                        recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height,
                        recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width,
                        recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height,
                        camera.CurrentSize.Width,
                        camera.CurrentSize.Height,
                        scanningSetting.OverlayX,
                        scanningSetting.OverlayY);

                    ret = m_stage.MoveA("Z", new double[] { recipe.SetupParamSetting.ManAlignmentSetting.RefPointZ });
                    if (ret != 0)
                    {
                        args.BeginTime = DTime.Ticks;
                        args.Message = "移动 Z 轴失败";
                        OnProgressChanged();
                    }
                    else
                    {
                        CustomSetting systemLenSettings = SystemSettingsProvider.Query("System Lens");
                        SystemLensSettings lensSettings = new SystemLensSettings(systemLenSettings);
                        string minMagLen = lensSettings.GetMinMagLen();
                        if (minMagLen == null || minMagLen == "")
                        {
                            args.BeginTime = DTime.Ticks;
                            args.Message = "镜头配置错误";
                            OnProgressChanged();
                            return;
                        }
                        SystemLensSetting setting = lensSettings[minMagLen];
                        IMicroscope lensManuplator = PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope;
                        bool flag = lensManuplator.Switch(new SwitchSetting(setting.Name, setting.SwitchPosition));
                        if (!flag)
                        {
                            //This lens is not exists.
                            args.BeginTime = DTime.Ticks;
                            args.Message = "切换镜头失败";
                            OnProgressChanged();
                            return;
                        }
                        else
                        {
                            SystemLensSetting.CurrentLens = (setting.Name);

                            m_alignment.SwitchLens(SystemLensSetting.CurrentLens);
                            Log.Info(this, "GlobalAlignmentUnpattern", "Switch Len = {0}", setting.Name);

                        if (recipe.SetupParamSetting.WaferSetting.FocusMode == FocusMode.AF)
                        {
                                m_hardwareFocus.WriteSubstrate(0);
                                Thread.Sleep(nSleep);
                                m_hardwareFocus.StartFocus();
                                //autoFocus
                                Thread.Sleep(3000);
                                if (CheckDefocus() != 0)
                                {
                                    throw new NullReferenceException("WDI is out of focus");
                                }
                            }

                            if (SystemLensSetting.CurrentLens != recipe.InspectSetupPara.InspectLen)
                            {
                                setting = lensSettings[recipe.InspectSetupPara.InspectLen];
                                flag = lensManuplator.Switch(new SwitchSetting(setting.Name, setting.SwitchPosition));
                                if (!flag)
                                {
                                    //This lens is not exists.
                                    args.BeginTime = DTime.Ticks;
                                    args.Message = "切换镜头失败";
                                    OnProgressChanged();
                                    throw new NullReferenceException("alignmnet");
                                }
                                m_alignment.SwitchLens(recipe.InspectSetupPara.InspectLen);
                                SystemLensSetting.CurrentLens = recipe.InspectSetupPara.InspectLen;
                            }
                            CustomSetting settings1 = SystemSettingsProvider.Query("Workflow Setting");
                            WorkflowSetting setting1 = new WorkflowSetting(settings1);

                            m_stage.SetVelocity("X", setting1.AlignSpeed);
                            m_stage.SetVelocity("Y", setting1.AlignSpeed);
                            Log.Info(this, "GlobalAlignmentUnpattern", "Z pos = {0} after len:{1} focus", m_stage.GetCurrentPosition("Z"), setting.Name);
                        }
                    }
                }
            }
        }

        public static void LocateDefect(ProductSetupRecipe setupRecipe, int dieRow, int dieCol, int smallPicRow, int smallPicCol,
            int defectX, int defectY, ref double destStageX, ref double destStageY, ref double destOffsetX, ref double destOffsetY)
        {
#if !(DEBUG || UnitTest)
            if (Global.IsSimulate) return;
#endif
            if (setupRecipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.Pic3D)
            {
                LocateDefect3D(setupRecipe, dieRow, dieCol, smallPicRow, smallPicCol,
                    defectX, defectY, ref destStageX, ref destStageY, ref destOffsetX, ref destOffsetY);
            }
            else
            {
                LocateDefectPic(setupRecipe, dieRow, dieCol, smallPicRow, smallPicCol,
                defectX, defectY, ref destStageX, ref destStageY, ref destOffsetX, ref destOffsetY);
            }
        }

        public static void LocateDefectPic(ProductSetupRecipe setupRecipe, int dieRow, int dieCol, int smallPicRow, int smallPicCol,
            int defectX, int defectY, ref double destStageX, ref double destStageY, ref double destOffsetX, ref double destOffsetY)
        {
            IWaferStage m_stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage), false);

            CustomSetting settings = SystemSettingsProvider.Query("Workflow Setting");
            WorkflowSetting setting = new WorkflowSetting(settings);

            double markOffsetX = 0;
            double markOffsetY = 0;

            if (setupRecipe.AlignmentSetting.MarkOffset != null)
            {
                markOffsetX = setupRecipe.AlignmentSetting.MarkOffset.X;
                markOffsetY = setupRecipe.AlignmentSetting.MarkOffset.Y;
            }
            double ref_x = 0;
            double ref_y = 0;
            //判断标准中设置的位置模式如果为Rotate 则到对准中设置的R轴旋转坐标做下述处理
            //否则为globalPitch，直接通过case中传入的setupRecipe.AlignmentSetting.FirstPitchPosition取得
            WorkflowSetting WFL_AlignSetting;
            CustomSetting Settings = SystemSettingsProvider.Query("Workflow Setting");
            WFL_AlignSetting = new WorkflowSetting(Settings);
            if (WFL_AlignSetting.WaferAlign != WaferAlignMode.Global)
            {
                ref_x = setupRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X - markOffsetX;
                ref_y = setupRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y + markOffsetY;
            }
            else
            {
                ref_x = setupRecipe.AlignmentSetting.FirstPitchPosition.X;
                ref_y = setupRecipe.AlignmentSetting.FirstPitchPosition.Y;
            }

            int refRow = setupRecipe.MapLayoutSetting.RefField.Row;
            int refCol = setupRecipe.MapLayoutSetting.RefField.Col;

            double pitchSizeWidth = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width;
            double pitchSizeHeight = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;

            double AreaScaningWidth = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width -
                                      setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double AreaScaningHeight = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height -
                                       setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            //获取L3ds小片与相机的横纵比例
            ILineCamera LinecameraDevice = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.Pic) as ILineCamera;

            //获取图像对应mm为单位尺寸
            CustomSetting systemLenSettings = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lensSettings = new SystemLensSettings(systemLenSettings);
            SystemLensSetting setting1 = lensSettings[setupRecipe.InspectSetupPara.InspectLen];

            double pixelX = setting1.PixelX_line;
            double pixelY = setting1.PixelY_line;

            //获取XY轴轨迹转角度
            CustomSetting settings2 = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting setting2 = new CalibrationSetting(settings2);
            double xR = setting2.CaliOrth_StageXScale;
            double yR = setting2.CaliOrth_StageYScale;

            //获取OverLap值
            CustomSetting settings3 = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting setting3 = new ScanningSetting(settings3);
            int overlapX = setting3.OverlayX;
            int overlapY = setting3.OverlayY;

            double adOrth = setting2.CaliOrth_X / 60 * Math.PI / 180; //标定新引进
            SystemLensSetting setting4 = setting1;
            double aalOrth = setting4.OffsetAAL / 60 * Math.PI / 180;
            double testOrth = 0;
            if (setupRecipe.SetupParamSetting.WaferSetting.WaferInspectMode == Wafer_InspectMode.InspectWafer)
            {
                testOrth = setting2.Orth_X_Test;
            }
            else
            {
                testOrth = setting2.CaliOrth_X;
            }
            double ThetaR = 0;
            if (setting.BRStageConf)
            {
                ThetaR = testOrth / 60 * Math.PI / 180;
            }
            else
            {
                ThetaR = (testOrth + setting4.OffsetAAL) / 60 * Math.PI / 180;
            }
            int picWidth = LinecameraDevice.CurrentSize.Width;
            int picHeight = LinecameraDevice.CurrentSize.Height;
            int smallPicWidth = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicWidth;
            int smallPicHeight = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicHeight;
            int scanWidth = picWidth % smallPicWidth == 0 ?
                (picWidth / smallPicWidth) : ((picWidth) / smallPicWidth + 1);
            int scanHeight = picHeight % smallPicHeight == 0 ?
                (picHeight / smallPicHeight) : ((picHeight) / smallPicHeight + 1);
            int CurrentRow = smallPicCol / scanWidth;
            int CurrentCol = smallPicRow / scanHeight;
            int deltaDieRow = refRow - dieRow;
            int deltaDieCol = dieCol - refCol;

            destOffsetX =
                (double)deltaDieCol * pitchSizeWidth * 1000 +
                (
                        CurrentRow * (picWidth - overlapX) +
                        smallPicCol % scanWidth * smallPicWidth +
                        defectX - overlapX
                ) * pixelX;
            destOffsetY =
                ((deltaDieRow + 1) * pitchSizeHeight - AreaScaningHeight) * 1000 -  //加一个Pitch，误差已经太大，引用抽屉位置
                    (
                        CurrentCol * (picHeight - overlapY) + smallPicRow % scanHeight *
                        smallPicHeight + defectY - overlapY
                    ) * pixelY;

            double tempx = ref_x;
            double tempy = ref_y;
            if (!setting.BRStageConf)
            {
                tempy = ref_x * Math.Sin(ThetaR) + ref_y * Math.Cos(ThetaR);
                tempx = ref_x * Math.Cos(ThetaR) - ref_y * Math.Sin(ThetaR);
            }

            destStageX = tempx + (destOffsetX * Math.Sin(ThetaR) + destOffsetY * Math.Cos(ThetaR)) / 1000;
            destStageY = tempy - (destOffsetX * Math.Cos(ThetaR) - destOffsetY * Math.Sin(ThetaR)) / 1000;
        }


        public static void LocateDefect3D(ProductSetupRecipe setupRecipe, int dieRow, int dieCol, int smallPicRow, int smallPicCol,
            int defectX, int defectY, ref double destStageX, ref double destStageY, ref double destOffsetX, ref double destOffsetY)
        {
            IWaferStage m_stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage), false);

            double markOffsetX = 0;
            double markOffsetY = 0;

            if (setupRecipe.AlignmentSetting.MarkOffset != null)
            {
                markOffsetX = setupRecipe.AlignmentSetting.MarkOffset.X;
                markOffsetY = setupRecipe.AlignmentSetting.MarkOffset.Y;
            }
            double ref_x = setupRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.X - markOffsetX;
            double ref_y = setupRecipe.SetupParamSetting.ManAlignmentSetting.RefPoint.Y + markOffsetY;

            int refRow = setupRecipe.MapLayoutSetting.RefField.Row;
            int refCol = setupRecipe.MapLayoutSetting.RefField.Col;
            double pitchSizeWidth = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width;
            double pitchSizeHeight = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            double AreaScaningWidth = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width -
                                      setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double AreaScaningHeight = setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height -
                                       setupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            //获取L3ds小片与相机的横纵比例
            ILineCamera LinecameraDevice = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.Pic3D) as ILineCamera;
            double pixelX = setupRecipe.InspectSetupPara.SizeScanPixel3D.Width;
            double pixelY = setupRecipe.InspectSetupPara.SizeScanPixel3D.Height;


            //获取XY轴轨迹转角度
            CustomSetting settings2 = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting setting2 = new CalibrationSetting(settings2);
            double xR = setting2.CaliOrth_StageXScale;
            double yR = setting2.CaliOrth_StageYScale;

            //获取OverLap值
            CustomSetting settings3 = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting setting3 = new ScanningSetting(settings3);
            int overlapX = setting3.OverlayX;
            int overlapY = setting3.OverlayY;

            double adOrth = setting2.CaliOrth_X / 60 * Math.PI / 180; //标定新引进

            //增加获取光学镜头OffsetAAL
            CustomSetting settingsSys_Len = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lensSettings = new SystemLensSettings(settingsSys_Len);
            SystemLensSetting SetSysLen = null;
            bool flag = false;
            foreach (string str in lensSettings.Keys)
            {
                SystemLensSetting setting = lensSettings[str];
                if (setting.Support3D)
                {
                    SetSysLen = lensSettings[str];
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                AT.Logging.Log.Error(null, "LocateDefect3D:no 3d camera device or camera is error. ");
                return;
            }

            double aalOrth = SetSysLen.OffsetAAL / 60 * Math.PI / 180;
            double ThetaR = adOrth + aalOrth;

            int picWidth = LinecameraDevice.CurrentSize.Width;
            int picHeight = LinecameraDevice.CurrentSize.Height;
            int smallPicWidth = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicWidth;
            int smallPicHeight = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicHeight;
            int scanWidth = picWidth % smallPicWidth == 0 ?
                (picWidth / smallPicWidth) : ((picWidth) / smallPicWidth + 1);
            int scanHeight = picHeight % smallPicHeight == 0 ?
                (picHeight / smallPicHeight) : ((picHeight) / smallPicHeight + 1);
            int CurrentRow = smallPicCol / scanWidth;
            int CurrentCol = smallPicRow / scanHeight;
            int deltaDieRow = refRow - dieRow;
            int deltaDieCol = dieCol - refCol;

            destOffsetX =
                (double)deltaDieCol * pitchSizeWidth * 1000 +
                (
                        CurrentRow * (picWidth - overlapX) +
                        smallPicCol % scanWidth * smallPicWidth +
                        defectX - overlapX
                ) * pixelX;
            destOffsetY =
                ((deltaDieRow + 1) * pitchSizeHeight - AreaScaningHeight) * 1000 -  //加一个Pitch，误差已经太大，引用抽屉位置
                    (
                        CurrentCol * (picHeight - overlapY) + smallPicRow % scanHeight *
                        smallPicHeight + defectY - overlapY
                    ) * pixelY;

            double tempx = ref_x;
            double tempy = ref_y;

            tempy = ref_x * Math.Sin(ThetaR) + ref_y * Math.Cos(ThetaR);
            tempx = ref_x * Math.Cos(ThetaR) - ref_y * Math.Sin(ThetaR);

            destStageX = tempx + (destOffsetX * Math.Sin(ThetaR) + destOffsetY * Math.Cos(ThetaR)) / 1000;
            destStageY = tempy - (destOffsetX * Math.Cos(ThetaR) - destOffsetY * Math.Sin(ThetaR)) / 1000;
        }
        private void GetExposureStartPoint(PointD waferPoint)
        {
        }

        private void WaitForResume()
        {

            if (pausing)
            {
                if (logWriter != null) logWriter.WriteLine("{0} Suspended.", Now);

                pauseEvent.Reset();
                pauseEvent.WaitOne();

                if (logWriter != null) logWriter.WriteLine("{0} Resumed.", Now);
            }
        }

        private void InitializeLogWriter()
        {
            if (FlowSetting.TraceExposure)
            {
                shortFileName = m_TaskName;
                char[] chars = Path.GetInvalidFileNameChars();
                foreach (var c in chars)
                {
                    shortFileName = shortFileName.Replace(c, '_');
                }
                logWriter = new StreamWriter(
                        string.Format("{0}\\{1}.LOG", InspectLogPath, shortFileName),
                     false, Encoding.Default);
            }
            else
                logWriter = null;
        }
    }
}
