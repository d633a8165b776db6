using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Settings;
using AT.Workflow.Calibration;
using AT.Workflow.Forms;
using CALRIVAN.Workflow.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static AT.Workflow.Tests.TestHelpers;

namespace AT.Workflow.Tests
{
    /// <summary>
    /// The calibration windows: the tool window's devices, the single tests and the
    /// fiducial-mark chain on the stand-ins, the CALRIVAN manager's flatness grid, the .dmdcali file,
    /// and the chain's geometry (circle fit, rotation).
    /// </summary>
    [Collection("UI")]
    public class CalibrationTests
    {
        static CalibrationTests()
        {
            // Runs once, before the first test of the class, so every window opened below is
            // created with Quiet already set.
            MessageService.Quiet = true;
        }

        /// <summary>Lets the window's worker run (it Invokes the UI) until done() or 60 s.</summary>
        private static void RunUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 20 ms and pumps the message loop in between, because the worker reaches
            // the UI through Invoke and those calls wait until this thread handles its queued
            // messages.
            while (!done() && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // done() is checked once more after the loop, so a 60 s timeout fails the test here
            // instead of letting it go on with an unfinished run.
            Assert.True(done(), "the calibration worker did not finish");
        }

        /// <summary>A white cross on black, the mark the tests search for.</summary>
        private static Bitmap Mark()
        {
            Bitmap mark = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(mark))
            {
                g.Clear(Color.Black);
                // Both bars are 6 px thick and run from 4 to 36, so the cross is centred at (20,
                // 20): the vertical bar covers x 17 to 23 and the horizontal one y 17 to 23.
                g.FillRectangle(Brushes.White, 17, 4, 6, 32);
                g.FillRectangle(Brushes.White, 4, 17, 32, 6);
            }
            return mark;
        }

        /// <summary>A DMD image (1024x768, black) with the mark's centre at (x, y).</summary>
        private static Bitmap DmdImage(int x, int y)
        {
            Bitmap image = new Bitmap(1024, 768);
            using (Graphics g = Graphics.FromImage(image))
            using (Bitmap mark = Mark())
            {
                g.Clear(Color.Black);
                // The 40x40 mark's top-left corner goes to (x - 20, y - 20) so its centre lands on
                // (x, y); DmdImage(512, 384) draws it at (492, 364), the middle of the frame.
                g.DrawImage(mark, x - 20, y - 20, 40, 40);
            }
            return image;
        }

        private static FormCalibrateTest OpenTest(TestItems item, object data)
        {
            var form = new FormCalibrateTest(item);
            form.Show();
            // The test's data reaches the window through its private property grid, set after
            // Show; DoEvents then lets the messages already queued run before the test goes on.
            Field<PropertyGrid>(form, "propertyGrid").SelectedObject = data;
            Application.DoEvents();
            return form;
        }

        private static void StartAndWait(Form form)
        {
            // Calls the private click handler directly, with the form as sender, instead of
            // clicking the button.
            Call(form, "btnStart_Click", form, EventArgs.Empty);
            Control start = Field<Control>(form, "btnStart"), halt = Field<Control>(form, "btnHalt");
            // The run counts as ended once Start is enabled again and Halt is disabled.
            RunUntil(() => start.Enabled && !halt.Enabled);
            // The worker's last UI calls (after Halt is disabled) are let through before the form closes.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 500)
                Application.DoEvents();
        }

