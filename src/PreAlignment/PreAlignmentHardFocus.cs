/*
 * Finds a mask's four edges by letting a hardware focus device scan along stage moves, then
 * reports the mask centre. DoPreAlignment first levels the mask rotation with CorrectMaskAngle. It
 * then calls FindEdge for left, right, top and bottom; each call takes its segment from
 * GetScanPosition, shifts it by the home point, moves the stage to the start and lets hardFocus
 * detect the edge. Scan distance, velocity and the enable flag are read from the scanning settings
 * at construction. MaskSize must be set before a run, because every scan position is derived from
 * it.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;


using ATX.Globalization;
using AT.Kernel;
using AT.Exposure;
using AT.MachineVision.Common;
using AT.Misc;
using AT.Products.Devices;
using AT.Products.Arithmetic;
using AT.Settings;

namespace AT.Workflow.PreAlignment
{
    /// <summary>
    /// Scanning by auto focus device
    /// </summary>
    public class PreAlignmentHardFocus : IPreAlignment
    {
        IDMD dmd;
        IPassiveFocus focus;
        IHardwareFocus hardFocus;
        IluminationLamp lamp;
        IWaferStage stage;
        bool working;

        double scanDistance;
        double scanVelocity;
        /// <summary>
        /// Enable flag from the settings; a noWarn call sets it true for the rest of this
        /// instance's life.
        /// </summary>
        bool doPreAlignment;

        public PointD MiddlePoint { get; private set; }
        public double MaskSize { get; set; }
        /// <summary>
        /// Offset added to every scan point; it is PointD.Empty when DoPreAlignment is called
        /// without a home argument.
        /// </summary>
        PointD homePoint = new PointD();
        public event PreAlignmentMatchedEventHandler EdgeMatched;

        public PreAlignmentHardFocus()
        {
            GetScanParameter();
            InitializeAddins();

        }

        public PreAlignmentHardFocus(double maskSize)
            : this()
        {
            MaskSize = maskSize;
        }
            
        
        private void GetScanParameter()
        {
            CustomSetting scanningSetting = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting scanSetting=new ScanningSetting(scanningSetting);
            scanDistance=scanSetting.PreAlignScanDistance;
            scanVelocity = scanSetting.PreAlignVelocity;
            doPreAlignment = scanSetting.DoPreAlignment;
        }

        /// <summary>
        /// If a plugin query throws, the error is shown and the devices not yet assigned stay
        /// unset.
        /// </summary>
        private void InitializeAddins()
        {
            try
            {
                focus = PluginProvider.QueryPlugin(typeof(IPassiveFocus)) as IPassiveFocus;
                hardFocus = PluginProvider.QueryPlugin(typeof(IHardwareFocus)) as IHardwareFocus;
                lamp = PluginProvider.QueryPlugin(typeof(IluminationLamp)) as IluminationLamp;
                stage = PluginProvider.QueryPlugin(typeof(IWaferStage)) as IWaferStage;
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        private void FocusHere()
        {
            if (focus != null) focus.Focus();
        }

        public PreAlignmentStatusCode DoPreAlignment(bool noWarn, params PointD[] home)
        {
            if (home.Length == 0)
                homePoint = PointD.Empty;
            else
                homePoint = home[0];

            // With warnings on, returns OK without moving the stage when the setting disables
            // pre-alignment; otherwise it asks the user and returns CANCEL unless OK is pressed.
            if (!noWarn)
            {
                if (!doPreAlignment) return PreAlignmentStatusCode.PREALIGNMENT_OK;
                if (MessageBox.Show(RX.GetString("AT.Workflow.MoveStageWarning"),
                    RX.GetString("AT.Workflow.MoveStageWarning"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_CANCEL;
                }
            }
            else
                doPreAlignment = true;

            working = true;
            try
            {
                CorrectMaskAngle();

                // Edges are scanned left, right, top, bottom; the first empty result ends the run
                // with NOT_FOUND, and the later edges are not scanned.
                PointD left = FindEdge(EdgeDirection.Left);
                if (left.IsEmpty)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }

                PointD right = FindEdge(EdgeDirection.Right);
                if (right.IsEmpty)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }

                PointD top = FindEdge(EdgeDirection.Top);
                if (top.IsEmpty)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }

                PointD bottom = FindEdge(EdgeDirection.Bottom);
                if (bottom.IsEmpty)
                {
                    return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
                }

                // The centre is the midpoint of opposite edges: left X 70 and right X -70 give X
                // 0, and top Y -68 and bottom Y 72 give Y 2.
                MiddlePoint = new PointD((left.X + right.X) / 2, (bottom.Y + top.Y) / 2);
                

                return PreAlignmentStatusCode.PREALIGNMENT_OK;

            }
            catch (System.Threading.ThreadAbortException )
            {
                return PreAlignmentStatusCode.PREALIGNMENT_NOT_FOUND;
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
                return PreAlignmentStatusCode.PREALIGNMENT_ERROR;
            }
            finally
            {
                working = false;
                // Runs on every exit, including NOT_FOUND and error returns, and sends the stage
                // to the zero point, not the home point.
                stage.VectorA(new PointD());
            }
        }

        /// <summary>
        /// Scans two parallel lines along X, 2y apart in Y, and turns R by the tilt between the two
        /// edge hits.
        /// </summary>
        private void CorrectMaskAngle()
        {
            stage.MoveA("R", 0);
            Debug.WriteLine("MOVE A R 0");
            // With MaskSize 150 and scanDistance 20, x is 65 and y is 60, so both scans run from X
            // 65 to 85, first at Y -60 and then at Y 60 relative to home.
            double x = (MaskSize - scanDistance) / 2;
            double y = x - 5;
            PointD p0 = new PointD(x, -y).Offset(homePoint);
            PointD p1 = new PointD(x + scanDistance, -y).Offset(homePoint);

            stage.VectorA(p0);
            Debug.WriteLine(string.Format("MOVE A {0:F4} {1:F4} 0 0", p0.X, p0.Y));
            FocusHere();
            
            PointD point1 = hardFocus.FindEdge(p0, p1, scanVelocity);

            // Moves the scan line to the other side of home by changing only Y.
            p0.Y = y + homePoint.Y;
            p1.Y = y + homePoint.Y;

            stage.VectorA(p0);
            Debug.WriteLine(string.Format("MOVE A {0:F4} {1:F4} 0 0", p0.X, p0.Y));
            FocusHere();
            PointD point2 = hardFocus.FindEdge(p0, p1, scanVelocity);
            // If either scan misses, R stays at the 0 set by the first move.
            if (point1.IsEmpty || point2.IsEmpty)
                return;

            // The scan lines are 2y = x + x - 10 apart; in the example, an X difference of 1.2
            // over 120 gives atan(0.01), about 0.573 degrees.
            double angle = Math.Atan((point1.X - point2.X) / (x + x - 10)) * 180 / Math.PI;

            stage.MoveA("R", -angle);
            Debug.WriteLine(string.Format("MOVE A R {0:F4}", -angle));

        }

        private PointD FindEdge(EdgeDirection dir)
        {
            PointD p0 = new PointD();
            // GetScanPosition sets both axes of both points, and Offset returns the moved point,
            // so each point is moved by the home point once, below.
            PointD p1 = new PointD().Offset(homePoint);
            GetScanPosition(dir, ref p0, ref p1);
            p0 = p0.Offset(homePoint);
            p1 = p1.Offset(homePoint);

            stage.VectorA(p0);
            Debug.WriteLine(string.Format("MOVE A X {0:F4} Y {1:F4}", p0.X, p0.Y));
            FocusHere();

            PointD point = hardFocus.FindEdge(p0, p1, scanVelocity);

            // EdgeMatched listeners are told only about edges that were found.
            if (!point.IsEmpty && EdgeMatched != null)
                EdgeMatched(dir, point);

            return point;
        }

        private void GetScanPosition(EdgeDirection dir, ref PointD startPos, ref PointD endPos)
        {
            // Each scan starts move from home and runs scanDistance outward along one axis, with
            // the other axis at 0. For MaskSize 150 and scanDistance 20, Left runs X 65 to 85,
            // Right -65 to -85, Top Y -65 to -85 and Bottom 65 to 85.
            double move = (MaskSize - scanDistance) / 2;

            switch (dir)
            {
                case EdgeDirection.Left:
                    startPos.X = move;
                    endPos.X = move + scanDistance;
                    endPos.Y = startPos.Y = 0;
                    break;
                case EdgeDirection.Right:
                    startPos.X = -move;
                    endPos.X = -move - scanDistance;
                    startPos.Y = endPos.Y = 0;
                    break;
                case EdgeDirection.Top:
                    startPos.Y = -move;
                    endPos.Y = -move - scanDistance;
                    endPos.X = startPos.X = 0;
                    break;
                case EdgeDirection.Bottom:
                    startPos.Y = move;
                    endPos.Y = move + scanDistance;
                    startPos.X = endPos.X = 0;
                    break;
            }
        }
    }
}
