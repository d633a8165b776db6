/*
 * Maintenance window that looks up the machine's device plugins when it loads and sends each
 * toolbar click, by tool key, to a handler that switches lamps, PLC outputs, DMD patterns, camera
 * snapping or stage motion, or runs a short test and shows its result in a message. The devices
 * live in fields filled by the Load handler, so handlers only work once Load has run. Each handler
 * wraps its device calls in try/catch and shows any exception through ExceptionBox, so no error
 * reaches the toolbar event. Handlers run on the UI thread, so sleeps and device waits keep the
 * window unresponsive until they finish. The "light" text box goes through a separate
 * value-changed path that sets the 530 lamp's brightness.
 */
using AT.Kernel;
using AT.Products.Devices;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using AT.Settings;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using AT.Workflow.Tools;
using AT.MachineVision.Common;
using AT.WaferStage.Common;
using AT.Products;
using AT.Misc;

namespace AT.Workflow
{
    public partial class FormMaintenanceWindow : System.Windows.Forms.Form
    {
        #region fields
        /// <summary>
        /// These fields are filled once in the Load handler; the as casts leave a field null when
        /// the lookup returns nothing or another type, and a handler that calls such a field
        /// without a null check fails inside its try and shows the error.
        /// </summary>
        IWaferStage stage;
        IDMD dmd;
        IluminationLamp lamp530;
        IExposureLamp lamp405;
        ICamera camera;
        ISwitch plc;
        IEnvironmentController environment;

        #endregion

        #region UI members
        /// <summary>
        /// Toolbars manager whose ToolClick and ToolValueChanged events InitializeComponent wires
        /// to the two dispatch methods below.
        /// </summary>
        private UltraToolbarsManager tool;
        private Panel FormMaintainWindow_Fill_Panel;
        private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMaintainWindow_Toolbars_Dock_Area_Left;
        private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMaintainWindow_Toolbars_Dock_Area_Right;
        private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMaintainWindow_Toolbars_Dock_Area_Top;
        private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMaintainWindow_Toolbars_Dock_Area_Bottom;
        #endregion

        /// <summary>
        /// Designer container; it owns the toolbars manager and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormMaintenanceWindow()
        {
            // Only builds the toolbar; no device is looked up until the form's Load event.
            InitializeComponent();
        }

        private void FormMaintenanceWindow_Load(object sender, EventArgs e)
        {
            // In the designer the plugin lookups are skipped, so the form can be drawn with no
            // hardware present.
            if (this.DesignMode) { return; }
            stage = PluginProvider.QueryPlugin(typeof(IWaferStage), true) as IWaferStage;
            dmd = PluginProvider.QueryPlugin(typeof(IDMD), true) as IDMD;
            lamp530 = PluginProvider.QueryPlugin(typeof(IluminationLamp), true) as IluminationLamp;
            lamp405 = PluginProvider.QueryPlugin(typeof(IExposureLamp), true) as IExposureLamp;
            camera = PluginProvider.QueryPlugin(typeof(ICamera), true) as ICamera;
            plc = PluginProvider.QueryPlugin(typeof(ISwitch), true) as ISwitch;
            environment = PluginProvider.QueryPlugin(typeof(IEnvironmentController), true) as IEnvironmentController;
        }

        #region tool_ToolClick

