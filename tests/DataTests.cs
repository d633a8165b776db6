using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AT;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Misc;
using AT.Workflow.UserControls.Report;
using AT.Workflow.WinForms;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Reporting.WinForms;
using Storm.DAO;
using Storm.Defect;
using Storm.Defect.Pad;
using Xunit;
using static AT.Workflow.Tests.TestHelpers;

namespace AT.Workflow.Tests
{
    /// <summary>
    /// Data jobs against MariaDB as the README describes
    /// (database loaded from db/schema.sql). Each test inserts its own rows.
    /// </summary>
    public class DataTests
    {
        static DataTests()
        {
            MessageService.Quiet = true;
        }

        internal static CommonInterface Db()
        {
            CommonInterface db = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
            Assert.NotNull(db);
            return db;
        }

        /// <summary>A task row begun (and ended) at begin, or now.</summary>
        internal static string InsertTask(CommonInterface db, string lot, string wafer, int state, DateTime? begin = null)
        {
            string name = "T_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            db.Execute("INSERT INTO tbl_inspection_task (task_guid, name, task_desc, lotid, waferid, total_dice, scanned_dice, good_dice, bad_dice, yield, begintime, endtime, state, operator_id, lot_guid) VALUES (@p0, @p1, 'r', @p2, @p3, 4, 4, 3, 1, 0.75, @p4, @p4, @p5, '', '')",
                new Dictionary<string, object> { { "@p0", Guid.NewGuid().ToString() }, { "@p1", name }, { "@p2", lot }, { "@p3", wafer }, { "@p4", (begin ?? DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss") }, { "@p5", state } });
            return name;
        }

        /// <summary>
        /// A finished 3x3 task as the worker leaves it: the task row, today's wafer map (die 1,1 with a defect,
        /// the others good), Dot defects (ids 7, 8, ...) with their area on die 1,1 and their image, and the task's recipe file.
        /// </summary>
        private static string InsertFullTask(string lot, string wafer, int defects = 1)
        {
            CommonInterface db = Db();
            string task = InsertTask(db, lot, wafer, 1);
            string day = DateTime.Now.ToString("yyyyMMdd");
            db.Execute("CREATE TABLE IF NOT EXISTS tbl_inspection_wafermap_" + day + " LIKE tbl_inspection_wafermap");
            db.Execute("CREATE TABLE IF NOT EXISTS tbl_inspection_waferdefect_" + day + " LIKE tbl_inspection_waferdefect");
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                    db.Execute("INSERT INTO tbl_inspection_wafermap_" + day + " (task_name, dieid, flag) VALUES (@p0, @p1, @p2)",
                        new Dictionary<string, object> { { "@p0", task }, { "@p1", r + "," + c }, { "@p2", r == 1 && c == 1 ? 1 : 0 } });
            string image = Path.Combine("Inspect_image", DateTime.Now.ToString("yyyy-MM-dd"), task, "1-1-0-0.bmp");
            for (int id = 7; id < 7 + defects; id++)
                db.Execute("INSERT INTO tbl_inspection_waferdefect_" + day + " (task_name, defect_id, die_id, image_path, in_pic_position, stage_position, relative_position, defect_type, entity_type, entity_val, meas_result_OK_flag) VALUES (@p0, @p3, '1,1', @p1, '2,3,4,5', '(10.5,20.5)', '0.1,0.2', @p2, 1, 2.5, 1)",
                    new Dictionary<string, object> { { "@p0", task }, { "@p1", image }, { "@p2", (int)DefectType.Dot }, { "@p3", id } });
            db.Close();

            string dir = Path.Combine(Global.DataPath, "Inspect_image", DateTime.Now.ToString("yyyy-MM-dd"), task);
            Directory.CreateDirectory(dir);
            using (Bitmap bmp = new Bitmap(16, 16)) bmp.Save(Path.Combine(Global.DataPath, image));
            ProductSetupRecipe recipe = new ProductSetupRecipe(3, 3, 100);
            recipe.RecipeName = "R3x3";
            foreach (PitchField[] row in recipe.Pitchs)
                foreach (AlignmentPitch p in row) p.InspectRequired = true;
            ObjectSerializer.Serialize(Path.Combine(dir, task + ".rcp"), recipe);
            return task;
        }

        private static DataTable Defects(string task)
        {
            CommonInterface db = Db();
            DataTable dt = db.ExeForDtl("select defect_status, defect_user_type from tbl_inspection_waferdefect_" + DateTime.Now.ToString("yyyyMMdd") + " where task_name = @p0 order by defect_id",
                new Dictionary<string, object> { { "@p0", task } });
            db.Close();
            return dt;
        }

        /// <summary>Opens the task as a defect view of the report center and confirms its defects in turn with the confirm panel's buttons.</summary>
        private static FormDefectView ConfirmedView(FormReportManager manager, string task, params string[] identities)
        {
            Call(manager, "Ts_EventTaskClicked", new[] { "W" }, new[] { task });
            FormDefectView view = (FormDefectView)manager.MdiChildren.First(f => f.Text == task);
            UltraGrid grid = Field<UltraGrid>(view, "ultraGridDefect");
            DefectConfirmPanel panel = Field<DefectConfirmPanel>(view, "ucConfirmPanel");
            for (int row = 0; row < identities.Length; row++)
            {
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(grid.Rows[row]);
                Descendants(panel).OfType<Button>().First(b => b.Text == identities[row]).PerformClick();
            }
            return view;
        }

        // The inspection window's wafer summary SQL runs against the schema.
        // (UpdateWafersSummary itself names D2DScanningInspectWorker, whose WPF Point3D field does not load under Mono.)
        [Fact]
        public void WindowWaferSummarySql_ListsFinishedTasksOfTheLot()
        {
            CommonInterface db = Db();
            string lot = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            InsertTask(db, lot, "W01", 1);
            InsertTask(db, lot, "W02", 0);
            string lotids = "'" + lot + "','" + lot + "B'";
            string sql = string.Format("select lotid as lot_id,waferid as wafer_id,total_dice,scanned_dice,good_dice,bad_dice, yield from tbl_inspection_task where lotid in ({0}) and state in (1,2,3,4) and lotid <> '' order by  STR_TO_DATE(`endtime`,'%Y-%m-%d %H:%i:%s') desc ", lotids);
            DataTable dt = db.ExeForDtl(sql);
            db.Close();
            Assert.Single(dt.Rows);
            Assert.Equal("W01", dt.Rows[0]["wafer_id"].ToString());
        }

        // The report center's task browser lists the task; opening it adds its defect view as a tab,
        // and opening it again activates that tab instead of adding another.
        [Fact]
        public void ReportManager_OpensTaskFromListAsOneTab()
        {
            string lot = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string task = InsertFullTask(lot, "W16");
            FormReportManager manager = new FormReportManager();
            manager.Show();
            try
            {
                Call(manager, "OnBrowseTask"); // 选择任务 (ribbon tool "OpenResultList")
                ucSelectTask ts = Descendants(Field<Form>(manager, "_formTaskBrowse")).OfType<ucSelectTask>().First();
                ts.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<TextBox>().First().Text = lot;
                ts.RefreshTaskList();
                DataGridView list = ts.Controls.OfType<DataGridView>().First();
                Assert.Equal(1, list.Rows.Count);
                list.Rows[0].Selected = true;
                Button open = ts.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(b => b.Text == "打开");
                open.PerformClick();
                open.PerformClick();

                Form[] tabs = manager.MdiChildren.Where(f => f.Text == task).ToArray();
                Assert.Single(tabs);
                Assert.IsType<FormDefectView>(tabs[0]);
            }
            finally
            {
                manager.Close();
            }
        }

        // The defect view loads the header, binds the map to the task's recipe with the defect die
        // marked NG, and lists the defect.
        [Fact]
        public void DefectView_LoadsHeaderMapAndDefectList()
        {
            string task = InsertFullTask("L17", "W17");
            FormDefectView view = new FormDefectView(task);
            Assert.Equal(0, view.LoadDefectFromDB());

            Assert.Equal(task, view.Text);
            Assert.Equal("L17", Field<TextBox>(view, "txtLotID").Text);
            ProductSetupRecipe recipe = Field<ProductSetupRecipe>(view, "m_recipe");
            Assert.Same(recipe, Field<AT.Exposure.Forms.UCRecipeLayout>(view, "controlRecipeLayout").RecipeLayout);
            Assert.False(((AlignmentPitch)recipe.Pitchs[1, 1]).IsFine);
            Assert.True(((AlignmentPitch)recipe.Pitchs[0, 0]).IsFine);
            UltraGrid grid = Field<UltraGrid>(view, "ultraGridDefect");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("7", grid.Rows[0].Cells["defect_id"].Value.ToString());
            Assert.Equal("1,1", grid.Rows[0].Cells["die_id"].Value.ToString());
        }

        // A task that is not in the table gives 1, one without its recipe file gives 2.
        [Fact]
        public void DefectView_LoadFromDb_ReportsMissingTaskAndRecipe()
        {
            CommonInterface db = Db();
            string task = InsertTask(db, "LX", "WX", 1);
            db.Close();
            Assert.Equal(1, new FormDefectView("no-such-task").LoadDefectFromDB());
            Assert.Equal(2, new FormDefectView(task).LoadDefectFromDB());
        }

        // "导出Map", "保存MAP" and the ribbon's 选择所有 / 导出Excel: ExportMap (PitchConverter into
        // Storage.Local) writes the loaded map to the .txt chosen, the map image is saved before any filter was set,
        // and the selected list goes to the .xlsx chosen.
        [Fact]
        public void ExportMap_WritesTheLoadedMapAsTxt()
        {
            string task = InsertFullTask("L17E", "W17E");
            FormDefectView view = new FormDefectView(task);
            Assert.Equal(0, view.LoadDefectFromDB());
            view.Show();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), task)).FullName;
            string file = Path.Combine(dir, task + ".txt"), map = Path.Combine(dir, task + "_Map.jpg"), xlsx = Path.Combine(dir, task + ".xlsx");
            AnsweringDialogs(() =>
            {
                Call(view, "OnToolBarClick", view, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportMap"), null));
                Call(view, "btnSaveMap_Click", view, EventArgs.Empty);
                Call(view, "OnToolBarClick", view, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("selectAll"), null));
                Call(view, "OnToolBarClick", view, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("export"), null));
            }, file, map, xlsx);
            UltraGrid grid = Field<UltraGrid>(view, "ultraGridDefect");
            Assert.Equal(grid.Rows.Count, grid.Selected.Rows.Count);
            view.Close();

