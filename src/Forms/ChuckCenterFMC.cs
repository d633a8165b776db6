/*
 * Finds the point about which the stage R axis turns and stores it as the chuck origin in the
 * calibration settings. ConcreteCalibrate first finds a pattern mark with R at zero. It then
 * searches for the mark at zero, at plus and at minus a small angle, and takes the centre of the
 * circle through those three marks as a rough centre. Next it finds the mark at zero again, turns
 * by ChuckRotate, uses the rough centre to predict where the mark went, and keeps the midpoint of
 * the two marks as the result. ConcreteApply writes that result into the settings, so it needs a
 * calibration run that has set ChuckCenter.Result.
 */
using System;
using System.Text;
using AT.Misc;
using AT.Products.Recipes;
using AT.Products.Arithmetic;
using System.Threading;
using System.Drawing;
using AT.Alignment;
using ATX.Globalization;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AT.Products;
using AT.Settings;
using AT.Kernel;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// Calibration step for the chuck centre; its skip flag, apply-after flag, angles, start point
    /// and pattern image all come from the ChuckCenter block of FM_Parameter.
    /// </summary>
    public class ChuckCenterFMC : FMCalibrate
    {
        protected override bool SkipCB()
        {
            return FM_Parameter.ChuckCenter.Skip;
        }

        protected override bool ApplyAfterCB()
        {
            return FM_Parameter.ChuckCenter.ApplyAfterCB;
        }

        protected override void ConcreteCalibrate()
        {
            double degree = 0;
            device.Stage.MoveA("R", new double[] { degree });
            SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.ChuckCenterBeign"), Color.Blue);
            FMCalibrateData data = FM_Parameter;
            device.VectorA(data.ChuckCenter.InitialRightPoint);
            CheckState();
            Thread.Sleep(1000);
            device.FocusHere(false);
            CheckState();
            PointD originSetPoint = data.ChuckCenter.InitialRightPoint;
            AlignmentPoint alignmentPoint = new AlignmentPoint(originSetPoint, "0", data.ChuckCenter.PatternImage);
            alignmentPoint.RoughPlane = device.GetCurrentPosition("Z");
            Thread.Sleep(1000);
            // This search only checks that the pattern can be found at the start point; its mark
            // point is not used later, but a miss stops the run before any rotation.
            AlignmentResult result = device.SearchMatchPosition(alignmentPoint);
            CheckState();
            Thread.Sleep(500);
            if (!result.Successed)
            {
                throw new Exception(RX.GetString("AT.WorkFlow.FMCalibrate.NoMarkFound"));
            }
            device.Stage.MoveA("R", new double[] { degree });
            device.VectorA(originSetPoint);
            CheckState();
            Thread.Sleep(1000);
            // Turning by zero degrees gives back the start point itself, so this search refines
            // the mark at R zero and yields the first of the three circle points.
            AlignmentPoint ap2 = GetRotatePoint(new PointD(0, 0), originSetPoint, 0, data);
            AlignmentResult ap2rs = device.SearchMatchPosition(ap2);
            // The R axis is moved to an absolute angle. The predicted search position is then the
            // previous mark rotated by the change of angle.
            device.Stage.MoveA("R", new double[] { data.ChuckCenter.ChuckTinyRotate });
            CheckState();
            Thread.Sleep(1000);
            ap2 = GetRotatePoint(new PointD(0, 0), ap2rs.MarkPoint, data.ChuckCenter.ChuckTinyRotate, data);
            AlignmentResult ap3rs = device.SearchMatchPosition(ap2);
            CheckState();
            device.Stage.MoveA("R", new double[] { -1 * data.ChuckCenter.ChuckTinyRotate });
            CheckState();
            Thread.Sleep(1000);
            // Going from +ChuckTinyRotate to -ChuckTinyRotate changes the angle by twice the tiny
            // angle, hence the factor of -2; with a tiny angle of 1, the second mark is turned by
            // -2 degrees to predict the third.
            ap2 = GetRotatePoint(new PointD(0, 0), ap3rs.MarkPoint, -2 * data.ChuckCenter.ChuckTinyRotate, data);
            AlignmentResult ap4rs = device.SearchMatchPosition(ap2);
            CheckState();
            // The three marks lie on a circle around the rotation axis, so their circumcentre
            // estimates the chuck centre; it is only used to predict the large rotation below.
            PointD chuckCenter = GetRoundCenter(ap2rs.MarkPoint, ap3rs.MarkPoint, ap4rs.MarkPoint);
            degree = 0;
            device.Stage.MoveA("R", new double[] { degree });
            try
            {
                // The second phase repeats the first search with the original alignment point, so
                // result holds the mark at R zero.
                device.VectorA(data.ChuckCenter.InitialRightPoint);
                CheckState();
                Thread.Sleep(1000);
                device.FocusHere(false);
                CheckState();
                Thread.Sleep(1000);
                result = device.SearchMatchPosition(alignmentPoint);
                CheckState();
                Thread.Sleep(500);
                if (!result.Successed)
                {
                    throw new Exception(RX.GetString("AT.WorkFlow.FMCalibrate.NoMarkFound"));
                }
                device.Stage.MoveA("R", new double[] { data.ChuckCenter.ChuckRotate });
                CheckState();
                Thread.Sleep(1000);
                // The prediction turns the zero-degree mark about the rough centre by ChuckRotate,
                // the absolute angle just set on R.
                ap2 = GetRotatePoint(new PointD((double)chuckCenter.X, (double)chuckCenter.Y), result.MarkPoint, data.ChuckCenter.ChuckRotate, data);
                AlignmentResult ap2Result = device.SearchMatchPosition(ap2);
                if (!ap2Result.Successed)
                {
                    // When the automatic search misses, the operator is asked to step in; any
                    // answer other than OK ends the run with a failure.
                    ThreadMessageBox msgBox = new ThreadMessageBox(true, true);
                    DialogResult dialogResult = msgBox.ShowMessage(RX.GetString("AT.Plugin.MachineVision.Alignment.NeedManual"));
                    if (dialogResult == DialogResult.OK)
                    {
                        // After the operator confirms, the mark is searched again at the current
                        // stage X/Y and taken as the rotated mark.
                        originSetPoint = new PointD(device.Stage.GetCurrentPosition("X"), device.Stage.GetCurrentPosition("Y"));
                        alignmentPoint = new AlignmentPoint(originSetPoint, "0", data.ChuckCenter.PatternImage);
                        alignmentPoint.RoughPlane = device.GetCurrentPosition("Z");
                        ap2Result = device.SearchMatchPosition(alignmentPoint);
                        if (!ap2Result.Successed)
                        {
                            throw new Exception(RX.GetString("AT.AutoAlignment.Plugins.Alignment.BackSideAlignment.FailureException"));
                        }
                    }
                    else
                    {
                        throw new Exception(RX.GetString("AT.AutoAlignment.Plugins.Alignment.BackSideAlignment.FailureException"));
                    }
                }
                PointD ap2Point = ap2Result.MarkPoint;
                CheckState();
                // Averages the mark at zero and the mark at ChuckRotate; with ChuckRotate at 180
                // the two marks sit opposite each other across the rotation axis, so their
                // midpoint is that axis.
                PointD resultPt = new PointD((ap2Point.X + result.MarkPoint.X) / 2, (ap2Point.Y + result.MarkPoint.Y) / 2);
                // Rounded to eight decimal places before it is stored and reported.
                data.ChuckCenter.Result = new PointD(Math.Round(resultPt.X, 8), Math.Round(resultPt.Y, 8));
                SendMessage(RX.GetString("AT.WorkFlow.FMCalibrate.ChuckCenterResult") + data.ChuckCenter.Result?.ToString(), Color.Green);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Any error other than a thread abort is rethrown as a new Exception that carries
                // only the original message.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Success or failure, R goes back to zero (degree was reset to 0 before this
                // phase), the stage returns to the start point and OpenDMD is called.
                Thread.Sleep(1000);
                device.Stage.MoveA("R", new double[] { degree });
                device.VectorA(data.ChuckCenter.InitialRightPoint);
                device.OpenDMD();
            }
        }

        /// <summary>
        /// Predicts where point lands after a turn of theta degrees about chuck and wraps it as an
        /// AlignmentPoint with the ChuckCenter pattern. The offset from chuck is turned with x' = x
        /// cos + y sin and y' = y cos - x sin, then chuck is added back; for theta 90, an offset of
        /// (1, 0) becomes (0, -1).
        /// </summary>
        private static AlignmentPoint GetRotatePoint(PointD chuck, PointD point, double theta, FMCalibrateData chuckData)
        {
            PointD temp = new PointD();
            PointD resultPt = new PointD();
            temp.X = point.X - chuck.X;
            temp.Y = point.Y - chuck.Y;
            AlignmentPoint rotatePoint = new AlignmentPoint(resultPt, "1", chuckData.ChuckCenter.PatternImage);
            resultPt.X = temp.X * Math.Cos(theta * Math.PI / 180) + temp.Y * Math.Sin(theta * Math.PI / 180) + chuck.X;
            resultPt.Y = temp.Y * Math.Cos(theta * Math.PI / 180) + chuck.Y - temp.X * Math.Sin(theta * Math.PI / 180);
            return rotatePoint;
        }

        /// <summary>
        /// Returns the centre of the circle through three points. Equal squared distances to the
        /// centre give a1*x + b1*y = t1 (point 1 against point 3) and a2*x + b2*y = t2 (point 1
        /// against point 2). py comes from Cramer's rule, and px comes from whichever equation has
        /// a usable x coefficient. For (1,0), (0,1) and (-1,0): a1 = 4, b1 = 0, a2 = 2, b2 = -2 and
        /// t1 = t2 = 0, which gives (0, 0).
        /// </summary>
        private static PointD GetRoundCenter(PointD point1, PointD point2, PointD point3)
        {
            double px = 0;
            double py = 0;
            double t1 = point1.X * point1.X + point1.Y * point1.Y - point3.X * point3.X - point3.Y * point3.Y;
            double t2 = point1.X * point1.X + point1.Y * point1.Y - point2.X * point2.X - point2.Y * point2.Y;
            double a1 = 2 * (point1.X - point3.X);
            double b1 = 2 * (point1.Y - point3.Y);
            double a2 = 2 * (point1.X - point2.X);
            double b2 = 2 * (point1.Y - point2.Y);
            // When both x coefficients are near zero, the three points share almost the same X, so
            // neither equation can yield px.
            if (Math.Abs(a1) < 0.0001 && Math.Abs(a2) < 0.0001)
            {
                throw new Exception("数据错误");
            }
            // For collinear points the denominator is zero, and the double division gives infinity
            // or NaN rather than throwing.
            py = (a1 * t2 - a2 * t1) / (a1 * b2 - a2 * b1);
            if (Math.Abs(a1) < 0.0001)
            {
                px = (t2 - b2 * py) / a2;
            }
            else
            {
                px = (t1 - b1 * py) / a1;
            }
            return new PointD(px, py);
        }
        /// <summary>
        /// 生效
        /// </summary>
        protected override void ConcreteApply()
        {
            // Reads the stored calibration settings, replaces only the chuck origin with the
            // result of ConcreteCalibrate, and submits the whole set back under its own ID.
            CustomSetting setting = SystemSettingsProvider.Query("Calibrate Settings");
            CalibrationSetting calibrate = new CalibrationSetting(setting);
            calibrate.ChuckOrgin_X = FM_Parameter.ChuckCenter.Result.X;
            calibrate.ChuckOrgin_Y = FM_Parameter.ChuckCenter.Result.Y;
            setting = calibrate.ToSetting();
            SettingHelper.Submit(setting.ID, setting);
        }

    }
}