        [Fact]
        public void CalibrationToolOpensAndClosesTheDmd()
        {
            // The window is created by name, and its toolbar handler is called directly with
            // ToolClickEventArgs for the tools keyed btnOpenDMD and btnCloseDMD.
            var form = (FormCalibrationTool)Program.CreateWindow("FormCalibrationTool");
            form.Show();
            Application.DoEvents();
            var tools = Field<UltraToolbarsManager>(form, "tools");
            var dmd = PluginProvider.QueryPlugin<IDMD>();

            Call(form, "tools_ToolClick", tools, new ToolClickEventArgs(tools.Tools["btnOpenDMD"], null));
            // IsOpen is read by reflection from the runtime type of the object QueryPlugin<IDMD>
            // returns.
            Assert.True((bool)dmd.GetType().GetProperty("IsOpen").GetValue(dmd));
            Call(form, "tools_ToolClick", tools, new ToolClickEventArgs(tools.Tools["btnCloseDMD"], null));
            Assert.False((bool)dmd.GetType().GetProperty("IsOpen").GetValue(dmd));
            form.Close();
        }

        [Fact]
        public void OrthogonalityTestMeasuresAndApplyWritesOrth()
        {
            // The instance from GetInstance is shared by every test, so the DMD state this test
            // needs is set here instead of being left from an earlier one.
            CalibrateDevice.GetInstance().CloseDMD();
            // TestCount is 1 because CheckParamerter rejects 0.
            var data = new OrthogonalityData { PatternImage = Mark(), InitialPoint = new PointD(10, 20), TestCount = 1 };
            var form = OpenTest(TestItems.Orthogonality, data);
            StartAndWait(form);

            // The stage stand-in moves along its axes only, so the camera sees no tilt.
            Assert.Equal(0, data.TestResult.X, 6);
            Assert.Equal(0, data.TestResult.Y, 6);
            Assert.True(Field<Control>(form, "btnApply").Enabled);
            // The measured zeros are replaced with distinct non-zero values, so matching Orth_X
            // and Orth_Y after the reload can only have come from Apply.
            data.TestResult = new PointD(1.25, -0.5);
            Call(form, "btnApply_Click", form, EventArgs.Empty);

            // Settings are loaded again before reading, so the asserts see what Apply stored
            // rather than an earlier copy.
            SystemSettingsProvider.Load();
            var saved = new CalibrationSetting(SystemSettingsProvider.Query("Calibrate Settings"));
            Assert.Equal(1.25, saved.Orth_X);
            Assert.Equal(-0.5, saved.Orth_Y);

            // A close asked for (twice) after Stop, while the run is still ending, is carried out once it has ended.
            Call(form, "btnStart_Click", form, EventArgs.Empty);
            Call(form, "btnStop_Click", form, EventArgs.Empty);
            form.Close();
            form.Close();
            Assert.False(form.IsDisposed);
            RunUntil(() => form.IsDisposed);
        }

        [Fact]
        public void CcdOffDmdTestFindsTheProjectedCentreAndApplies()
        {
            // Unlike the orthogonality test, this one needs the DMD open, so the shared device is
            // opened first.
            CalibrateDevice.GetInstance().OpenDMD();
            // The centre mark sits at (512, 384), exactly the middle of the 1024x768 DMD frame,
            // which is why the result is expected within 10 of zero on both axes.
            var data = new CCDoffDMDData { PatternImage = Mark(), CenterImage = DmdImage(512, 384) };
            var form = OpenTest(TestItems.CCDOffDMD, data);
            StartAndWait(form);

            // The DMD's centre mark lands in the middle of the camera image.
            Assert.InRange(data.TestResult.X, -10, 10);
            Assert.InRange(data.TestResult.Y, -10, 10);
            Call(form, "btnApply_Click", form, EventArgs.Empty);
            SystemSettingsProvider.Load();
            // Apply stores the measured X unchanged as CCD2DMD_X; the comparison is exact, with no
            // tolerance.
            Assert.Equal(data.TestResult.X, new CalibrationSetting(SystemSettingsProvider.Query("Calibrate Settings")).CCD2DMD_X);
            form.Close();
        }