        private void tool_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The case strings must match the keys given to the tools in InitializeComponent
            // exactly; any other key, such as a popup menu's, falls through and does nothing.
            switch (e.Tool.Key)
            {
                case "open530":
                    Open530();
                    break;
                case "openTower":
                    OpenTower();
                    break;
                case "openElectromagnetism":
                    OpenElectromagnetism();
                    break;
                case "openBuzzer":
                    OpenBuzzer();
                    break;
                case "open405":
                    Open405();
                    break;

                case "integralMode":
                    IntegralModeTestAndFeedback();
                    break;
                case "timingMode":
                    TimingModeTestAndFeedback();
                    break;
                case "environment":
                    EnvironmentTestAndFeedback();
                    break;
                case "openCamera":
                    OpenCamera();
                    break;
                case "boxinbox":
                    BoxInBoxExposureTest();
                    break;
                // This key really contains a space and a lower-case "o", matching the "open All"
                // tool; "closeAll" has neither.
                case "open All":
                    OpenDMDAll();
                    break;
                case "shutter":
                    LoadShutter();
                    break;
                case "openSinglePixel":
                    OpenSinglePixel();
                    break;
                case "loadImage":
                    LoadImage();
                    break;
                case "stop":
                    StageStop();
                    break;
                case "reset":
                    StageReset();
                    break;
                case "repeatability":
                    RepeatabilityTest();
                    break;
                case "stabilization":
                    StabilizationTest();
                    break;
                case "movePolygon":
                    MovePolygonTest();
                    break;

                case "close530":
                    Close530();
                    break;
                case "closeTower":
                    CloseTower();
                    break;
                case "closeElectromagnetism":
                    CloseElectromagnetism();
                    break;
                case "closeBuzzer":
                    CloseBuzzer();
                    break;
                case "close405":
                    Close405();
                    break;
                case "closeAll":
                    CloseDMDAll();
                    break;
                case "closeSinglePixel":
                    CloseSinglePixel();
                    break;
                case "closeCamera":
                    CloseCamera();
                    break;
                case "btn405Trace":
                    Open405Tracer();
                    break;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the trace window closes; disposing it then stops a running trace. Errors
        /// from building or showing it are shown to the user, not thrown.
        /// </summary>
        private static void Open405Tracer()
        {
            try
            {
                using (var tracer = new FormExposureLampTracer())
                    tracer.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #region IntegralModeTestAndFeedback
        /// <summary>
        /// The lamp tests use the dosage and power last entered in the 405 tracer; a power not above 0 is
        /// refused before the lamp is touched.
        /// </summary>
        private static TracerInputRember LampTestInput()
        {
            // When the cache holds nothing under this key, the fresh default object is returned,
            // so its Power alone decides whether the check below throws.
            var input = Cache.Get("FormExposureLampTracer_TracerInputRember", new TracerInputRember()) as TracerInputRember;
            // The check keeps a zero or negative power out of the dosage / power division in the
            // timing test; the exception goes to the calling handler's catch, and no lamp call is
            // made.
            if (input.Power <= 0)
                throw new ArgumentOutOfRangeException("Power", input.Power, "The 405 tracer's power must be above 0.");
            return input;
        }

        /// <summary>
        /// Exposes one dose in integral mode with the tracer's input and shows how long the lamp
        /// took to deliver it.
        /// </summary>
        private void IntegralModeTestAndFeedback()
        {
            try
            {
                var input = LampTestInput();
                // The watch starts after the input is read, so the time shown covers only the
                // Integral call.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                lamp405.Integral(input.Dosage, input.Power, 0);
                MessageService.ShowMessage(string.Format("Integral mode: dosage {0}, power {1}, {2} ms", input.Dosage, input.Power, watch.ElapsedMilliseconds));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region TimingModeTestAndFeedback
        /// <summary>
        /// Opens the lamp at the tracer's power for the time its dosage needs (t = d / p), then
        /// closes it and shows the time it was open.
        /// </summary>
        private void TimingModeTestAndFeedback()
        {
            try
            {
                var input = LampTestInput();
                // For example, dosage 100 and power 50 give 100 / 50 * 1000 = 2000 ms; the int
                // cast truncates toward zero.
                int milliseconds = (int)(input.Dosage / input.Power * 1000);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // The lamp gets the power truncated to an integer, while the sleep above was
                // computed from the power as stored. If ConstOpen throws, ConstClose is never
                // reached.
                lamp405.ConstOpen((int)input.Power);
                System.Threading.Thread.Sleep(milliseconds);
                lamp405.ConstClose();
                // The measured time spans open, sleep and close, so it is normally at least the
                // planned time.
                MessageService.ShowMessage(string.Format("Timing mode: power {0}, {1} ms planned, {2} ms open", input.Power, milliseconds, watch.ElapsedMilliseconds));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region PLC outputs
        /// <summary>
        /// Switched one by one in this order: red, then yellow, then green.
        /// </summary>
        private static readonly SwitchDevice[] TowerLights = { SwitchDevice.RedLight, SwitchDevice.Yellowlight, SwitchDevice.GreenLight };

        private void OpenTower()
        {
            SwitchOutputs(true, TowerLights);
        }

        private void CloseTower()
        {
            SwitchOutputs(false, TowerLights);
        }

        private void OpenElectromagnetism()
        {
            // The params array lets a single device be passed without building an array.
            SwitchOutputs(true, SwitchDevice.Electromagnet);
        }

        private void CloseElectromagnetism()
        {
            SwitchOutputs(false, SwitchDevice.Electromagnet);
        }

        private void OpenBuzzer()
        {
            SwitchOutputs(true, SwitchDevice.Buzzer);
        }

        private void CloseBuzzer()
        {
            SwitchOutputs(false, SwitchDevice.Buzzer);
        }

        /// <summary>
        /// A missing PLC ends in the catch and is shown, like the other devices of this window.
        /// </summary>
        private void SwitchOutputs(bool open, params SwitchDevice[] devices)
        {
            try
            {
                // The loop stops at the first throw: devices before it stay switched, the ones
                // after it are left as they were.
                foreach (var device in devices)
                {
                    if (open)
                        plc.Open(device);
                    else
                        plc.Close(device);
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region EnvironmentTestAndFeedback
        private void EnvironmentTestAndFeedback()
        {
            try
            {
                // Both readings are taken before the message is shown; if either throws, no
                // message appears. Temperature is shown with two decimals, humidity with one.
                MessageService.ShowMessage(string.Format("Temperature: {0:F2} °C, humidity: {1:F1} %", environment.Temperature, environment.Humidity));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region DMD patterns
        /// <summary>
        /// Shows a box-in-box pattern (an outer frame and an inner square) on the DMD, then exposes
        /// it once with the tracer's dosage and power.
        /// </summary>
        private void BoxInBoxExposureTest()
        {
            try
            {
                var input = LampTestInput();
                // The pattern is written and shown on the DMD, with DisplayPattern waiting for it,
                // before the exposure starts; swapping the steps would expose whatever the DMD
                // showed before.
                DisplayPattern("boxinbox", g =>
                {
                    // 1920 - 400 = 1520 and 1080 - 400 = 680, so the frame runs from (200,200) to
                    // (1720,880); the 20-pixel pen is centred on that outline, covering about 10
                    // pixels either side.
                    g.DrawRectangle(new Pen(Color.White, 20), 200, 200, DmdWidth - 400, DmdHeight - 400);
                    // The 200 × 200 square spans (860,440) to (1060,640), centred on (960,540).
                    g.FillRectangle(Brushes.White, DmdWidth / 2 - 100, DmdHeight / 2 - 100, 200, 200);
                });
                lamp405.Integral(input.Dosage, input.Power, 0);
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        private void OpenSinglePixel()
        {
            try
            {
                // Lights the single pixel at (960,540); with even dimensions there is no exact
                // centre pixel, so this is the one just right of and below it.
                DisplayPattern("singlepixel", g => g.FillRectangle(Brushes.White, DmdWidth / 2, DmdHeight / 2, 1, 1));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        private void CloseSinglePixel()
        {
            try
            {
                // The empty drawing leaves the all-black background, so "closing" the pixel means
                // showing a fully dark frame.
                DisplayPattern("dark", g => { });
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// These sizes set both the bitmap and every pattern coordinate above; changing them moves
        /// and scales all patterns together.
        /// </summary>
        private const int DmdWidth = 1920;
        private const int DmdHeight = 1080;

        /// <summary>
        /// Draws white on black at the DMD's size, saves it as a bmp in the temp folder and waits
        /// until the DMD shows it.
        /// </summary>
        private void DisplayPattern(string name, Action<Graphics> draw)
        {
            // The file name depends only on the pattern name, so each call overwrites the file
            // left by the previous call with the same name.
            string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".bmp");
            using (var bitmap = new Bitmap(DmdWidth, DmdHeight))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    // A new bitmap starts fully transparent, so clearing to opaque black gives the
                    // dark background that unlit pixels need.
                    g.Clear(Color.Black);
                    draw(g);
                }
                // Saved after the Graphics object is disposed, so all drawing is in the bitmap
                // before it is written.
                bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // Display's result is handed straight to WaitDone, so this returns only once the DMD
            // is done and callers can rely on the pattern being shown.
            dmd.WaitDone(dmd.Display(fileName));
        }
        #endregion
        #region Stage tests
        /// <summary>
        /// The distance is in whatever units the stage reports positions in; the tests below share
        /// both values.
        /// </summary>
        private const int StageTestCount = 10;
        private const double StageTestDistance = 10;

        /// <summary>
        /// Leaves the start point and comes back to it StageTestCount times, and shows the largest
        /// distance between a return and the start.
        /// </summary>
        private void RepeatabilityTest()
        {
            try
            {
                // The start is read once; every return below is measured against it, not against
                // the previous return.
                PointD start = new PointD(stage.GetCurrentPosition("X"), stage.GetCurrentPosition("Y"));
                double worst = 0;
                for (int i = 0; i < StageTestCount; i++)
                {
                    // Each pass moves +10 on both axes, about 14.14 diagonally, then comes back to
                    // the start.
                    stage.VectorA(new PointD(start.X + StageTestDistance, start.Y + StageTestDistance));
                    stage.VectorA(start);
                    double dx = stage.GetCurrentPosition("X") - start.X;
                    double dy = stage.GetCurrentPosition("Y") - start.Y;
                    // Euclidean error; for example, dx 0.003 and dy 0.004 give 0.005. Starting
                    // from 0, the result is never negative.
                    worst = Math.Max(worst, Math.Sqrt(dx * dx + dy * dy));
                }
                MessageService.ShowMessage(string.Format("Repeatability over {0} moves: {1:F6}", StageTestCount, worst));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Stays where the stage is and samples its position StageTestCount times, 100 ms apart;
        /// shows the range the position drifted over on each axis.
        /// </summary>
        private void StabilizationTest()
        {
            try
            {
                // The seeds are replaced on the first sample, since the loop always runs
                // StageTestCount times.
                double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
                for (int i = 0; i < StageTestCount; i++)
                {
                    double x = stage.GetCurrentPosition("X");
                    double y = stage.GetCurrentPosition("Y");
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                    // The sleep also follows the last sample, so ten samples take about one
                    // second.
                    System.Threading.Thread.Sleep(100);
                }
                // For example, X samples 5.000, 5.002 and 4.999 give an X range of 0.003.
                MessageService.ShowMessage(string.Format("Stabilization: X range {0:F6}, Y range {1:F6}", maxX - minX, maxY - minY));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Drives the stage round a hexagon of radius StageTestDistance centred on where it stands,
        /// then back to the centre.
        /// </summary>
        private void MovePolygonTest()
        {
            try
            {
                PointD center = new PointD(stage.GetCurrentPosition("X"), stage.GetCurrentPosition("Y"));
                // i runs 0 to 6 inclusive: seven moves, the last at angle 2π returning to the
                // first vertex (centre X + 10, centre Y) to close the hexagon. For i = 1 the angle
                // is π/3, giving (X + 5, Y + 8.66).
                for (int i = 0; i <= 6; i++)
                {
                    double angle = Math.PI * 2 * i / 6;
                    stage.VectorA(new PointD(center.X + StageTestDistance * Math.Cos(angle), center.Y + StageTestDistance * Math.Sin(angle)));
                }
                // From the closing vertex the stage goes back to the point it started from.
                stage.VectorA(center);
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region LoadShutter
        private void LoadShutter()
        {
            try
            {
                // With no DMD plugin nothing happens and no message appears.
                if (dmd != null)
                {
                    dmd.Shutter();
                }     
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region LoadImage
        private void LoadImage()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // "All files" is the first filter and so the one selected when the dialog opens; the
            // chosen file is passed to the DMD as it is, with no check or conversion.
            openFileDialog.Filter = "All Files(*.*)|*.*|bmp Files(*.bmp)|*.bmp";

            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    dmd.WaitDone(dmd.Display(openFileDialog.FileName));
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region StageStop
        private void StageStop()
        {
            try
            {
                // Axes are halted one by one; if one Halt throws, the axes after it are not sent
                // Halt.
                stage.Halt("X");
                stage.Halt("Y");
                stage.Halt("Z");
                stage.Halt("R");
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region StageReset
        /// <summary>
        /// Axes run strictly in the order X, Y, Z, R, and each is restarted before it is homed. Any
        /// failure is shown to the user. A throw on one axis leaves the later
        /// axes neither restarted nor homed.
        /// </summary>
        private void StageReset()
        {
            try
            {
                stage.Restart("X");
                stage.GoHome("X");
                stage.Restart("Y");
                stage.GoHome("Y");
                stage.Restart("Z");
                stage.GoHome("Z");
                stage.Restart("R");
                stage.GoHome("R");
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region Open405
        private void Open405()
        {
            try
            {
                // The power here is fixed, not taken from the tracer input that the tests use.
                lamp405.ConstOpen(50);
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region Close405
        private void Close405()
        {
            try
            {
                lamp405.ConstClose();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region OpenDMDAll
        private void OpenDMDAll()
        {
            try
            {
                // Like the shutter, a missing DMD is skipped silently rather than shown as an
                // error.
                if (dmd != null)
                {
                    dmd.Open();
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region CloseDMDAll
        private void CloseDMDAll()
        {
            try
            {
                if (dmd != null)
                {
                    dmd.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region OpenCamera
        private void OpenCamera()
        {
            try
            {
                // There is no null check here, so a missing camera shows up as an error message
                // from the catch.
                camera.StartSnap();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region CloseCamera
        private void CloseCamera()
        {
            try
            {
                camera.StopSnap();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region Open530
        private void Open530()
        {
            try
            {
                // Unlike SetLight, a missing lamp is skipped silently.
                if (lamp530 != null)
                {
                    // The brightness here is fixed; the handler returns only after WaitDone,
                    // whereas Close530 does not wait.
                    lamp530.WaitDone(lamp530.OpenLamp(98));
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #region Close530
        private void Close530()
        {
            try
            {
                if (lamp530 != null)
                {
                    lamp530.CloseLamp();
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion
        #endregion
        #region tool_ToolValueChanged

        private void tool_ToolValueChanged(object sender, ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "light":
                    int brightness;
                    // Only text that parses as a whole number reaches SetLight: "75" sets 75 and
                    // "-5" passes through unchanged, while "" or "7.5" is ignored with no message.
                    if (int.TryParse(((TextBoxTool)e.Tool).Text, out brightness))
                    {
                        SetLight(brightness);
                    }
                    break;
            }
        }

        #region SetLight
        private void SetLight(int brightness)
        {
            try
            {
                // The value is passed on with no range check; any rejection has to come from the
                // lamp and shows up in the catch.
                lamp530.WaitDone(lamp530.OpenLamp(brightness));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }

        }
        #endregion
        #endregion
        #region Load precondition

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed; it owns the toolbars manager created with
            // it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Builds the menu bar with six popups (ARM, DMD, PLC, STAGE, OVERLAY, CAMERA). Each key is
        /// created twice: one instance goes into a menu, another into tool.Tools with its caption,
        /// and the shared key links the two. The 530 lamp buttons and the "light" box sit under
        /// PLC, while the 405 buttons, the tests and the tracer sit under ARM. The click,
        /// value-changed and Load handlers are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("arm");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("dmd");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("plc");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool22 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("stage");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool38 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("overlay");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool40 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("camera");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("plc");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close530");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open530");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openTower");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeTower");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openElectromagnetism");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeElectromagnetism");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeBuzzer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openBuzzer");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("light");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("arm");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close405");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open405");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("testAndFeedback");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btn405Trace");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("dmd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openSinglePixel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("loadImage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeSinglePixel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("shutter");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool23 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("stage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reset");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool27 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("stageTest");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool36 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("overlay");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool37 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("exposureTest");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool39 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("camera");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openCamera");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeCamera");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open530");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openTower");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openElectromagnetism");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openBuzzer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open405");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("testAndFeedback");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("integralMode");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("timingMode");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("environment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("integralMode");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("timingMode");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("environment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openCamera");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("exposureTest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("boxinbox");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("boxinbox");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("shutter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("openSinglePixel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("loadImage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reset");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("stageTest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("movePolygon");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("repeatability");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("stabilization");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("repeatability");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("stabilization");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("movePolygon");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close530");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeTower");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeElectromagnetism");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeBuzzer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close405");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeSinglePixel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("closeCamera");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("light");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btn405Trace");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaintenanceWindow));
            this.FormMaintainWindow_Fill_Panel = new System.Windows.Forms.Panel();
            this._FormMaintainWindow_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tool = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormMaintainWindow_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMaintainWindow_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.tool)).BeginInit();
            this.SuspendLayout();
            // 
            // FormMaintainWindow_Fill_Panel
            // 
            this.FormMaintainWindow_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormMaintainWindow_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormMaintainWindow_Fill_Panel.Location = new System.Drawing.Point(0, 20);
            this.FormMaintainWindow_Fill_Panel.Name = "FormMaintainWindow_Fill_Panel";
            this.FormMaintainWindow_Fill_Panel.Size = new System.Drawing.Size(835, 612);
            this.FormMaintainWindow_Fill_Panel.TabIndex = 0;
            // 
            // _FormMaintainWindow_Toolbars_Dock_Area_Left
            // 
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 20);
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.Name = "_FormMaintainWindow_Toolbars_Dock_Area_Left";
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 612);
            this._FormMaintainWindow_Toolbars_Dock_Area_Left.ToolbarsManager = this.tool;
            // 
            // tool
            // 
            this.tool.DesignerFlags = 1;
            this.tool.DockWithinContainer = this;
            this.tool.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tool.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(256, 40);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool22,
            popupMenuTool38,
            popupMenuTool40});
            ultraToolbar1.Text = "toolBar";
            this.tool.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            popupMenuTool1.SharedProps.Caption = "PLC";
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            buttonTool11.InstanceProps.IsFirstInGroup = true;
            buttonTool18.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool5,
            buttonTool7,
            buttonTool9,
            buttonTool11,
            buttonTool16,
            buttonTool18,
            buttonTool20,
            textBoxTool1});
            popupMenuTool5.SharedProps.Caption = "ARM";
            popupMenuTool6.InstanceProps.IsFirstInGroup = true;
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool6,
            popupMenuTool6,
            buttonTool8});
            popupMenuTool7.SharedProps.Caption = "DMD";
            buttonTool13.InstanceProps.IsFirstInGroup = true;
            buttonTool15.InstanceProps.IsFirstInGroup = true;
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool12,
            buttonTool13,
            buttonTool15,
            buttonTool17,
            buttonTool19});
            popupMenuTool23.SharedProps.Caption = "STAGE";
            popupMenuTool27.InstanceProps.IsFirstInGroup = true;
            popupMenuTool23.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24,
            buttonTool25,
            popupMenuTool27});
            popupMenuTool36.SharedProps.Caption = "OVERLAY";
            popupMenuTool36.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool37});
            popupMenuTool39.SharedProps.Caption = "CAMERA";
            popupMenuTool39.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool23});
            buttonTool4.SharedProps.Caption = "Open  530";
            buttonTool39.SharedProps.Caption = "Open Tower";
            buttonTool40.SharedProps.Caption = "Open Electromagnetism";
            buttonTool41.SharedProps.Caption = "Open Buzzer";
            buttonTool42.SharedProps.Caption = "Open 405";
            popupMenuTool8.SharedProps.Caption = "Test And Feedback";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool45,
            buttonTool47,
            buttonTool26});
            buttonTool28.SharedProps.Caption = "405 Integral mode";
            buttonTool31.SharedProps.Caption = "405 Timing Mode";
            buttonTool32.SharedProps.Caption = "Environment";
            buttonTool38.SharedProps.Caption = "Open Camera";
            popupMenuTool9.SharedProps.Caption = "Exposure Test";
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14});
            buttonTool48.SharedProps.Caption = "Box In Box";
            buttonTool49.SharedProps.Caption = "Open All";
            buttonTool50.SharedProps.Caption = "Shutter";
            buttonTool22.SharedProps.Caption = "Open Single Pixel";
            buttonTool51.SharedProps.Caption = "Load Image...";
            buttonTool29.SharedProps.Caption = "Stop";
            buttonTool30.SharedProps.Caption = "Reset";
            popupMenuTool10.SharedProps.Caption = "Stage Test";
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34,
            buttonTool37});
            buttonTool43.SharedProps.Caption = "Repeatability..";
            buttonTool44.SharedProps.Caption = "Stabilization..";
            buttonTool46.SharedProps.Caption = "Move Polygon..";
            buttonTool52.SharedProps.Caption = "Close 530";
            buttonTool53.SharedProps.Caption = "Close Tower";
            buttonTool54.SharedProps.Caption = "Close Electromagnetism";
            buttonTool55.SharedProps.Caption = "Close Buzzer";
            buttonTool56.SharedProps.Caption = "Close 405";
            buttonTool57.SharedProps.Caption = "Close All";
            buttonTool58.SharedProps.Caption = "Close Single Pixel";
            buttonTool27.SharedProps.Caption = "Close Camera";
            textBoxTool2.SharedProps.Caption = "Light";
            buttonTool35.SharedProps.Caption = "405 Tracer";
            this.tool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool5,
            popupMenuTool7,
            popupMenuTool23,
            popupMenuTool36,
            popupMenuTool39,
            buttonTool4,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            popupMenuTool8,
            buttonTool28,
            buttonTool31,
            buttonTool32,
            buttonTool38,
            popupMenuTool9,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool22,
            buttonTool51,
            buttonTool29,
            buttonTool30,
            popupMenuTool10,
            buttonTool43,
            buttonTool44,
            buttonTool46,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool27,
            textBoxTool2,
            buttonTool35});
            this.tool.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tool_ToolClick);
            this.tool.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.tool_ToolValueChanged);
            // 
            // _FormMaintainWindow_Toolbars_Dock_Area_Right
            // 
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(835, 20);
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.Name = "_FormMaintainWindow_Toolbars_Dock_Area_Right";
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 612);
            this._FormMaintainWindow_Toolbars_Dock_Area_Right.ToolbarsManager = this.tool;
            // 
            // _FormMaintainWindow_Toolbars_Dock_Area_Top
            // 
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.Name = "_FormMaintainWindow_Toolbars_Dock_Area_Top";
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(835, 20);
            this._FormMaintainWindow_Toolbars_Dock_Area_Top.ToolbarsManager = this.tool;
            // 
            // _FormMaintainWindow_Toolbars_Dock_Area_Bottom
            // 
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 632);
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.Name = "_FormMaintainWindow_Toolbars_Dock_Area_Bottom";
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(835, 0);
            this._FormMaintainWindow_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tool;
            // 
            // FormMaintenanceWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 632);
            this.Controls.Add(this.FormMaintainWindow_Fill_Panel);
            this.Controls.Add(this._FormMaintainWindow_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormMaintainWindow_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormMaintainWindow_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormMaintainWindow_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormMaintenanceWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maintenance";
            this.Load += new System.EventHandler(this.FormMaintenanceWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tool)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
