/*
 * Shows defect counts per size range for the settings picked in the embedded filter pad, as a grid
 * and as a bar chart. When the pad raises its filter-changed event with a settings DataTable, a
 * fresh result table is built with one zero-count row per checked setting and bound to the grid.
 * The event is then passed on to this form's own subscribers. Callers raise counts by setting id
 * through the static AddSpecDefectCount, and UpdateResult pushes the table into the grid and
 * rebuilds the chart. The table is static, so every instance of this form shares it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AT.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms.DataVisualization.Charting;

namespace AT.Workflow.UserControls
{
    public partial class FormFilter : Form
    {
        public event EventHandler eventFilterChanged = null;

        /// <summary>
        /// Static, so AddSpecDefectCount can reach it without a form reference; it stays null until
        /// the first filter change builds it.
        /// </summary>
        static DataTable m_tableFilterResult;
        public FormFilter()
        {
            InitializeComponent();
            this.ucDefectFilterPad1.eventFilterChanged += OnDefectFilterPad1_eventFilterChanged;
            // Index 1 is the chart page, the second page added to the tab control, so the form
            // opens on the chart.
            this.tabControlResult.SelectedIndex = 1;
        }

        void OnDefectFilterPad1_eventFilterChanged(object sender, EventArgs e)
        {
            // The pad passes the settings table as the sender; any other sender skips the rebuild
            // but is still forwarded below.
            DataTable dataSourceSetting = sender as DataTable;
            if (dataSourceSetting != null)
            {
                InitDataTable(dataSourceSetting);
            }
            this.eventFilterChanged?.Invoke(sender, e);
        }

        private void InitDataTable(DataTable tbl_Setting)
        {
            m_tableFilterResult = new DataTable();
            m_tableFilterResult.Columns.Add(new DataColumn("id", typeof(int)));
            m_tableFilterResult.Columns.Add(new DataColumn("defect_range", typeof(string)));
            m_tableFilterResult.Columns.Add(new DataColumn("showcolor", typeof(Color)));
            m_tableFilterResult.Columns.Add(new DataColumn("defectcnt", typeof(int)));
            // Keying on id lets AddSpecDefectCount find a row with Rows.Find.
            m_tableFilterResult.PrimaryKey = new DataColumn[] { m_tableFilterResult.Columns["id"] };

            if (tbl_Setting != null && tbl_Setting.Rows.Count > 0)
            {
                int i = 0;
                // The last settings row gets an open-ended label from the previous row's end_size:
                // with end_size values 10, 20 and 30 it reads ">20 um", and with a single row it
                // reads "All".
                string stEx1 = "All";
                if (tbl_Setting.Rows.Count > 1)
                {
                    stEx1 = string.Format(">{0} um", tbl_Setting.Rows[tbl_Setting.Rows.Count - 2]["end_size"].ToString());
                }

                // i counts every settings row, checked or not, so the open-ended label goes only
                // to the last settings row, and only if that row is checked.
                foreach (DataRow dr in tbl_Setting.Rows)
                {
                    DataRow drNew = m_tableFilterResult.NewRow();
                    bool bChecked = (bool)dr["checked"];
                    if (bChecked)
                    {
                        drNew["id"] = dr["id"];
                        if (i == tbl_Setting.Rows.Count - 1)
                        {
                            drNew["defect_range"] = stEx1;
                        }
                        else
                        {
                            drNew["defect_range"] = string.Format("{0}-{1} um", dr["start_size"].ToString(), dr["end_size"].ToString());
                        }
                        drNew["showcolor"] = dr["showcolor"];
                        drNew["defectcnt"] = 0;
                        m_tableFilterResult.Rows.Add(drNew);
                    }
                    i++;
                }
            }
            this.gridView_FilterResult.DataSource = m_tableFilterResult;
        }

        /// <summary>
        /// Ids not in the table, including those of unchecked settings, are ignored, as are calls
        /// made before any table exists or while it is empty.
        /// </summary>
        public static void AddSpecDefectCount(int iFilterID)
        {
            if (m_tableFilterResult == null || m_tableFilterResult.Rows.Count == 0)
                return;
            var dr = m_tableFilterResult.Rows.Find(iFilterID);
            if (dr != null)
            {
                int defectCount = (int)dr["defectcnt"];
                defectCount++;
                dr.SetField("defectcnt", defectCount);
            }
        }

        /// <summary>
        /// Needs a table built by a filter change first. Every point gets XValue 0, is placed by
        /// its AxisLabel (the row's range text) and is coloured from showcolor.
        /// </summary>
        public void UpdateResult()
        {
            this.gridView_FilterResult.DataSource = m_tableFilterResult;

            // Cleared first so repeated calls redraw the bars rather than append to them.
            this.defectChart.Series[0].Points.Clear();
            foreach (DataRow dr in m_tableFilterResult.Rows)
            {
                int count = int.Parse(dr["defectcnt"].ToString());

                var point = new DataPoint();
                point.XValue = 0;
                point.YValues = new double[] { count };
                point.Color = (Color)dr["showcolor"];
                point.AxisLabel = dr["defect_range"].ToString();
                this.defectChart.Series[0].Points.Add(point);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Excel |*.xlsx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string exportFile = dlg.FileName;
                ultraGridExcelExporter1.Export(this.gridView_FilterResult, exportFile);
                MessageService.ShowMessage("导出成功!");
            }
        }

        private void ExportChart_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Image file(*.jpg)|*.jpg";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The chart is rendered at its current on-screen size and always saved in JPEG
                // format, whatever extension the chosen file name has.
                Size s = new Size(defectChart.Width, defectChart.Height);
                Bitmap bmp = new Bitmap(s.Width, s.Height);
                defectChart.DrawToBitmap(bmp, new Rectangle(0, 0, s.Width, s.Height));
                bmp.Save(dlg.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                MessageService.ShowMessage("导出成功!");
            }
        }
    }
}
