/*
 * Runs a chain of optical calibration steps, each measuring one alignment quantity by moving the
 * stage or showing DMD images and then locating a pattern in the camera image. Each link is an
 * FMCalibrate subclass joined through Successor, and Calibrate and Apply run the current link and
 * then recurse into the next, so the chain order is the run order. Links share static state:
 * FM_Parameter carries inputs and results, tmpParam passes fresh unrounded results to later links,
 * and SettingHelper collects submitted settings. Initialize must run before a session because it
 * creates SettingHelper and empties tmpParam.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AT.Misc;
using AT.Kernel;
using ATX.Globalization;
using AT.Settings;
using AT.MachineVision;
using AT.Products;
using System.Threading;
using System.Drawing;
using Vinci.Data;
using AT.Alignment;
using AlignmentPoint = AT.Products.Recipes.AlignmentPoint;
using AlignmentResult = AT.Products.Arithmetic.AlignmentResult;
using SimpleMath = AT.Mathematics.SimpleMath;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// Base link of the chain. Subclasses supply SkipCB, ConcreteCalibrate, ApplyAfterCB and
    /// ConcreteApply, and the public Calibrate and Apply templates decide when those run and then
    /// forward to the successor.
    /// </summary>
    public abstract class FMCalibrate
    {
        /// <summary>
        /// Each link takes its device from CalibrateDevice.GetInstance when it is constructed, and
        /// all moves, captures and DMD display calls go through it.
        /// </summary>
        protected CalibrateDevice device=CalibrateDevice.GetInstance();

        /// <summary>
        /// Null until Initialize runs. Each ConcreteApply submits its setting through it, and Apply
        /// on the last link calls Save on it.
        /// </summary>
        protected static SystemSettingsHelper SettingHelper;
        /// <summary>
        /// Next link, or null at the end of the chain; Calibrate and Apply treat null here as being
        /// the last link.
        /// </summary>
        private FMCalibrate successor;
        //record some data for calibration
        protected static Hashtable tmpParam = new Hashtable();
        /// <summary>
        /// Optional; CheckState forwards to it and does nothing while it is null.
        /// </summary>
        public static TripleEvent SyncEvent;

        /// <summary>
        /// Shared input and output of every link. SkipCB, ApplyAfterCB and each ConcreteCalibrate
        /// read it, so it must be assigned before Calibrate or Apply. Results are written back into
        /// its sub-objects and read again by ConcreteApply.
        /// </summary>
        public static FMCalibrateData FM_Parameter;
        protected FMCalibrate() { }

        /// <summary>
        /// Resets session state. Clearing tmpParam matters because links store results with
        /// Hashtable.Add, which throws on a key already present, so a second run without Initialize
        /// fails in the first link that writes a result.
        /// </summary>
        public static void Initialize()
        {
            tmpParam.Clear();
            SettingHelper = new SystemSettingsHelper(Global.Profile);
        }
        /// <summary>
        /// Runs this link unless FM_Parameter marks it skipped, calls CheckState even for a skipped
        /// link, then hands over to the successor. An exception from ConcreteCalibrate ends the
        /// whole remaining chain, since the successor call is never reached.
        /// </summary>
        public void Calibrate()
        {
            if (!SkipCB())
            {
                ConcreteCalibrate();
            }
            CheckState();
            if (successor != null)
                successor.Calibrate();
        }

        /// <summary>
        /// Called between hardware steps by every link; with no SyncEvent set it returns at once.
        /// </summary>
        public void CheckState()
        {
            if (SyncEvent != null)
                SyncEvent.CheckState();
        }
        protected abstract bool SkipCB();

        protected abstract void ConcreteCalibrate();


        /// <summary>
        /// Writes this link's result only if it is marked to apply after calibration and was not
        /// skipped, then recurses. Only the link with no successor calls SettingHelper.Save, so
        /// Save runs once, after every earlier link has submitted.
        /// </summary>
        public void Apply()
        {
            if (ApplyAfterCB() && !SkipCB())
            {
                ConcreteApply();
            }
            if (successor != null)
                successor.Apply();
            else
                SettingHelper.Save();
        }

        protected abstract bool ApplyAfterCB();
        protected abstract void ConcreteApply();

        public FMCalibrate Successor
        {
            get { return successor; }
            set { successor = value; }
        }

        /// <summary>
        /// Static, so one subscriber receives messages from every link.
        /// </summary>
        public static event CalibrateMessageEventHandler CalibrateMsg;
        /// <summary>
        /// Raises CalibrateMsg with a text line and its colour; the links use blue when a step
        /// begins and green for measured values. With no subscriber the message is dropped.
        /// </summary>
        protected static void SendMessage(string message, Color color)
        {
            if (CalibrateMsg != null)
                CalibrateMsg(message, color);
        }
    }

    /// <summary>
    /// Measures the camera ratio between image displacement and stage travel, separately for X and
    /// Y, by moving a found mark to both sides of the field and comparing where the pattern
    /// appears.
    /// </summary>
    public class CCDRatioFMC : FMCalibrate
    {       

        protected override bool SkipCB()
        {
            return  FM_Parameter.CCDRatio.Skip;
        }

        /// <summary>
        /// use the image difference value in HD&VD to calibrate the CCD's ratio
        /// </summary>
        protected override void ConcreteCalibrate()
        {
            // An aborted thread lands in the empty ThreadAbortException handler, and the runtime
            // re-raises the abort at the end of that catch. Any other exception is rethrown as a
            // plain Exception carrying only its message, so callers lose the original type.
            try
            {
                //1.by image difference value in HD&VD to calibrate the CCD's ratio                

                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDRationBeign"), Color.Blue);
                // parameter is the same object as FM_Parameter, so results written through it are
                // the ones ConcreteApply later reads.
                FMCalibrateData parameter = FM_Parameter;

                device.VectorA(parameter.CCDRatio.InitialPoint);
                CheckState();
                device.FocusHere(false); CheckState();

                //2.step 1 : Get initiative mark search result.
                var initialPoint = parameter.CCDRatio.InitialPoint;
                // The search is seeded with the current Z as the rough plane. The found
                // ar.MarkPoint is the centre for every later move.
                AlignmentPoint ap = new AlignmentPoint(initialPoint, "0", parameter.CCDRatio.PatternImage) { RoughPlane = this.device.GetCurrentPosition("Z")};
                AlignmentResult ar = device.SearchMatchPosition(ap);
                CheckState();
                // Without a found mark there is no centre to move around, so the step stops here.
                if (!ar.Successed)
                {
                    throw new Exception(RX.GetString("AT.WorkFlow.FMCalibrate.NoMarkFound"));
                }

                var setting = SystemSettingsProvider.Query("System Lens");
                SystemLensSetting sls = new SystemLensSettings(setting)[SystemLensSetting.CurrentLens];
                // Half-travel on X in stage units: the image width left after the pattern and a
                // 70-pixel margin, halved, times pixel size, divided by the lens ratio. For width
                // 2048, a 200-pixel pattern, pixel size 5.5 and RatioX 2: (2048-200-70)/2 = 889
                // pixels, and 889*5.5/2 = 2444.75. If the mark starts centred, each end keeps
                // about 35 pixels between pattern and image edge.
                double horizontal_difference = device.CCD.PixelSize.Width * (device.CCD.CurrentSize.Width - parameter.CCDRatio.PatternImage.Width - 70) / 2 / sls.RatioX;
                // Same derivation on Y, using image height, pattern height and RatioY.
                double vertical_difference = device.CCD.PixelSize.Height * (device.CCD.CurrentSize.Height - parameter.CCDRatio.PatternImage.Height - 70) / 2 / sls.RatioY;


                List<double> listRatioX = new List<double>();
                List<double> listRatioY = new List<double>();

                // Each pass yields one X value and one Y value; the TestCount values per axis are
                // averaged after the loop.
                for (int i = 0; i < parameter.CCDRatio.TestCount; i++)
                {
                    CheckState();
                    // Returning to the mark first makes every pass start from the same point.
                    device.VectorA(ar.MarkPoint);
                    PointD pOne = new PointD(ar.MarkPoint.X - horizontal_difference, ar.MarkPoint.Y);
                    PointD pTwo = new PointD(ar.MarkPoint.X + horizontal_difference, ar.MarkPoint.Y);

                    // Each capture follows a one-second pause after the move and is followed by a
                    // half-second pause.
                    device.VectorA(pOne);
                    Thread.Sleep(1000);
                    PointD resultOne = device.PatternPosition(parameter.CCDRatio.PatternImage);
                    Thread.Sleep(500);

                    device.VectorA(pTwo);
                    Thread.Sleep(1000);
                    PointD resultTwo = device.PatternPosition(parameter.CCDRatio.PatternImage);
                    Thread.Sleep(500);

                    //////5.step 4: Calculate the compensate ratio in X direction.
                    double dX = Math.Abs(resultTwo.X - resultOne.X);
                    double dY = Math.Abs(resultTwo.Y - resultOne.Y);
                    // fAngle is the tilt of the line through the two positions. Dividing by
                    // cos(fAngle) turns the X component back into the full distance, so the ratio
                    // is sensor distance over the stage travel of twice the half-travel. Example:
                    // dX 1778 pixels, dY 0, pixel size 5.5 and half-travel 2444.75 give
                    // 1778*5.5/4889.5 = 2.0. If both positions coincide, 0/0 makes the value NaN.
                    double fAngle = Math.Atan(dY / dX);
                    dX *= device.CCD.PixelSize.Width;
                    double fCorrectX = Math.Round(dX / (horizontal_difference * 2 * Math.Cos(fAngle)), 8);
                    listRatioX.Add(fCorrectX);

                    CheckState();
                    // The Y pass mirrors the X pass, with dX and dY swapping roles in the angle.
                    pOne = new PointD(ar.MarkPoint.X, ar.MarkPoint.Y - vertical_difference);
                    pTwo = new PointD(ar.MarkPoint.X, ar.MarkPoint.Y + vertical_difference);

                    device.VectorA(pOne);
                    Thread.Sleep(1000);
                    resultOne = device.PatternPosition(parameter.CCDRatio.PatternImage);
                    Thread.Sleep(500);

                    device.VectorA(pTwo);
                    Thread.Sleep(1000);
                    resultTwo = device.PatternPosition(parameter.CCDRatio.PatternImage);
                    Thread.Sleep(500);
                    ////////5.step 5: Calculate the compensate ratio in Y direction.
                    dX = Math.Abs(resultTwo.X - resultOne.X);
                    dY = Math.Abs(resultTwo.Y - resultOne.Y);
                    fAngle = Math.Atan(dX / dY);
                    dY *= device.CCD.PixelSize.Height;
                    double fCorrectY = Math.Round(dY / (vertical_difference * 2 * Math.Cos(fAngle)), 8);
                    listRatioY.Add(fCorrectY);
                    SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDRatio") + "(" + fCorrectX.ToString() + "," + fCorrectY.ToString() + ")", Color.Green);
                }

                // The rounded pair becomes the result for ConcreteApply. tmpParam keeps the
                // unrounded pair under CCDRatio for DMDRatioFMC later in the same session.
                double ratioX = SimpleMath.GetAverageAfterExcludeException(listRatioX);
                double ratioY = SimpleMath.GetAverageAfterExcludeException(listRatioY);
                parameter.CCDRatio.Result = new PointD(Math.Round(ratioX, 8), Math.Round(ratioY, 8));
                tmpParam.Add("CCDRatio", new PointD(ratioX, ratioY));

                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDRatioResult") + parameter.CCDRatio.Result, Color.Green);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                // Runs on success, failure and abort alike, so the DMD is reopened whatever the
                // step did.
                device.OpenDMD();
            }
        }

        /// <summary>
        /// Writes the measured ratio into the current lens entry of System Lens. The setting is
        /// then emptied and refilled from slss with one dictionary per lens key, so the other
        /// lenses are written back beside the changed one before the whole setting is submitted.
        /// </summary>
        protected override void ConcreteApply()
        {
            CustomSetting sls = SystemSettingsProvider.Query("System Lens");

            SystemLensSettings slss = new SystemLensSettings(sls);
            slss[SystemLensSetting.CurrentLens].RatioX = FM_Parameter.CCDRatio.Result.X;
            slss[SystemLensSetting.CurrentLens].RatioY = FM_Parameter.CCDRatio.Result.Y;

            sls.Clear();
            foreach (string key in slss.Keys)
            {
                sls.Add(key, slss[key].ToDictionary());
            }
            SettingHelper.Submit(sls.ID, sls);
        }

        protected override bool ApplyAfterCB()
        {
            return FM_Parameter.CCDRatio.ApplyAfterCB;
        }
    }

    /// <summary>
    /// Measures the DMD ratio. Test images with two marks a known number of DMD pixels apart are
    /// shown, their spacing is measured through the camera, and the expected spacing is divided by
    /// the measured one.
    /// </summary>
    public class DMDRatioFMC : FMCalibrate
    {
        protected override bool SkipCB()
        {
            return FM_Parameter.DMDRatio.Skip;
        }

        /// <summary>
        /// use the calibrated mark position in HD&VD to calibrate the DMD's ratio
        /// </summary>
        protected override void ConcreteCalibrate()
        {
            // Exceptions and aborts are handled as in CCDRatioFMC, and OpenDMD runs in finally.
            try
            {
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.DMDRationBeign"), Color.Blue);
                FMCalibrateData parameter = FM_Parameter;

                //1.call robot to point

                device.VectorA(parameter.DMDRatio.InitialPoint);
                CheckState();
                device.FocusHere(false); CheckState();
                //2.get system settings
                var sls = SystemSettingsProvider.Query("DMD Settings");
                DMDSetting dms = new DMDSetting(sls);
                sls = SystemSettingsProvider.Query("System Lens");
                SystemLensSetting sys = new SystemLensSettings(sls)[SystemLensSetting.CurrentLens];
                double ratioX, ratioY;
                // Prefers the camera ratio measured in this session over the stored lens ratio.
                // The key exists only if CCDRatioFMC completed without being skipped since
                // Initialize.
                if (tmpParam.ContainsKey("CCDRatio"))
                {
                    PointD tmp = (PointD)tmpParam["CCDRatio"];
                    ratioX = tmp.X;
                    ratioY = tmp.Y;
                }
                else
                {
                    ratioX = sys.RatioX;
                    ratioY = sys.RatioY;
                }

                //3.calculate offset between image center and dmd center
                double difH = parameter.DMDRatio.ImageHOffset.X * dms.DMDPixel;
                // Expected mark spacing: the configured image offset in pixels times DMDPixel. The
                // H image uses the X offset and the V image uses the Y offset.
                double difV = parameter.DMDRatio.ImageVOffset.Y * dms.DMDPixel;
                List<double> listRatioX = new List<double>(), listRatioY = new List<double>();
                for (int i = 0; i < parameter.DMDRatio.TestCount; i++)
                {
                    CheckState();
                    //4.move DMD H mark center to CCD mark center
                    device.DMDDisplay(parameter.DMDRatio.DisplayHImage);
                    Thread.Sleep(1000);
                    // Each displayed image must yield exactly two matches; any other count throws
                    // and ends the step.
                    List<PointD> resultH = device.MultiplePatternPosition(parameter.DMDRatio.PatternImage);
                    Thread.Sleep(500);
                    if (resultH.Count != 2)
                    {
                        throw new Exception(RX.GetString("AT.WorkFlow.FMCalibrate.NoOrMoreMarkFound"));
                    }

                    //5.calculate distance of marks in H pattern
                    double PX = Math.Abs(resultH[0].X - resultH[1].X) * device.CCD.PixelSize.Width / ratioX;
                    double PY = Math.Abs(resultH[0].Y - resultH[1].Y) * device.CCD.PixelSize.Height / ratioY;
                    // Pixel differences become stage-side lengths through pixel size over the
                    // camera ratio, and distance is their Euclidean length. Example: marks 800
                    // pixels apart on X and level on Y, pixel size 5.5 and ratioX 2 give 2200.
                    // With ImageHOffset.X 400 and DMDPixel 10.8, difH is 4320 and fCorrectX is
                    // 4320/2200 = 1.96363636.
                    double distance = Math.Sqrt(Math.Pow(PX, 2) + Math.Pow(PY, 2));

                    //6.calculate H ratio
                    double fCorrectX = Math.Round(difH / distance, 8);
                    listRatioX.Add(fCorrectX);

                    //7.move DMD V mark center to CCD mark center
                    CheckState();
                    // Same measurement on the V image, which gives the Y ratio.
                    device.DMDDisplay(parameter.DMDRatio.DisplayVImage);
                    Thread.Sleep(1000);
                    List<PointD> resultV = device.MultiplePatternPosition(parameter.DMDRatio.PatternImage);
                    Thread.Sleep(500);
                    if (resultV.Count != 2)
                    {
                        throw new Exception(RX.GetString("AT.WorkFlow.FMCalibrate.NoOrMoreMarkFound"));
                    }

                    //8.calculate distance of marks in V pattern
                    PX = Math.Abs(resultV[0].X - resultV[1].X) * device.CCD.PixelSize.Width / ratioX;
                    PY = Math.Abs(resultV[0].Y - resultV[1].Y) * device.CCD.PixelSize.Height / ratioY;
                    distance = Math.Sqrt(Math.Pow(PX, 2) + Math.Pow(PY, 2));

                    //9.calculate V ratio
                    double fCorrectY = Math.Round(difV / distance, 8);
                    listRatioY.Add(fCorrectY);

                    SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.DMDRatio") + "(" + fCorrectX.ToString() + "," + fCorrectY.ToString() + ")", Color.Green);
                }

                // The rounded pair becomes the result, and tmpParam gets the unrounded pair under
                // DMDRatio.
                double ratioXa = SimpleMath.GetAverageAfterExcludeException(listRatioX);
                double ratioYa = SimpleMath.GetAverageAfterExcludeException(listRatioY);
                parameter.DMDRatio.Result = new PointD(Math.Round(ratioXa, 8), Math.Round(ratioYa, 8));
                tmpParam.Add("DMDRatio", new PointD(ratioXa, ratioYa));
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.DMDRatioResult") + parameter.DMDRatio.Result, Color.Green);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                device.OpenDMD();
            }
        }

        /// <summary>
        /// Stores the projector ratio with the current lens in "System Lens".
        /// </summary>
        protected override void ConcreteApply()
        {
            CustomSetting sls = SystemSettingsProvider.Query("System Lens");

            SystemLensSettings slss = new SystemLensSettings(sls);
            slss[SystemLensSetting.CurrentLens].DMDRatioX = FM_Parameter.DMDRatio.Result.X;
            slss[SystemLensSetting.CurrentLens].DMDRatioY = FM_Parameter.DMDRatio.Result.Y;

            // Same rebuild as the camera ratio: the setting is emptied, refilled per lens key from
            // slss, and then submitted.
            sls.Clear();
            foreach (string key in slss.Keys)
            {
                sls.Add(key, slss[key].ToDictionary());
            }
            SettingHelper.Submit(sls.ID, sls);
        }

        protected override bool ApplyAfterCB()
        {
            return FM_Parameter.DMDRatio.ApplyAfterCB;
        }
    }


    /// <summary>
    /// Measures, in arc minutes, how far the stage X and Y axes are rotated against the camera
    /// image. It drives a found mark along one axis at a time and takes the angle of the line
    /// between its two image positions.
    /// </summary>
    public class CCD_StageFMC : FMCalibrate
    {
        protected override bool SkipCB()
        {
            return FM_Parameter.CCDStage.Skip;
        }
        /// <summary>
        /// Calibrate the Orthogonality between CCD and Robot
        /// </summary>
        protected override void ConcreteCalibrate()
        {
            // Errors and aborts are handled as in the other links, with OpenDMD in finally.
            try
            {
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCD_StageBeign"), Color.Blue);

                // Only the current lens ratios are used here, to size the travel.
                var sls = SystemSettingsProvider.Query("System Lens");
                SystemLensSettings slss = new SystemLensSettings(sls);

                FMCalibrateData parameter = FM_Parameter;

                device.VectorA(parameter.CCDStage.InitialPoint);
                CheckState();
                device.FocusHere(false); CheckState();

                var initialPoint = parameter.CCDStage.InitialPoint;
                AlignmentPoint ap = new AlignmentPoint(initialPoint, "0", parameter.CCDStage.PatternImage) { RoughPlane = this.device.GetCurrentPosition("Z")};

                AlignmentResult ar = device.SearchMatchPosition(ap);
                CheckState();
                if (!ar.Successed)
                {
                    throw new Exception(RX.GetString("AT.WorkFlow.FMCalibrate.NoMarkFound"));
                }

                // Travel is sized from the image size less the pattern plus a 35-pixel margin,
                // converted to stage units and halved to give the travel each side of the mark.
                // This margin is half the 70 pixels CCDRatioFMC uses.
                double horizontal = parameter.CCDStage.PatternImage.Width + 35;
                double vertical = parameter.CCDStage.PatternImage.Height + 35;
                double horizontal_difference = (device.CCD.CurrentSize.Width - horizontal) * (device.CCD.PixelSize.Width / slss[SystemLensSetting.CurrentLens].RatioX);
                double vertical_difference = (device.CCD.CurrentSize.Height - vertical) * (device.CCD.PixelSize.Height / slss[SystemLensSetting.CurrentLens].RatioY);

                horizontal_difference = horizontal_difference / 2;
                vertical_difference = vertical_difference / 2;
                // X is swept first with single-axis moves. The stage is then returned to the mark
                // with VectorA, so the Y sweep runs at the mark's X rather than at the far X end
                // where the X sweep stopped.
                double difHS = GetCompensateAngle("X", ar.MarkPoint.X - horizontal_difference, ar.MarkPoint.X + horizontal_difference, true);
                CheckState();
                device.VectorA(ar.MarkPoint);
                double difVS = GetCompensateAngle("Y", ar.MarkPoint.Y - vertical_difference, ar.MarkPoint.Y + vertical_difference, false);
                CheckState();

                // Radians to arc minutes, for example 0.001 rad * 180 * 60 / π = 3.43774677.
                difHS = Math.Round(difHS * 180 * 60 / Math.PI, 8);
                difVS = Math.Round(difVS * 180 * 60 / Math.PI, 8);
                // RXYS, the Y angle minus the X angle, is only reported and is not stored.
                double RXYS = Math.Round(difVS - difHS, 8);
                // Result and the tmpParam entry hold the same rounded arc-minute pair;
                // CCD_DMDPrllelFMC reads the tmpParam one.
                parameter.CCDStage.Result = new PointD(difHS, difVS);
                tmpParam.Add("CCDStage", new PointD(difHS, difVS));

                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageXAngle") + difHS.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageYAngle") + difVS.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.StageXYAngle") + RXYS.ToString(), Color.Green);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                device.OpenDMD();
            }
        }

        /// <summary>
        /// Moves only the named axis between target and end TestCount times, finds the pattern at
        /// each end, and returns the averaged angle in radians. For X the angle is
        /// atan((y1-y2)/(x2-x1)); for Y the roles swap to atan((x1-x2)/(y1-y2)). Example: X
        /// positions (100, 500) and (1900, 498) give atan(2/1800), about 0.00111111 rad.
        /// </summary>
        private double GetCompensateAngle(string axis, double target, double end, bool isXDirection)
        {
            FMCalibrateData parameter = FM_Parameter;
            // One slot per pass; each pass begins by moving back to target, so passes repeat the
            // same sweep.
            double[] angles = new double[parameter.CCDStage.TestCount];

            for (int i = 0; i < parameter.CCDStage.TestCount; i++)
            {
                device.MoveA(axis, target);
                CheckState();
                Thread.Sleep(1000);
                PointD result = device.PatternPosition(parameter.CCDStage.PatternImage);
                CheckState();

                device.MoveA(axis, end);
                CheckState();
                Thread.Sleep(1000);
                PointD secondResult = device.PatternPosition(parameter.CCDStage.PatternImage);
                CheckState();
                angles[i] = isXDirection ? Math.Atan((result.Y - secondResult.Y) / (secondResult.X - result.X)) : Math.Atan((result.X - secondResult.X) / (result.Y - secondResult.Y));
            }
            return SimpleMath.GetAverageAfterExcludeException(angles);
        }

        /// <summary>
        /// Stores the two arc-minute angles as Orth_X and Orth_Y in Calibrate Settings.
        /// CCD_DMDPrllelFMC falls back to these values when this session has no CCDStage result.
        /// </summary>
        protected override void ConcreteApply()
        {
            var config = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting cs = new CalibrationSetting(config);
            cs.Orth_X = FM_Parameter.CCDStage.Result.X;
            cs.Orth_Y = FM_Parameter.CCDStage.Result.Y;

            var setting = cs.ToSetting();
            SettingHelper.Submit(setting.ID, setting);
        }

        protected override bool ApplyAfterCB()
        {
            return FM_Parameter.CCDStage.ApplyAfterCB;
        }
    }

    /// <summary>
    /// Measures where the DMD centre image lands on the camera, as a pixel offset from the image
    /// centre.
    /// </summary>
    public class CCD_DMDCenterFMC : FMCalibrate
    {
        protected override bool SkipCB()
        {
            return FM_Parameter.CCDDMDCenter.Skip;
        }
        /// <summary>
        /// Calibrate the offset from CCD Center to DMD Center
        /// </summary>
        protected override void ConcreteCalibrate()
        {
            try
            {
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCD_DMDCenterBeign"), Color.Blue);

                FMCalibrateData parameter = FM_Parameter;

                device.VectorA(parameter.CCDDMDCenter.InitialPoint);
                CheckState();
                device.FocusHere(false); CheckState();

                // The centre image is shown on the DMD, and the pattern found in the camera image
                // gives its position.
                device.DMDDisplay(parameter.CCDDMDCenter.CenterImage);
                CheckState();

                Thread.Sleep(1000);
                //wait for IP to handle the image
                PointD result = device.PatternPosition(parameter.CCDDMDCenter.PatternImage);
                CheckState();

                // Offset from the image centre in pixels, with Y flipped so that smaller image Y
                // gives a positive value. A mark at (1030, 1010) in a 2048x2048 image gives (6,
                // 14). This link writes nothing to tmpParam.
                parameter.CCDDMDCenter.Result.X = Math.Round(result.X - device.CCD.CurrentSize.Width / 2, 8);
                parameter.CCDDMDCenter.Result.Y = Math.Round(device.CCD.CurrentSize.Height / 2 - result.Y, 8);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCD_DMDCenterResult") + parameter.CCDDMDCenter.Result, Color.Green);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                device.OpenDMD();
            }
        }


        /// <summary>
        /// Stores the pixel offset as CCD2DMD_X and CCD2DMD_Y in Calibrate Settings.
        /// </summary>
        protected override void ConcreteApply()
        {
            var config = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting cs = new CalibrationSetting(config);
            cs.CCD2DMD_X = FM_Parameter.CCDDMDCenter.Result.X;
            cs.CCD2DMD_Y = FM_Parameter.CCDDMDCenter.Result.Y;

            var setting = cs.ToSetting();
            SettingHelper.Submit(setting.ID, setting);
        }

        protected override bool ApplyAfterCB()
        {
            return FM_Parameter.CCDDMDCenter.ApplyAfterCB;
        }
    }

    /// <summary>
    /// Measures the rotation of DMD-projected marks against the camera, then subtracts it from the
    /// camera-to-stage angles to get DMD-to-stage angles in arc minutes.
    /// </summary>
    public class CCD_DMDPrllelFMC : FMCalibrate
    {
        protected override bool SkipCB()
        {
            return FM_Parameter.CCDDMDPrllel.Skip;
        }
        /// <summary>
        /// Calibrate the Orthogonality between CCD and DMD
        /// </summary>
        protected override void ConcreteCalibrate()
        {
            try
            {
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCD_DMDParallelBeign"), Color.Blue);
                // Camera-to-stage angles come from this session's CCD_StageFMC result if present,
                // otherwise from the stored Orth_X and Orth_Y; both are in arc minutes.
                var config = SystemSettingsProvider.Query("Calibrate Settings");
                CalibrationSetting cs = new CalibrationSetting(config);
                double OrthX;
                double OrthY;
                if (tmpParam.ContainsKey("CCDStage"))
                {
                    PointD tmp = (PointD)tmpParam["CCDStage"];
                    OrthX = tmp.X;
                    OrthY = tmp.Y;
                }
                else
                {
                    OrthX = cs.Orth_X;
                    OrthY = cs.Orth_Y;
                }

                CheckState();

                FMCalibrateData parameter = FM_Parameter;

                device.VectorA(parameter.CCDDMDPrllel.InitialPoint);
                Thread.Sleep(1000);

                device.FocusHere(false); CheckState();

                // Left and right images are shown one after the other, closing the DMD after the
                // first capture. The two found positions define the projected horizontal line.
                device.DMDDisplay(parameter.CCDDMDPrllel.LeftImage);
                Thread.Sleep(1000);
                PointD result = device.PatternPosition(parameter.CCDDMDPrllel.PatternImage);
                Thread.Sleep(1000);
                device.CloseDMD(); CheckState();
                device.DMDDisplay(parameter.CCDDMDPrllel.RightImage);
                Thread.Sleep(1000);
                PointD secResult = device.PatternPosition(parameter.CCDDMDPrllel.PatternImage);
                Thread.Sleep(1000);
                device.CloseDMD();

                PointD dmdParallel = new PointD();
                PointD stageParallel = new PointD();
                // Same angle formula as the stage X sweep, converted to arc minutes. Example:
                // OrthX 3.0 and a DMD angle of 1.2 give a DMD-to-stage X angle of 1.8.
                dmdParallel.X = Math.Atan((result.Y - secResult.Y) / (secResult.X - result.X));
                dmdParallel.X = Math.Round(dmdParallel.X * 180 * 60 / Math.PI, 8);
                stageParallel.X = Math.Round(OrthX - dmdParallel.X, 8);
                //for y orientation
                CheckState();
                // Bottom and then top images give the vertical line, using the swapped Y formula.
                device.DMDDisplay(parameter.CCDDMDPrllel.BottomImage);
                Thread.Sleep(1000);
                result = device.PatternPosition(parameter.CCDDMDPrllel.PatternImage);
                Thread.Sleep(1000);
                device.CloseDMD(); CheckState();
                device.DMDDisplay(parameter.CCDDMDPrllel.TopImage);
                Thread.Sleep(1000);
                secResult = device.PatternPosition(parameter.CCDDMDPrllel.PatternImage);
                Thread.Sleep(1000);

                dmdParallel.Y = Math.Atan((result.X - secResult.X) / (result.Y - secResult.Y));
                dmdParallel.Y = Math.Round(dmdParallel.Y * 180 * 60 / Math.PI, 8);
                stageParallel.Y = Math.Round(OrthY - dmdParallel.Y, 8);
                // Only the DMD-to-stage pair becomes the result; the camera angles are reported
                // but not stored by this link.
                parameter.CCDDMDPrllel.Result = stageParallel;

                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageXAngle") + OrthX.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageYAngle") + OrthY.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDDMDXAngle") + dmdParallel.X.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.CCDDMDYAngle") + dmdParallel.Y.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.DMDStageXAngle") + stageParallel.X.ToString(), Color.Green);
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.DMDStageYAngle") + stageParallel.Y.ToString(), Color.Green);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                device.OpenDMD();
            }
        }

        /// <summary>
        /// Stores the DMD-to-stage angles as Parallel_X and Parallel_Y in Calibrate Settings.
        /// </summary>
        protected override void ConcreteApply()
        {
            var config = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting cs = new CalibrationSetting(config);
            cs.Parallel_X = FM_Parameter.CCDDMDPrllel.Result.X;
            cs.Parallel_Y = FM_Parameter.CCDDMDPrllel.Result.Y;
            
            var setting = cs.ToSetting();
            SettingHelper.Submit(setting.ID, setting);

        }

        protected override bool ApplyAfterCB()
        {
            return FM_Parameter.CCDDMDPrllel.ApplyAfterCB;
        }
    }
}