        [Fact]
        public void TestDataWithoutImagesIsRejected()
        {
            // Assert.Throws wants exactly System.Exception, not a subclass; the first case has no
            // pattern image and the second a TestCount of 0.
            Assert.Throws<Exception>(() => new OrthogonalityData { PatternImage = null }.CheckParamerter());
            Assert.Throws<Exception>(() => new OrthogonalityData { PatternImage = Mark(), TestCount = 0 }.CheckParamerter());
            // Pattern, left, right and bottom images alone are still rejected for ParallelismData.
            Assert.Throws<Exception>(() => new ParallelismData { PatternImage = Mark(), LeftImage = Mark(), RightImage = Mark(), BottomImage = Mark() }.CheckParamerter());
            // A CCDoffDMDData with both of its images must pass: the test fails if this call
            // throws.
            new CCDoffDMDData { PatternImage = Mark(), CenterImage = Mark() }.CheckParamerter();
        }

        [Fact]
        public void FiducialMarkChainRunsAndAppliesCameraRatioAndChuckCentre()
        {
            CalibrateDevice.GetInstance().CloseDMD();
            var data = new FMCalibrateData();
            data.CCDRatio.PatternImage = Mark();
            data.CCDRatio.TestCount = 1;
            // Every chain step except CCDRatio and ChuckCenter is skipped, so only those two are
            // given images and settings here.
            data.DMDRatio.Skip = true;
            data.CCDStage.Skip = true;
            data.CCDDMDCenter.Skip = true;
            data.CCDDMDPrllel.Skip = true;
            data.ChuckCenter.PatternImage = Mark();
            data.ChuckCenter.InitialRightPoint = new PointD(50, 0);
            var form = OpenTest(TestItems.FudicialMark, data);
            StartAndWait(form);

            Assert.NotNull(data.Head);
            // The expected ratio comes from the lens marked current in the System Lens settings.
            SystemLensSetting lens = new SystemLensSettings(SystemSettingsProvider.Query("System Lens"))[SystemLensSetting.CurrentLens];
            // The vision stand-in places the mark by the current lens ratio, so the chain measures it back.
            Assert.Equal(lens.RatioX, data.CCDRatio.Result.X, 3);
            Assert.Equal(lens.RatioY, data.CCDRatio.Result.Y, 3);
            Call(form, "btnApply_Click", form, EventArgs.Empty);

            SystemSettingsProvider.Load();
            var saved = new CalibrationSetting(SystemSettingsProvider.Query("Calibrate Settings"));
            // The saved chuck origin must equal the chain's ChuckCenter result exactly after the
            // reload.
            Assert.Equal(data.ChuckCenter.Result.X, saved.ChuckOrgin_X);
            Assert.Equal(data.ChuckCenter.Result.Y, saved.ChuckOrgin_Y);
            form.Close();
        }

        [Fact]
        public void CircleFitFindsTheCentreOfThreePoints()
        {
            // Points on the circle of radius 5 about (3, -2).
            var centre = (PointD)Call(typeof(ChuckCenterFMC), "GetRoundCenter", new PointD(8, -2), new PointD(3, 3), new PointD(-2, -2));
            // Each of the three points is 5 from (3, -2): (8, -2) to its right, (3, 3) above and
            // (-2, -2) to its left. The same-X case surfaces as TargetInvocationException because
            // the method runs through reflection, which wraps what it throws.
            Assert.Equal(3, centre.X, 9);
            Assert.Equal(-2, centre.Y, 9);
            // Three points with the same X cannot be fitted.
            Assert.Throws<TargetInvocationException>(() => Call(typeof(ChuckCenterFMC), "GetRoundCenter", new PointD(1, 0), new PointD(1, 1), new PointD(1, 2)));
        }

        [Fact]
        public void RotationTurnsClockwiseAboutTheChuck()
        {
            var data = new FMCalibrateData();
            // (1, 1) is the centre and (11, 1) lies 10 to its right; a quarter turn clockwise
            // takes the offset (10, 0) to (0, -10), giving (1, -9).
            var point = (AT.Products.Recipes.AlignmentPoint)Call(typeof(ChuckCenterFMC), "GetRotatePoint", new PointD(1, 1), new PointD(11, 1), 90.0, data);
            Assert.Equal(1, point.Point.X, 9);
            Assert.Equal(-9, point.Point.Y, 9);
        }