            Assert.Contains("R3x3", File.ReadAllText(file));
            Assert.True(File.Exists(map));
            Assert.True(File.Exists(xlsx));
        }

        // The confirm panel builds its buttons from tbl_defectType and writes an edited type back.
        [Fact]
        public void ConfirmPanel_UpdatesDefectType()
        {
            CommonInterface db = Db();
            db.Execute("INSERT IGNORE INTO tbl_defectType (row, col, identity, defect_name, defect_desc, state) VALUES (4, 3, 'ZZ', 'z', '', 1)");
            DefectConfirmPanel panel = new DefectConfirmPanel();
            panel.InitDefectType(INIT_TYPE.Init_Mgr);
            BtnInfo info;
            Assert.Equal(0, panel.GetBtnInfo("ZZ", 4, 3, out info));
            info.Identity_Desc = "edited";
            info.state = 0;
            panel.UpdateDef2DB(info);
            DataTable dt = db.ExeForDtl("select defect_desc, state from tbl_defectType where identity='ZZ'");
            db.Close();
            Assert.Equal("edited", dt.Rows[0]["defect_desc"].ToString());
            Assert.Equal("0", dt.Rows[0]["state"].ToString());
        }

        // Confirming the selected defect with a defect-type button writes its state and type into the
        // day's defect table and the list. After confirmation "生成报告" hands the template's five data sets
        // (the confirmed defects in table_Defect_Item) to the report viewer through the shipped template, and the marked
        // image of the defect image is written; with a type unticked under "包含缺陷分类" the report leaves its defects out.
        // The report is made through the ribbon's 生成报告 popup, which still shows after another view was active.
        [Fact]
        public void ConfirmDefect_UpdatesItsRow_AndReportViewerReceivesDataSetsAndMarkedImage()
        {
            string task = InsertFullTask("L19", "W19", 2);
            FormReportManager manager = new FormReportManager();
            manager.Show();
            FormDefectView view = ConfirmedView(manager, task, "PA", "SC");
            UltraGrid grid = Field<UltraGrid>(view, "ultraGridDefect");
            Assert.Equal("PA", grid.Rows[0].Cells["defect_user_type"].Value.ToString());
            DataTable dt = Defects(task);
            Assert.Equal((int)DefectState.KillConfirmation, Convert.ToInt32(dt.Rows[0]["defect_status"]));
            Assert.Equal("PA", dt.Rows[0]["defect_user_type"].ToString());

            Func<DataTable> report = () =>
            {
                ToolStripDropDownItem popup = Descendants(manager).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripDropDownItem>()).First(i => i.Text == "生成报告");
                popup.ShowDropDown();
                Descendants(popup.DropDown).OfType<Button>().Single(b => b.Name == "ultraGen").PerformClick();
                Form form = Application.OpenForms.Cast<Form>().First(f => f.Text == "RPT_" + task);
                ReportViewer viewer = form.Controls.OfType<ReportViewer>().First();
                Assert.Equal(Path.Combine(Global.StartupPath, "D2D_DefectTemplate.rdlc"), viewer.LocalReport.ReportPath);
                string[] names = viewer.LocalReport.DataSources.Select(d => d.Name).ToArray();
                Assert.Equal(new[] { "table_task_item_value", "table_inspect_setting", "table_DieDefect", "table_Defect_Item", "table_Defect_Images" }, names);
                Assert.Equal("1", viewer.LocalReport.Parameters["Defect_Count_PA"]);
                form.Close();
                return (DataTable)viewer.LocalReport.DataSources[3].Value;
            };
            Assert.Equal(new[] { "7", "8" }, report().Rows.Cast<DataRow>().Select(r => r["DefectID"].ToString()));
            Call(manager, "Ts_EventTaskClicked", new[] { "W" }, new[] { InsertFullTask("L19B", "W19B") });
            view.Activate();
            Field<FlowLayoutPanel>(view, "flowlayout1").Controls.OfType<CheckBox>().First(c => c.Text == "SC").Checked = false;
            DataTable items = report();
            Assert.Equal("7", items.Rows.Cast<DataRow>().Single()["DefectID"].ToString());
            manager.Close();

            string image = Path.Combine(Global.DataPath, "Inspect_image", DateTime.Now.ToString("yyyy-MM-dd"), task, "1-1-0-0.bmp");
            Assert.True(File.Exists(image + ".mark.jpg"));
        }

        // Without a confirmation the report is refused (code 2): every defect must be confirmed first.
        [Fact]
        public void Report_RefusedWhileADefectIsUnconfirmed()
        {
            string task = InsertFullTask("L19U", "W19U");
            FormDefectView view = new FormDefectView(task);
            Assert.Equal(0, view.LoadDefectFromDB());
            Assert.Equal(2, view.GetReportInfo(new Vinci.Control.Page.ReportInfo()));
        }
    }
}
