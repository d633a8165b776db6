/*
 * Lists inspection tasks from the MySQL database, filtered by text found anywhere in the lot or
 * wafer ID. Opening the selected rows passes their wafer IDs and task names, index-aligned, to
 * EventTaskClicked. Any task whose result is not 1 gets a message. The list is queried when the
 * control loads and on each Query click; the Open button and a double click on a row both open.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using AT.Logging;
using Storm.DAO;

namespace AT.Workflow.UserControls.Report
{
    /// <summary>
    /// 选择任务: lists the inspection tasks (tbl_inspection_task), newest first; opening the
    /// selected rows raises EventTaskClicked with their wafer IDs and task names.
    /// </summary>
    public class ucSelectTask : UserControl
    {
        /// <summary>
        /// The handler returns one result per task, in the order of the arrays passed; 1 means
        /// loaded.
        /// </summary>
        public event TaskClicked EventTaskClicked;

        private readonly DataGridView gridTasks = new DataGridView();
        private readonly TextBox txtKey = new TextBox();
        private readonly Button btnQuery = new Button();
        private readonly Button btnOpen = new Button();

        public ucSelectTask()
        {
            Size = new System.Drawing.Size(640, 420);
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            txtKey.Width = 200;
            btnQuery.Text = "查询";
            btnOpen.Text = "打开";
            bar.Controls.AddRange(new Control[] { new Label { Text = "Lot/Wafer", AutoSize = true }, txtKey, btnQuery, btnOpen });

            gridTasks.Dock = DockStyle.Fill;
            gridTasks.ReadOnly = true;
            gridTasks.AllowUserToAddRows = false;
            gridTasks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(gridTasks);
            Controls.Add(bar);

            btnQuery.Click += (s, e) => RefreshTaskList();
            btnOpen.Click += (s, e) => OpenSelectedTasks();
            // A double click on the header row (index -1) is ignored.
            gridTasks.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OpenSelectedTasks(); };
            Load += (s, e) => RefreshTaskList();
        }

        public void RefreshTaskList()
        {
            // Each refresh opens its own connection, and the finally block closes it.
            CommonInterface db = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
            if (db == null)
            {
                Log.Error(this, "ucSelectTask: connect to DB failed");
                return;
            }
            try
            {
                // The key is wrapped for LIKE: "W01" becomes "%W01%" and matches anywhere in lotid
                // or waferid. An empty box gives "%%", which matches every non-null value.
                string key = "%" + txtKey.Text.Trim() + "%";
                // On a failed query the previous list stays in the grid.
                gridTasks.DataSource = db.ExeForDtl("select name, lotid, waferid, begintime, endtime, state, yield from tbl_inspection_task where lotid like @p0 or waferid like @p0 order by begintime desc",
                    new Dictionary<string, object> { { "@p0", key } });
            }
            catch (Exception ex)
            {
                Log.Error(this, "ucSelectTask: query tasks failed. Msg={0}", ex.Message);
            }
            finally
            {
                db.Close();
            }
        }

        private void OpenSelectedTasks()
        {
            // Nothing happens without a subscriber or without a selected row.
            if (EventTaskClicked == null || gridTasks.SelectedRows.Count == 0) return;
            List<string> waferIds = new List<string>();
            List<string> taskNames = new List<string>();
            foreach (DataGridViewRow row in gridTasks.SelectedRows)
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                // Rows not bound to a DataRowView are skipped, so the wafer ID and name lists stay
                // aligned with each other.
                if (view == null) continue;
                waferIds.Add(view["waferid"].ToString());
                taskNames.Add(view["name"].ToString());
            }
            // With several subscribers, only the last handler's results are used.
            int[] results = EventTaskClicked(waferIds.ToArray(), taskNames.ToArray());
            for (int i = 0; i < results.Length; i++)
            {
                // Each result other than 1 names the task at the same index.
                if (results[i] != 1)
                {
                    MessageBox.Show(string.Format("加载任务失败: {0}", taskNames[i]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
    }
}