        [Fact]
        public void CalibrateManagerMeasuresChuckFlatness()
        {
            var form = (FormCalibrateManager)Program.CreateWindow("FormCalibrateManager");
            form.Show();
            Application.DoEvents();
            // currentTestItem is set directly to chuck flatness, so Start runs that item with the
            // Chunk_flatnessData placed in the grid.
            Set(form, "currentTestItem", CalibrateItems.chunk_flatness);
            var data = new Chunk_flatnessData { StepOfTest = new Size(3, 2), Sleep = 0, WaferSize = 8 };
            Field<PropertyGrid>(form, "propertyGrid").SelectedObject = data;
            StartAndWait(form);

            Assert.NotNull(data.Result);
            // StepOfTest (3, 2) gives 2 result rows and 4 columns, one more column than the width
            // of 3.
            Assert.Equal(2, data.Result.Rows.Count);
            Assert.Equal(4, data.Result.Columns.Count);
            double z = PluginProvider.QueryPlugin<IWaferStage>().GetCurrentPosition("Z");
            // Row 1's X2 cell must hold the stage's Z, read after the run, plus 5, rounded to
            // three decimals.
            Assert.Equal(Math.Round(z + 5, 3), (double)data.Result.Rows[1]["X2"]);
            form.Close();
        }

        [Fact]
        public void DmdCalibrationFileRoundTrips()
        {
            var cali = new DMDCalibration { Lens = "5X", IntervalWidth = 64, IntervalHeight = 48 };
            cali.Items.Add(new DMDCalibrationItem { Quadrant = "2", Point = new Point(3, 4), MagX = 1.5, MagY = 0.25, StartStage = new PointD(1, 2), Endstage = new PointD(3.5, -4) });
            cali.Items.Add(new DMDCalibrationItem { Quadrant = "4", Point = new Point(5, 6) });
            // The file goes in the temp folder under a fixed name and is overwritten on each run.
            string file = Path.Combine(Path.GetTempPath(), "calib-test.dmdcali");
            using (var writer = new StreamWriter(file))
                new XmlSerializer(typeof(DMDCalibration)).Serialize(writer, cali);

            // The property grid's editor replaces the value with the calibration read from the file chosen.
            var editor = (System.Drawing.Design.UITypeEditor)Activator.CreateInstance(typeof(DMDCalibration).Assembly.GetType("AT.Workflow.Tools.Calibration.CalibrationEditor"));
            DMDCalibration edited = null;
            // AnsweringDialogs is given the file's path to answer the editor's dialog with;
            // EditValue gets a null context and a null old value.
            AnsweringDialogs(() => edited = (DMDCalibration)editor.EditValue(null, new ExposureTests.EditorService(), null), file);
            Assert.Equal(2, edited.Items.Count);

            DMDCalibration read = DMDCalibration.FromFile(file);
            Assert.Equal("5X", read.Lens);
            Assert.Equal(64, read.IntervalWidth);
            Assert.Equal(2, read.Items.Count);
            // The first item's Endstage and MagX are compared to check that its double values come
            // back unchanged from the XML.
            Assert.Equal(new PointD(3.5, -4), read.Items[0].Endstage);
            Assert.Equal(1.5, read.Items[0].MagX);
            // The quadrant lists are rebuilt from the items.
            Assert.Single(read.Quadrant[1]);
            // Quadrant "2" lands in list 1 and "4" in list 3, one below the quadrant number; list
            // 0 stays empty because no item has quadrant "1".
            Assert.Single(read.Quadrant[3]);
            Assert.Empty(read.Quadrant[0]);
        }
    }
}
