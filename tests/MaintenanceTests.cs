/*
 * Exercises the maintenance window, the exposure-lamp tracer and the system-info form by firing
 * their toolbar items and buttons as a user would, then checking what reaches the device plugins,
 * the console and MessageService. Output swaps Console.Out for a StringWriter around an action and
 * returns the captured text. Click uses Items to walk every tool strip under a form, drop-downs
 * included, picks the item whose ToolBase tag has the given key, and clicks it inside Output. Most
 * tests then assert on that printed text, on a plugin's state, or on MessageService.LastMessage.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AT;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Workflow.Tools;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static AT.Workflow.Tests.TestHelpers;

namespace AT.Workflow.Tests
{
    /// <summary>
    /// The maintenance window and its tools, driven through the window's own toolbar.
    /// </summary>
    [Collection("UI")]
    public class MaintenanceTests
    {
        static MaintenanceTests()
        {
            // A static constructor runs before the class is first used, so every test here starts
            // with Quiet already set.
            MessageService.Quiet = true;
        }

        /// <summary>What the devices print while the action runs.</summary>
        internal static string Output(Action action)
        {
            // The previous writer is kept so the finally block restores it even when the action
            // throws; without that, later output would keep going into this discarded
            // StringWriter.
            TextWriter original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); }
            finally { Console.SetOut(original); }
            // Read after restoring, this holds everything the action printed, or an empty string
            // if it printed nothing.
            return writer.ToString();
        }

        private static FormMaintenanceWindow OpenWindow()
        {
            // The cast throws InvalidCastException if the name yields some other form type;
            // DoEvents then processes pending messages so the shown window is ready before its
            // items are searched.
            var form = (FormMaintenanceWindow)Program.CreateWindow("FormMaintenanceWindow");
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Clicks the toolbar item that shows the tool of key, as a user would.</summary>
        private static string Click(Form form, string key)
        {
            // Items whose Tag is not a ToolBase are skipped, and First throws
            // InvalidOperationException when no item has the key, so a missing tool fails the test
            // here rather than at the assertion.
            ToolStripItem item = Items(form).First(i => i.Tag is ToolBase && ((ToolBase)i.Tag).Key == key);
            return Output(() => item.PerformClick());
        }

        /// <summary>The items of the window's tool strips, drop-down items included.</summary>
        private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(Form form)
        {
            // For a strip holding a drop-down "Lamps" with children "open530" and "close530", this
            // yields Lamps, open530, close530 in that order.
            return Descendants(form).OfType<ToolStrip>().SelectMany(strip => Items(strip.Items));
        }

        private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // Depth-first and lazy: each item comes before its own drop-down children, and nesting
            // of any depth is followed through the recursive call.
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem drop)
                    foreach (ToolStripItem child in Items(drop.DropDownItems))
                        yield return child;
            }
        }

        [Fact]
        public void Start_RegistersTheWaferJobsAndOpensTheNamedWindow()
        {
            // Registration has to come first, since the two GetMainJob lookups below only find
            // jobs that Regist added.
            JobRegister.Regist();
            Assert.NotNull(Vinci.Auto.Job.GetMainJob(Bach.Job.WaferWithoutPrealignment.WaferWithoutPrealignmentJobKeys.WaferWithoutPrealignment.ToString()));
            Assert.NotNull(Vinci.Auto.Job.GetMainJob(Bach.Job.WaferNoGraphic.WaferNoGraphicJobKeys.WaferNoGraphic.ToString()));
            using (Form form = Program.CreateWindow("FormSystemInfo"))
                Assert.IsType<FormSystemInfo>(form);
            // An unknown window name is expected to raise ArgumentException, not return null.
            Assert.Throws<ArgumentException>(() => Program.CreateWindow("NoSuchWindow"));
        }

        [Fact]
        public void Lamps_OpenCloseAndBrightnessReachTheLamps()
        {
            using (var form = OpenWindow())
            {
                var lamp530 = PluginProvider.QueryPlugin<IluminationLamp>();
                // Starting at -1 means a later value of 98 can only have come from the
                // LightChanged handler.
                int brightness = -1;
                lamp530.LightChanged += (s, e) => brightness = e.Brightness;
                Assert.NotEmpty(Click(form, "open530"));
                Assert.Equal(98, brightness);
                ToolStripItem light = Items(form).OfType<ToolStripControlHost>().First(i => ((ToolBase)i.Tag).Key == "light");
                // The light tool is a hosted control, so setting its Text stands in for typing a
                // value; 75 should reach the lamp as the new brightness.
                Output(() => light.Text = "75");
                Assert.Equal(75, brightness);
                // Text that is not a whole number, such as "7.5", is expected to produce no device
                // output at all.
                Assert.Empty(Output(() => light.Text = "7.5"));
                Assert.NotEmpty(Click(form, "close530"));
                Assert.NotEmpty(Click(form, "open405"));
                Assert.NotEmpty(Click(form, "close405"));
            }
        }

        [Fact]
        public void Dmd_EachToolReachesTheDmd()
        {
            using (var form = OpenWindow())
            {
                foreach (string key in new[] { "open All", "closeAll", "shutter", "openSinglePixel", "closeSinglePixel" })
                    Assert.Contains("DMD", Click(form, key));
                string boxInBox = Click(form, "boxinbox");
                Assert.Contains("boxinbox.bmp", boxInBox);
                Assert.Contains("Integral", boxInBox);
            }
        }

        [Fact]
        public void Stage_TestsMoveTheStageAndComeBack()
        {
            using (var form = OpenWindow())
            {
                var stage = PluginProvider.QueryPlugin<IWaferStage>();
                // The stage is put at (5, 7) first so the check below shows that the polygon move
                // ends where it started.
                stage.VectorA(new PointD(5, 7));
                Assert.NotEmpty(Click(form, "movePolygon"));
                // The third argument makes xUnit compare the positions rounded to 6 decimal
                // places.
                Assert.Equal(5, stage.GetCurrentPosition("X"), 6);
                Assert.Equal(7, stage.GetCurrentPosition("Y"), 6);
                Click(form, "repeatability");
                Assert.StartsWith("Repeatability over 10 moves: 0.000000", MessageService.LastMessage);
                Click(form, "stabilization");
                Assert.Equal("Stabilization: X range 0.000000, Y range 0.000000", MessageService.LastMessage);
                Assert.NotEmpty(Click(form, "stop"));
                Assert.NotEmpty(Click(form, "reset"));
            }
        }

        [Fact]
        public void Plc_TowerElectromagnetAndBuzzerSwitchTheirOutputs()
        {
            using (var form = OpenWindow())
            {
                var plc = PluginProvider.QueryPlugin<ISwitch>();
                // Each entry pairs a tool-name suffix with the outputs it drives; Tower switches
                // two outputs, the others one each.
                var outputs = new[] { ("Tower", new[] { SwitchDevice.GreenLight, SwitchDevice.RedLight }), ("Electromagnetism", new[] { SwitchDevice.Electromagnet }), ("Buzzer", new[] { SwitchDevice.Buzzer }) };
                foreach (var (name, devices) in outputs)
                {
                    Click(form, "open" + name);
                    Assert.All(devices, d => Assert.Equal(SwitchDeviceStatus.Open, plc.Query(d)));
                    Click(form, "close" + name);
                    // After closing, any status other than Open passes.
                    Assert.All(devices, d => Assert.NotEqual(SwitchDeviceStatus.Open, plc.Query(d)));
                }
                Click(form, "environment");
                Assert.StartsWith("Temperature:", MessageService.LastMessage);
            }
        }

        [Fact]
        public void Camera_OpenCloseAndLampModeTests()
        {
            // The integral and timing tools read their dosage and power from this cache key, so
            // seeding it fixes the numbers expected in the messages below.
            Cache.Set("FormExposureLampTracer_TracerInputRember", new TracerInputRember { Dosage = 10, Power = 100 });
            using (var form = OpenWindow())
            {
                Assert.NotEmpty(Click(form, "openCamera"));
                Assert.NotEmpty(Click(form, "closeCamera"));
                Click(form, "integralMode");
                Assert.StartsWith("Integral mode: dosage 10, power 100", MessageService.LastMessage);
                Click(form, "timingMode");
                Assert.StartsWith("Timing mode: power 100, 100 ms planned", MessageService.LastMessage);
                // A power of 0 (the tracer takes it) is refused before the lamp is opened.
                Cache.Set("FormExposureLampTracer_TracerInputRember", new TracerInputRember { Dosage = 10, Power = 0 });
                // The finally block puts power back to 100 so a later test that reads this key
                // does not inherit the refused value of 0.
                try
                {
                    foreach (string mode in new[] { "integralMode", "timingMode" })
                    {
                        // Output without "Lamp405" shows the lamp was never driven before the
                        // refusal.
                        Assert.DoesNotContain("Lamp405", Click(form, mode));
                        Assert.Contains("power must be above 0", MessageService.LastMessage);
                    }
                }
                finally
                {
                    Cache.Set("FormExposureLampTracer_TracerInputRember", new TracerInputRember { Dosage = 10, Power = 100 });
                }
            }
        }

        [Fact]
        public void MissingDevice_IsShownNotThrown()
        {
            // Before Load the device fields are empty, as when no plugin serves them.
            using (var form = (FormMaintenanceWindow)Program.CreateWindow("FormMaintenanceWindow"))
            {
                // Clearing the message first means the NotNull below can only pass if StageStop
                // itself reported the missing device.
                MessageService.LastMessage = null;
                Call(form, "StageStop");
                Assert.NotNull(MessageService.LastMessage);
            }
        }

        [Fact]
        public void Tracer_WritesOneRowPerRunAndRefusesASecondRunThatDay()
        {
            string xml = Path.Combine(AT.Global.StartupPath, "ledtrace.xml");
            // Deleting the file makes the single row read below come from this run; File.Delete
            // does not throw when the file is absent.
            File.Delete(xml);
            using (var tracer = new FormExposureLampTracer())
            {
                tracer.Show();
                Application.DoEvents();
                Field<NumericUpDown>(tracer, "nudRepeat").Value = 3;
                Field<NumericUpDown>(tracer, "nudDosage").Value = 10;
                Field<NumericUpDown>(tracer, "nudPower").Value = 100;
                Button start = Field<Infragistics.Win.Misc.UltraButton>(tracer, "btnTracer");
                start.PerformClick();
                var thread = Field<System.Threading.Thread>(tracer, "workThread");
                // Messages are pumped while waiting, so any calls the worker marshals to the UI
                // thread can run instead of blocking; one more DoEvents after it ends handles what
                // it posted last.
                while (thread.IsAlive)
                    Application.DoEvents();
                Application.DoEvents();

                var saved = new DataSet();
                // ReadSchema restores the column types, which lets Repeat compare equal to the int
                // 3 and K be cast to double.
                saved.ReadXml(xml, XmlReadMode.ReadSchema);
                DataRow row = saved.Tables["TraceTable"].Rows.Cast<DataRow>().Single();
                Assert.Equal(3, row["Repeat"]);
                Assert.True((double)row["K"] > 0);

                // The refusal is a message box: close it from a timer, then check no run started.
                var closer = new Timer { Interval = 200 };
                // A WinForms timer ticks on the UI thread, and the modal box pumps messages, so
                // this closes every open form except the tracer, including that box.
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != tracer).ToList()) f.Close(); };
                closer.Start();
                // PerformClick only returns once the refusal box has been closed by the timer.
                start.PerformClick();
                closer.Stop();
                // bStart still false shows the refused second run never started.
                Assert.False(Field<bool>(tracer, "bStart"));

                Field<Infragistics.Win.Misc.UltraButton>(tracer, "btnHelp").PerformClick();
                // Single fails if the help form did not open or opened more than once.
                Form help = Application.OpenForms.OfType<FormExplosureLampTracerHelp>().Single();
                help.Close();
            }
        }

        [Fact]
        public void SystemInfo_ListsTheLoadedAssemblies()
        {
            using (var info = new FormSystemInfo())
            {
                info.Show();
                Application.DoEvents();
                var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(info, "ultraTabs");
                foreach (var tab in tabs.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>())
                {
                    // Selecting each tab and pumping messages gives every tab the chance to build
                    // its content before the grid is read.
                    tabs.SelectedTab = tab;
                    Application.DoEvents();
                }
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(info, "fileList");
                var table = (DataTable)grid.DataSource;
                // Passes when the first column of any row names the program's own executable.
                Assert.Contains(table.Rows.Cast<DataRow>(), r => (string)r[0] == "AT.Workflow.exe");
            }
        }
    }
}
