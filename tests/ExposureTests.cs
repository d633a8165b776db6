/*
 * Exercises the exposure and machine parts of the work-flow program through their own forms,
 * editors, services and plugins, asserting on what they produce. Most tests build their input in a
 * fresh temporary folder. They reach private controls and handlers through the Field and Call
 * helpers, and answer file dialogs with AnsweringDialogs, which takes the paths in the order the
 * dialogs open. Stage, microscope and machine-vision plugins are queried from PluginProvider, and
 * some expected values are computed by that same plugin or read back from it. Services initialised
 * in a test are unloaded in finally, and two tests reuse DataTests.Db and DataTests.InsertTask
 * against the same database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Workflow.Data;
using AT.Workflow.Forms;
using AT.Workflow.PreAlignment;
using AT.Workflow.ScannningWorker;
using AT.Workflow.Workers;
using Vinci.Data;
using Xunit;
using static AT.Workflow.Tests.TestHelpers;

namespace AT.Workflow.Tests
{
    public class ExposureTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this runs before every test,
        /// not once.
        /// </summary>
        public ExposureTests()
        {
            // Message boxes go to standard output, so no test waits on a dialog.
            MessageService.Quiet = true;
        }

        /// <summary>
        /// A new folder under the system temp path, named by a GUID so no two calls or tests share
        /// files; it is left in place afterwards.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "expo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Texts of the top-level nodes only, in the tree's order, so comparing this list also
        /// checks sorting.
        /// </summary>
        static List<string> NodeTexts(TreeView tree)
        {
            return tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
        }

        /// <summary>
        /// Serializes value, deserializes it as T into back and returns the first XML. Calling it
        /// again on back and comparing the two XML strings checks that a round trip loses or
        /// changes nothing the serializer writes.
        /// </summary>
        static string RoundTrip<T>(T value, out T back)
        {
            string xml = SerializationHelper.SerializeToXML(value);
            back = SerializationHelper.DeserializeFromXML<T>(xml);
            return xml;
        }

        /// <summary>Answers the editors' dialogs the way a user would: fills in and presses OK.</summary>
        internal class EditorService : IWindowsFormsEditorService, IServiceProvider
        {
            /// <summary>
            /// Fills in the shown dialog and returns its result; each test supplies its own.
            /// </summary>
            public Func<Form, DialogResult> Answer;
            /// <summary>
            /// Any requested service, including IWindowsFormsEditorService, is answered with this
            /// object, so one instance serves as both the provider and the editor service passed to
            /// EditValue.
            /// </summary>
            public object GetService(Type serviceType) { return this; }
            /// <summary>
            /// Shows the dialog modelessly instead of modally so Answer can set its controls and
            /// call its OK handler. The dialog is closed even when Answer throws, and the editor
            /// receives Answer's result as if the user had closed the dialog.
            /// </summary>
            public DialogResult ShowDialog(Form dialog)
            {
                dialog.Show();
                try { return Answer(dialog); } finally { dialog.Close(); }
            }
            /// <summary>
            /// Drop-down editing does nothing here; only dialog editing is answered.
            /// </summary>
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
        }

        /// <summary>
        /// Minimal type-descriptor context for the editors: the edited instance is a fresh
        /// ExposureArgs, there is no container, property descriptor or service, and a change is
        /// always allowed.
        /// </summary>
        class Context : ITypeDescriptorContext
        {
            public object Instance { get; set; } = new ExposureArgs();
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public object GetService(Type serviceType) { return null; }
            public void OnComponentChanged() { }
            public bool OnComponentChanging() { return true; }
        }

        [Fact]
        public void MultiDosePointPrintsAndParsesBack()
        {
            string image = Path.Combine(TempDir(), "dose.bmp");
            new Bitmap(4, 4).Save(image);
            var point = new ExposurePoint(1.5, -2, new List<ExposureDosage> { new ExposureDosage(5, 0.5, 0.1, image), new ExposureDosage(6, 0.6, 0.2, image) });

            // ExposurePoint.ToString prints the list as text and ParsePoints reads it back; Single
            // also asserts that exactly one point comes back from one printed point.
            ExposurePoint back = ExposurePoint.ParsePoints(ExposurePoint.ToString(new[] { point }), 0, 0, 0, null).Single();

            // Comparing printed forms covers the coordinates and both dosages; the image path of
            // the second dosage is checked on its own.
            Assert.Equal(point.ToString(), back.ToString());
            Assert.Equal(image, back.Dosages[1].Image);
        }

        // The points editor builds N x M points through the property grid's editor.
        [Fact]
        public void PointsEditorBuildsGridOfPoints()
        {
            var service = new EditorService
            {
                Answer = f =>
                {
                    // Start at (10,20), steps of 2 in X and 3 in Y, 4 points across and 3 down, so
                    // 4 × 3 = 12 points.
                    var values = new Dictionary<string, string> { { "txtStartX", "10" }, { "txtStartY", "20" }, { "txtXIncrement", "2" }, { "txtYIncrement", "3" }, { "txtXTotal", "4" }, { "txtYTotal", "3" } };
                    foreach (var v in values)
                        Field<Control>(f, v.Key).Text = v.Value;
                    // The OK handler is called directly; it sets the DialogResult that goes back
                    // to the editor.
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                    return f.DialogResult;
                }
            };
            // The service is passed as the IServiceProvider and answers its own lookup; the list
            // starts empty.
            var points = (List<ExposurePoint>)new ExposurePointsUITypeEditor().EditValue(new Context(), service, new List<ExposurePoint>());

            // X runs fastest: points[3] is the last of the first row, 10 + 3 × 2 = 16, and
            // points[11] is in the third row, 20 + 2 × 3 = 26.
            Assert.Equal(12, points.Count);
            Assert.Equal(16, points[3].X);
            Assert.Equal(26, points[11].Y);
            // The preview lists one line per point; empty entries are dropped so a trailing
            // newline does not count.
            using (var preview = new FormExposurePointPreview(points))
                Assert.Equal(12, Field<Control>(preview, "txtExposurePoints").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        // The builder returns the points typed in the chosen format.
        [Fact]
        public void PointBuilderReturnsGeneratedText()
        {
            var service = new EditorService
            {
                Answer = f =>
                {
                    var builder = (FormExposurePointBuilder)f;
                    Field<Control>(builder, "textPreview").Text = "(1,2)(3,4)";
                    // The combo's type is not referenced here, so its Value property is set by
                    // reflection to choose format02.
                    object combo = Field<object>(builder, "comboFormatList");
                    combo.GetType().GetProperty("Value").SetValue(combo, "format02");
                    // Generate runs before OK, as a user would press them.
                    Call(builder, "btnGenerate_Click", null, EventArgs.Empty);
                    Call(builder, "btnOK_Click", null, EventArgs.Empty);
                    return builder.DialogResult;
                }
            };
            // EditValue starts from null, and the builder returns the typed text as a string, not
            // a list of points.
            object value = new ExposurePointEditor().EditValue(new Context(), service, null);

            Assert.Equal("(1,2)(3,4)", value);
        }

        [Fact]
        public void LogViewerListsTheLogTheWriterWrote()
        {
            // The management form lists this folder without a folder being typed in, as the
            // assertion below needs; the GUID-based name keeps this log apart from others there.
            string folder = Path.Combine(Application.StartupPath, "Exposure");
            Directory.CreateDirectory(folder);
            string name = "job" + Guid.NewGuid().ToString("N");
            var writer = new ExposureLogWriter();
            // Initialize, Refresh and WriteLine run in that order, and Close comes before the file
            // is read, so the line must be on disk by then.
            writer.Initialize(true, folder, name);
            writer.Refresh(1);
            writer.WriteLine("exposed {0}", 7);
            writer.Close();
            // The writer adds a part between the name and .log; Single asserts that exactly one
            // file carries this name.
            string log = Directory.GetFiles(folder, name + ".*.log").Single();

            using (var form = new FormExposureLogManagement())
            {
                form.Show();
                Assert.Contains(Path.GetFileName(log), NodeTexts(Field<TreeView>(form, "treeFiles")));
            }
            Assert.Contains("exposed 7", File.ReadAllText(log));
            // The log lies in the shared startup folder, not a temporary one, so it is deleted.
            File.Delete(log);
        }

        // Sorting by size lists the smaller file first.
        [Fact]
        public void LogViewerSortsFilesBySize()
        {
            string folder = TempDir();
            // a.txt holds 100 bytes and b.txt one, so sorting by size puts b.txt first.
            File.WriteAllText(Path.Combine(folder, "a.txt"), new string('x', 100));
            File.WriteAllText(Path.Combine(folder, "b.txt"), "x");
            using (var form = new FormExposureLogManagement())
            {
                form.Show();
                // Typing the folder into the box is enough for SortBySize to list it; the tree
                // then holds only these two files, so the whole list is compared.
                Field<Control>(form, "txtFolder").Text = folder;
                Call(form, "SortBySize");
                Assert.Equal(new[] { "b.txt", "a.txt" }, NodeTexts(Field<TreeView>(form, "treeFiles")));
            }
        }

        [Fact]
        public void ImageSetRoundTripsItsXml()
        {
            // Three different item kinds under keys 1 to 3 check that the XML keeps each item's
            // concrete type.
            var images = new ExposureImages { Reference = ReferenceFrame.Field, Overlay = true };
            images.Alignment = new ExposureAlignment { PatternImage = "mark.bmp" };
            images.Alignment.AlignmentPoints.Add(new PointD(1, 2));
            images.Items.Add(1, new ExposureStepper(1));
            images.Items.Add(2, new ExposureLine(2));
            images.Items.Add(3, new ExposureScanning(3));

            string xml = RoundTrip(images, out ExposureImages back);

            // The items come back in the order they were added, each with its own concrete type
            // rather than a base type.
            Assert.Equal(new[] { typeof(ExposureStepper), typeof(ExposureLine), typeof(ExposureScanning) }, back.GetExposureItems().Select(i => i.GetType()));
            Assert.Equal(ReferenceFrame.Field, back.Reference);
            Assert.Equal("mark.bmp", back.Alignment.PatternImage);
            Assert.Single(back.Alignment.AlignmentPoints);
            // Serializing the copy again must give the same XML text, which would differ if a
            // member were dropped or changed.
            string again = RoundTrip(back, out back);
            Assert.Equal(xml, again);
        }

        [Fact]
        public void CreateConditionRoundTripsItsXml()
        {
            // Images must come back as the same strings in the same order.
            var rules = new CreateCondition { StartX = 1.5, ColCount = 4, RowCount = 2, DosageDirection = true, Images = new List<string> { "a.bmp", "b.bmp" } };
            string xml = RoundTrip(rules, out CreateCondition back);
            Assert.Equal(xml, RoundTrip(back, out back));
            Assert.Equal(new[] { "a.bmp", "b.bmp" }, back.Images);
        }

        // The alignment recipe loads the pattern beside the image set.
        [Fact]
        public void AlignmentGivesRecipeWithItsPoints()
        {
            string dir = TempDir();
            // The pattern file lies in dir, and GetAlignmentRecipe is given dir as the folder in
            // which to find the relative PatternImage name.
            new Bitmap(8, 8).Save(Path.Combine(dir, "mark.bmp"));
            var alignment = new ExposureAlignment { PatternImage = "mark.bmp" };
            alignment.AlignmentPoints.Add(new PointD(1, 2));
            alignment.AlignmentPoints.Add(new PointD(3, 4));
            RoundTrip(alignment, out ExposureAlignment back);

            // The recipe comes from the deserialized copy, so both alignment points must have
            // survived the XML.
            Assert.Equal(2, ((RuntimeAlignmentRecipe)back.GetAlignmentRecipe(dir)).GetPoints().Count);
        }

        [Fact]
        public void ExposureArgsSerializeAndShowRxNames()
        {
            // ScanPointsString holds one parenthesised group of six numbers, which gives the one
            // scan point asserted after the binary round trip.
            var args = new ExposureArgs { RepeatCount = 3, DosageValue = 150, ScanPointsString = "(0,0,1,1,0,5)" };
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, args);
            stream.Position = 0;
            var back = (ExposureArgs)new BinaryFormatter().Deserialize(stream);

            Assert.Equal(3, back.RepeatCount);
            Assert.Equal(150, back.DosageValue);
            Assert.Single(back.ScanPoints);
            // The property grid's display name comes from the RX resource under the property's
            // full key, not from the property name.
            Assert.Equal(ATX.Globalization.RX.GetString("AT.Workflow.ExposureArgs.RepeatCount.Name"), TypeDescriptor.GetProperties(args)["RepeatCount"].DisplayName);
        }

        // Pre-alignment (as the factory gives it) on a camera image with a dark frame finds its
        // edges and sends the stage home.
        [Fact]
        public void PreAlignmentFindsEdgesAndHomesStage()
        {
            string image = Path.Combine(TempDir(), "frame.bmp");
            using (var bmp = new Bitmap(640, 480))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                // A black 640 × 480 frame with a white 440 × 320 area at (100,80) leaves a dark
                // border 100 pixels wide at left and right and 80 at top and bottom.
                g.FillRectangle(Brushes.White, 100, 80, 440, 320);
                bmp.Save(image);
            }
            // The variable is process-wide, which is why the finally below clears it even when the
            // assertion fails.
            Environment.SetEnvironmentVariable("AT_CAMERA_IMAGE", image);
            var edges = new List<EdgeDirection>();
            IPreAlignment aligner = PreAlignmentFactory.CreateInstance();
            aligner.MaskSize = 100;
            // Each matched edge is recorded by direction; only Left and Top are asserted, so other
            // directions may also be reported.
            aligner.EdgeMatched += (dir, p) => edges.Add(dir);

            try
            {
                Assert.Equal(PreAlignmentStatusCode.PREALIGNMENT_OK, aligner.DoPreAlignment(true));
            }
            finally
            {
                // The other tests see the camera's blank frame again.
                Environment.SetEnvironmentVariable("AT_CAMERA_IMAGE", null);
            }
            Assert.Contains(EdgeDirection.Left, edges);
            Assert.Contains(EdgeDirection.Top, edges);
            // After the run the stage plugin must be back at X 0 and Y 0, to six decimal places.
            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            Assert.Equal(0, stage.GetCurrentPosition("X"), 6);
            Assert.Equal(0, stage.GetCurrentPosition("Y"), 6);
        }

        // The focus-sensor aligner scans the four edges around the home point it is given, so
        // the middle it finds is that home point.
        [Fact]
        public void HardFocusPreAlignmentScansAroundHomePoint()
        {
            // This aligner is made directly, not through the factory, and is given no camera
            // image.
            IPreAlignment aligner = new PreAlignmentHardFocus { MaskSize = 100 };

            // The home point (5,-3) is passed in, and MiddlePoint must equal it to six decimal
            // places.
            Assert.Equal(PreAlignmentStatusCode.PREALIGNMENT_OK, aligner.DoPreAlignment(true, new PointD(5, -3)));
            Assert.Equal(5.0, aligner.MiddlePoint.X, 6);
            Assert.Equal(-3.0, aligner.MiddlePoint.Y, 6);
        }

        // The client reads the data file's info and strips; a data file the server cannot open is refused.
        [Fact]
        public void DataClientReadsInfoAndStripsFromServer()
        {
            string data = Path.Combine(TempDir(), "job.dat");
            // An info line (rows 12, columns 34, height 2.5, then two values read into px and py),
            // one strip line (strip 0 at 1.5,-2) and one pass line (pass 1, strip 2 at 3,4).
            File.WriteAllLines(data, new[] { "info,12,34,2.5,0.5,0.25", "strip,0,1.5,-2", "pass,1,2,3,4" });
            // Made with port 0; the client connects to whatever Port reports after Start.
            var server = new DataServer.ImageDataServer(0);
            server.Start();
            try
            {
                var client = new DataClientHelper { IPAddress = "127.0.0.1", Port = server.Port };
                Assert.True(client.Connect());
                Assert.True(client.OpenFile(data));
                int rows = 0, cols = 0;
                double height = 0, px = 0, py = 0, x = 0, y = 0;
                // px and py are filled in but never asserted.
                client.GetDataInfo(ref rows, ref cols, ref height, ref px, ref py);
                client.GetStripPosition(0, ref x, ref y);
                // Boxed values are compared, so the int and double types of the results must match
                // too, not just the numbers.
                Assert.Equal(new object[] { 12, 34, 2.5, 1.5, -2.0 }, new object[] { rows, cols, height, x, y });
                // Pass 1, strip 2 gives x 3 from the pass line; y is not checked.
                client.GetPassesStripPosition(1, 2, ref x, ref y);
                Assert.Equal(3.0, x);
                // The replies are dot-decimal whatever the program's culture.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // German culture writes and parses decimals with a comma; the values must still
                // come out as 2.5, 1.5 and -2.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    client.GetDataInfo(ref rows, ref cols, ref height, ref px, ref py);
                    client.GetStripPosition(0, ref x, ref y);
                    Assert.Equal(new object[] { 2.5, 1.5, -2.0 }, new object[] { height, x, y });
                }
                finally
                {
                    // The thread's culture is restored even on failure, so later code on this
                    // thread is unaffected.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                // OpenFile must return false for a file that does not exist.
                Assert.False(client.OpenFile(Path.Combine(TempDir(), "none.dat")));
                client.Disconnect();
            }
            finally
            {
                // The server is stopped even when an assertion fails.
                server.Stop();
            }
        }

        // The extract tool saves the selected area as the pattern and hands its path on.
        [Fact]
        public void ExtractPatternSavesSelectedArea()
        {
            string dir = TempDir();
            string source = Path.Combine(dir, "source.bmp");
            new Bitmap(50, 40).Save(source);
            string saved = null;
            bool? enabled = null;
            using (var form = new FormExtractPattern(source))
            {
                // Both events are captured into locals, because the assertions run after the form
                // is disposed.
                form.RefineEnd += p => saved = p;
                form.EnableButton += e => enabled = e;
                // A 20 × 15 rectangle at (10,5) inside the 50 × 40 source; the saved pattern must
                // have exactly that size.
                form.SelectArea(new Rectangle(10, 5, 20, 15));
                form.SavePattern(Path.Combine(dir, "pattern.bmp"));
            }
            Assert.Equal(Path.Combine(dir, "pattern.bmp"), saved);
            Assert.True(enabled);
            using (var pattern = Image.FromFile(saved))
                Assert.Equal(new Size(20, 15), pattern.Size);
        }

        // "Pattern Position" asks for a source image and a pattern, and shows where the pattern lies.
        [Fact]
        public void PatternPositionShowsWhereThePatternLies()
        {
            string dir = TempDir();
            string source = Path.Combine(dir, "source.bmp"), pattern = Path.Combine(dir, "pattern.bmp");
            using (var image = new Bitmap(160, 120))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.Black);
                    // A 20 × 20 white square at (100,40) on a black 160 × 120 image.
                    g.FillRectangle(Brushes.White, 100, 40, 20, 20);
                }
                image.Save(source, System.Drawing.Imaging.ImageFormat.Bmp);
                // The pattern is the 40 × 40 area at (90,30): the square with a 10-pixel black
                // margin on every side, so it matches the source in one place only.
                image.Clone(new Rectangle(90, 30, 40, 40), image.PixelFormat).Save(pattern, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            using (Form form = Program.CreateWindow("FormMachineVision"))
            {
                form.Show();
                // The two dialogs are answered with the source first, then the pattern.
                AnsweringDialogs(() => Call(form, "PatternPosition"), source, pattern);
                var tools = Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "tools");
                string shown = ((Infragistics.Win.UltraWinToolbars.TextBoxTool)tools.Tools["textPosition"]).Text;
                // The expected text comes from the machine-vision plugin itself, so the test
                // checks that the form shows the plugin's answer, not particular coordinates.
                Assert.Equal(PluginProvider.QueryPlugin<AT.Products.Arithmetic.IMachineVision>().PatternPosition(pattern, source).ToString(), shown);
                Assert.Equal(pattern, ((Infragistics.Win.UltraWinToolbars.TextBoxTool)tools.Tools["textPattern"]).Text);

                // "Pattern Positions": the pattern, then a folder; one "name:position" line a .bmp goes to the .txt chosen.
                string list = Path.Combine(TempDir(), "positions.txt");
                AnsweringDialogs(() =>
                {
                    Call(form, "PatternPositions");
                    // Polls for up to 300 × 100 ms, about 30 seconds, pumping messages, until the
                    // position box holds the list file's path, which the test takes as the sign
                    // that the list is written.
                    for (int i = 0; i < 300 && ((Infragistics.Win.UltraWinToolbars.TextBoxTool)tools.Tools["textPosition"]).Text != list; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }, pattern, dir, list);
                string[] lines = File.ReadAllLines(list);
                Assert.Equal(dir, lines[0]);
                // Contains rather than an exact list, since the folder also holds pattern.bmp,
                // which may get its own line.
                Assert.Contains("source.bmp:" + shown, lines);
            }
        }

        // The stage status service follows the stage's reports.
        [Fact]
        public void StageStatusServiceFollowsStage()
        {
            var service = StageStatusService.GetInstance();
            service.InitializeService();
            try
            {
                IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
                stage.VectorA(new PointD(1.25, -3));
                // Read right after VectorA with no wait, so the service must update its fields
                // during that call.
                Assert.Equal(1.25, Field<double>(service, "currentX"));
                Assert.Equal(-3.0, Field<double>(service, "currentY"));
            }
            finally
            {
                // Unloaded even when an assertion fails.
                service.UnloadService();
            }
        }

        // A lens change moves the stage by the difference of the lens offsets.
        [Fact]
        public void LensSwitchServiceCompensatesStage()
        {
            var service = LensSwitchService.GetInstance();
            service.InitializeService();
            try
            {
                var microscope = (MicroscopeStandIn)PluginProvider.QueryPlugin<IMicroscope>();
                IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
                // Starts on 5X at index 0, with Z at 1 and X,Y at 10,10.
                microscope.Switch(new SwitchSetting("5X", 0));
                stage.MoveA("Z", 1);
                stage.VectorA(new PointD(10, 10));

                microscope.Switch(new SwitchSetting("10X", 1));

                // Switching to 10X moved the stage by X +12.5, Y −8 and Z +3: 10 + 12.5 = 22.5, 10
                // − 8 = 2 and 1 + 3 = 4.
                Assert.Equal(22.5, stage.GetCurrentPosition("X"), 6);
                Assert.Equal(2.0, stage.GetCurrentPosition("Y"), 6);
                Assert.Equal(4.0, stage.GetCurrentPosition("Z"), 6);
            }
            finally
            {
                service.UnloadService();
            }
        }

        // The system service's clean-up removes the inspection tasks older than the days it is
        // handed, with their defect tables and their image folder, laid out by day as the worker writes it (sub-folders too).
        [Fact]
        public void SystemServiceCleanUpRemovesOldTasks()
        {
            var db = DataTests.Db();
            // A task row begun long before the cut-off, with empty lot and wafer and state 1; its
            // name keys the two per-task tables and the image folder.
            string name = DataTests.InsertTask(db, "", "", 1, new DateTime(2000, 1, 1, 8, 0, 0));
            db.Execute("CREATE TABLE `tbl_defect_image_" + name + "` (id INT)");
            db.Execute("CREATE TABLE `tbl_defect_item_" + name + "` (id INT)");
            // The folder follows the worker's layout by begin day, then task name; the sub-folder
            // with a file checks that removal also takes nested content.
            string folder = Path.Combine(AT.Global.DataPath, "Inspect_image", "2000-01-01", name);
            Directory.CreateDirectory(Path.Combine(folder, "die_1"));
            File.WriteAllText(Path.Combine(folder, "die_1", "a.bmp"), "x");

            // Everything begun after 2000-06-01 is kept, so only this task is old enough.
            int days = (DateTime.Now - new DateTime(2000, 6, 1)).Days;
            // The cast to object keeps the array as one argument, the handler's single parameter,
            // instead of letting it be spread as the argument list; its one element is the day
            // count.
            Call(SystemService.GetInstance(), "OnCleanHandle", (object)new object[] { days });

            // One parameter set serves both queries; the first uses only @p0.
            var left = new Dictionary<string, object> { { "@p0", name }, { "@p1", "tbl_defect_image_" + name }, { "@p2", "tbl_defect_item_" + name } };
            Assert.Equal(0, db.ExeForDtl("select name from tbl_inspection_task where name = @p0", left).Rows.Count);
            // The tables are looked up in information_schema for the current database; both must
            // be gone.
            Assert.Equal(0, db.ExeForDtl("select table_name from information_schema.tables where table_schema = database() and table_name in (@p1, @p2)", left).Rows.Count);
            Assert.False(Directory.Exists(folder));
            db.Close();
        }

        // The camera view opens an image file in an image window, which zooms, measures a line drawn with
        // the line tool, saves the image and whose X/Y/Z overlay follows the stage.
        [Fact]
        public void CameraViewOpensCameraImageThatZoomsAndFollowsStage()
        {
            string file = Path.Combine(TempDir(), "wafer.bmp");
            using (var bmp = new Bitmap(200, 150))
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            using (var form = (AT.Workflow.Forms.FormCameraView)Program.CreateWindow("FormCameraView"))
            {
                form.Show();
                // The OpenFile tool click goes through the form's tool handler, and its file
                // dialog is answered with the bitmap.
                AnsweringDialogs(() => Call(form, "tools_ToolClick", form.tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(form.tools.Tools["OpenFile"], null)), file);

                var view = form.MdiChildren.OfType<AT.Workflow.WinForms.FormImageView>().Single();
                // The image window carries its ImageView in Tag.
                var image = (AT.ImageBinding.Gui.ImageView)view.Tag;
                Action<string> click = key => Call(view, "tools_ToolClick", null, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool(key), null));
                // The zoom after opening is the fitted one; it must be positive and ZoomIn must
                // raise it.
                int fitted = image.Zoom;
                click("ZoomIn");
                Assert.True(fitted > 0 && image.Zoom > fitted);
                click("ActualSize");
                click("ZoomIn");
                // From actual size, one ZoomIn step gives 150 percent.
                Assert.Equal(150, image.Zoom);

                // At 150 % a drag from (30,30) to (120,150) on the panel is (20,20)-(80,100) in the image: 100 px.
                click("toolLine_Any");
                Call(image.ImagePanel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 30, 0));
                Call(image.ImagePanel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 120, 150, 0));
                Call(image.ImagePanel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 120, 150, 0));
                // Panel points divide by 1.5: 30/1.5 = 20, 120/1.5 = 80, 150/1.5 = 100. The line
                // spans 60 across and 80 down, √(60² + 80²) = 100, compared to three decimals, and
                // it must be the only selected shape.
                Assert.Equal(100, ((AT.ImageBinding.DrawTools.DrawLine)image.ImagePanel.Selection.Single()).Length, 3);

                PluginProvider.QueryPlugin<IWaferStage>().VectorA(new PointD(3, 4));
                // The overlay's fields must follow the stage move without waiting.
                Assert.Equal(3.0, Field<double>(view, "currentX"));
                Assert.Equal(4.0, Field<double>(view, "currentY"));

                string saved = Path.Combine(TempDir(), "frame.bmp");
                AnsweringDialogs(() => click("Save"), saved);
                // The saved frame keeps the image's own 200 × 150 size, not the zoomed view.
                using (var frame = Image.FromFile(saved))
                    Assert.Equal(new Size(200, 150), frame.Size);
                view.Close();
            }
        }

        // The set-up step shows the recipe being edited; a die marked as reference die and a
        // column of inspect dies are saved with the recipe by OK.
        [Fact]
        public void WaferLayoutMarksDiesAndSavesRecipe()
        {
            var recipe = new AT.Exposure.Recipes.ProductSetupRecipe(3, 4, 200) { RecipeName = "layout" + Guid.NewGuid().ToString("N") };
            // The set-up step reads the recipe stored under OldRecipe; the selections below are
            // set on this same object, which the test relies on the layout editing.
            Picasso.Svcs.DataSvcs.Write("OldRecipe", recipe);
            using (Form form = Program.CreateWindow("ucWaferLayout"))
            {
                form.Show();
                Application.DoEvents();
                // The window's first control is the layout step.
                var layout = (AT.Workflow.UserControls.ucWaferLayout)form.Controls[0];

                // One die is selected and OnSelectedChanged raised before the reference button,
                // making the die in column 2 the reference die.
                recipe.Pitchs[1][2].Selected = true;
                layout.ucWaferMapping.OnSelectedChanged();
                // The same handler is called with a different button as sender in each step; the
                // sender decides which attribute the selected dies get.
                Call(layout, "OnDefineDieAttr", Field<object>(layout, "btnDie_Ref"), EventArgs.Empty);
                layout.ucWaferMapping.ClearAllSelection();
                // Column 1 of all three rows is selected after clearing, so only those three
                // become inspect dies.
                for (int row = 0; row < 3; row++)
                    recipe.Pitchs[row][1].Selected = true;
                layout.ucWaferMapping.OnSelectedChanged();
                Call(layout, "OnDefineDieAttr", Field<object>(layout, "ultraBtnInspectDie"), EventArgs.Empty);
                Call(layout, "btnOK_Click", null, EventArgs.Empty);
            }

            // OK saved the recipe to the database under its GUID name, and it is read back from
            // there.
            var saved = AT.Exposure.Data.ProductSetupRecipeDBHelper.GetRecipe(recipe.RecipeName);
            Assert.NotNull(saved);
            Assert.Equal(2, saved.MapLayoutSetting.RefField.Col);
            // Three inspect dies, one per row in column 1.
            Assert.Equal(3, saved.Pitchs.SelectMany(r => r).OfType<AT.Exposure.Pitchs.AlignmentPitch>().Count(p => p.InspectRequired));
        }

        // OK refuses inspect dies that leave an empty column between the first and the last.
        [Fact]
        public void WaferLayoutRefusesGapInInspectColumns()
        {
            var recipe = new AT.Exposure.Recipes.ProductSetupRecipe(2, 4, 200) { RecipeName = "layout" + Guid.NewGuid().ToString("N") };
            ((AT.Exposure.Pitchs.AlignmentPitch)recipe.Pitchs[0][0]).InspectRequired = true;
            ((AT.Exposure.Pitchs.AlignmentPitch)recipe.Pitchs[0][2]).InspectRequired = true;
            ((AT.Exposure.Pitchs.AlignmentPitch)recipe.Pitchs[0][3]).InspectRequired = true;
            Picasso.Svcs.DataSvcs.Write("OldRecipe", recipe);
            using (Form form = Program.CreateWindow("ucWaferLayout"))
            {
                form.Show();
                var layout = (AT.Workflow.UserControls.ucWaferLayout)form.Controls[0];
                layout.UpdateUI();
                // Row 0 has inspect dies in columns 0, 2 and 3, leaving column 1 empty between the
                // first and the last, so OK must refuse.
                Call(layout, "btnOK_Click", null, EventArgs.Empty);
            }

            // A refused OK saves nothing, and the refusal's text is read back through
            // MessageService.LastMessage.
            Assert.Null(AT.Exposure.Data.ProductSetupRecipeDBHelper.GetRecipe(recipe.RecipeName));
            Assert.Equal("选择检测 DIE 错误", MessageService.LastMessage);
        }

        // With the cassettes in position, a user clears both lots, maps cassette A, ticks slot 3 and presses Load:
        // the loader flow puts that wafer on the stage.
        [Fact]
        public void WaferLoaderLoadsSelectedWafer()
        {
            JobRegister.Regist();
            using (Form form = Program.CreateWindow("ucWaferLoaderSingle"))
            {
                form.Show();
                var loader = (AT.Workflow.UserControls.ucWaferLoaderSingle)form.Controls[0];
                var panel = Field<AT.Workflow.UserControls.ucWaferLoaderNew>(loader, "ucWaferLoaderControl");
                // Both lots are cleared through the buttons' OnClick, as a press would do.
                foreach (string button in new[] { "btnCleanAll1", "btnCleanAll2" })
                    Call(Field<Control>(panel, button), "OnClick", EventArgs.Empty);
                Call(Field<Control>(panel, "btnMap_Lot1"), "OnClick", EventArgs.Empty);
                // Mapping goes on after the click returns; the loop pumps messages for up to 100 ×
                // 50 ms, about 5 seconds, until lot A reports Mapped.
                for (int i = 0; i < 100 && !panel.m_LotDataA.Mapped; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // The check box tagged 1-3 is slot 3 of cassette A.
                Descendants(panel).OfType<CheckBox>().First(c => "1-3".Equals(c.Tag)).Checked = true;
                // The wafer object is taken before loading; the stage must end up holding this
                // same instance.
                var wafer = panel.m_LotDataA.Wafers[3];

                Call(Field<Control>(loader, "btn_LoadWafer"), "OnClick", EventArgs.Empty);

                var result = Field<Control>(loader, "txtCmdResult");
                // Waits the same way, up to about 5 seconds, for the result box to mention Load
                // Wafer, then requires success.
                for (int i = 0; i < 100 && !result.Text.Contains("Load Wafer"); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Contains("Load Wafer success", result.Text);
                Assert.Same(wafer, Picasso.Auto.Device.WaferInspector.Instance.WaferOnStage);
                wafer.Selected = false;
            }
        }

        // Unloading with no wafer on the stage only reports it.
        [Fact]
        public void WaferLoaderReportsEmptyStageOnUnload()
        {
            // The stage is emptied first, since the load test leaves its wafer on the stage.
            Picasso.Auto.Device.WaferInspector.Instance.WaferOnStage = null;
            var loader = new AT.Workflow.UserControls.ucWaferLoaderSingle();
            var button = new Infragistics.Win.Misc.UltraButton { Tag = "UnLoad" };
            // The handler picks unload from the sender's Tag, so a bare button tagged UnLoad
            // serves as sender and the control is never shown.
            Call(loader, "btn_LoadWafer_Click", button, EventArgs.Empty);
            Assert.Contains("Satge has no wafer", Field<Control>(loader, "txtCmdResult").Text);
        }
    }
}
