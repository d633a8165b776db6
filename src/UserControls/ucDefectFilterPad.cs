/*
 * Keeps an ordered list of defect size ranges, each with a colour and a name, that the user edits
 * in a grid. The list can be saved under group names in the application cache and reported to
 * subscribers as the active filter. The grid is bound to m_tableFilterSettings, and its last row
 * is always the pinned catch-all row. Group handlers copy tables between that field and two
 * dictionaries, one holding each group's table and one holding its colours as ARGB integers. Both
 * dictionaries are written back to Cache together under their two keys.
 */
using AT.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AT.Workflow.UserControls
{
    public partial class ucDefectFilterPad : ControlBase
    {
        /// <summary>
        /// Cache key for the dictionary of saved group tables, keyed by group name.
        /// </summary>
        readonly string KEY_DEF_FILTER_GRP = "KEY_DEF_FILTER_GRP";
        /// <summary>
        /// Cache key for the colour lists that go with each group table. Each list holds one ARGB
        /// value per row, in row order.
        /// </summary>
        readonly string KEY_DEF_FILTER_GRP_Color = "KEY_DEF_FILTER_GRP_CLR";

        /// <summary>
        /// Table the grid is bound to. Group selection, adding a group and deleting a group each
        /// replace or clear it and then reassign the grid's DataSource.
        /// </summary>
        DataTable m_tableFilterSettings = new DataTable();
 
        public DataTable FilterSettings
        {
            get { return m_tableFilterSettings; }
            set { m_tableFilterSettings = value; }
        }
        /// <summary>
        /// Subscribers get the resulting DataTable as the sender argument. It holds the filter rows
        /// on "过滤" and no rows on "取消过滤".
        /// </summary>
        public event EventHandler eventFilterChanged = null;
        /// <summary>
        /// Saved group tables, keyed by the name shown in cbxFilterGrpList.
        /// </summary>
        Dictionary<string, DataTable> m_dictFitlerSetting = new Dictionary<string, DataTable>();
        /// <summary>
        /// Per-group colours, in the same row order as the matching table in m_dictFitlerSetting.
        /// When a group is selected, these replace the table's showcolor values.
        /// </summary>
        Dictionary<string, List<int>> m_dictFilterSettingColor = new Dictionary<string, List<int>>();
        /// <summary>
        /// When set, the next SelectedIndexChanged returns at once instead of rebinding the grid.
        /// It is used while the drop-down reloads the group list.
        /// </summary>
        bool m_IgnoredSelChged = false;

        
        #region 构造函数及初始化函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ucDefectFilterPad()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Builds the empty table with its catch-all row and binds it to the grid. Saved
                // groups are loaded later, in the Load handler.
                this.InitializeUI();
            }
        }

        /// <summary>
        /// 初始化过滤设置表
        /// </summary>
        void InitDataTable()
        {
            m_tableFilterSettings = new DataTable();

            m_tableFilterSettings.Columns.Add(new DataColumn("id", typeof(int)));
            m_tableFilterSettings.Columns.Add(new DataColumn("checked", typeof(bool)));
            m_tableFilterSettings.Columns.Add(new DataColumn("start_size", typeof(double)));
            m_tableFilterSettings.Columns.Add(new DataColumn("end_size", typeof(double)));
            m_tableFilterSettings.Columns.Add(new DataColumn("showcolor", typeof(System.Drawing.Color)));
            m_tableFilterSettings.Columns.Add(new DataColumn("showname", typeof(string)));
            m_tableFilterSettings.Columns.Add(new DataColumn("reserved", typeof(string)));

            // id设为自增序列
            m_tableFilterSettings.Columns["id"].AutoIncrement = true;
            m_tableFilterSettings.Columns["id"].AutoIncrementSeed = 1;
            m_tableFilterSettings.Columns["id"].AutoIncrementStep = 1;

            // 默认插入一行不满足任何过滤条件的表格式
            DataRow newRow = m_tableFilterSettings.NewRow();
            newRow["checked"] = true;
            // The -1 bounds mark this row as the fallback for defects that match no earlier range.
            newRow["start_size"] = -1;
            newRow["end_size"] = -1;
            newRow["showcolor"] = Color.Yellow;
            newRow["showname"] = "其余";
            newRow["reserved"] = "";
            m_tableFilterSettings.Rows.Add(newRow);

            gridView_FilterSetting.DataSource = m_tableFilterSettings;
            // Pins fixed rows to the bottom. Together with InitializeRow marking the last row as
            // Fixed, this keeps the catch-all row in view and below every range.
            gridView_FilterSetting.DisplayLayout.Override.FixedRowStyle = FixedRowStyle.Bottom;
            gridView_FilterSetting.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
        }

        /// <summary>
        /// 翻译界面内容
        /// </summary>
        protected override void TranslateUI()
        {
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        public override void UpdateUI()
        {
        }

        /// <summary>
        /// 控件加载时，读取过滤分组
        /// </summary>
        private void ucWaferLoader_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            LoadFilterGrp();
        }

        void LoadFilterGrp()
        {
            // Replaces both dictionaries with the cached values. An empty dictionary is the
            // default when nothing has been saved yet.
            m_dictFitlerSetting = (Dictionary<string, DataTable>)Cache.Get(KEY_DEF_FILTER_GRP, new Dictionary<string, DataTable>());
            m_dictFilterSettingColor = (Dictionary<string, List<int>>)Cache.Get(KEY_DEF_FILTER_GRP_Color, new Dictionary<string, List<int>>());
            // Remembers the current group name so it can be reselected after the item list is
            // rebuilt. It is reselected only if that name still exists in the cache.
            string sLastSel = cbxFilterGrpList.Text;
            cbxFilterGrpList.Items.Clear();
            if (m_dictFitlerSetting != null && m_dictFitlerSetting.Count > 0)
            {
                cbxFilterGrpList.Items.AddRange(m_dictFitlerSetting.Keys.ToArray());
            }
            if (sLastSel != "" && cbxFilterGrpList.Items.Contains(sLastSel))
            {
                cbxFilterGrpList.SelectedItem = sLastSel;
            }
        }

        /// <summary>
        /// 初始化界面内容
        /// </summary>
        void InitializeUI()
        {
            InitDataTable();
        }
        #endregion

        #region 事件响应函数
        /// <summary>
		/// 删除过滤设置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTaskDelete_Click(object sender, EventArgs e)
        {
            // Row.Fixed identifies the catch-all row; see gridView_FilterSetting_InitializeRow. If
            // it is part of the selection, the whole delete is refused.
            if (gridView_FilterSetting.Selected.Rows.Count <= 0)//没有选择的情况下无法删除
            {
                MessageService.ShowMessage("请选择需要删除的任务后,再点击删除按钮");
                return;
            }
            //最后一行的Fixed属性要为true
            foreach (UltraGridRow row in gridView_FilterSetting.Selected.Rows)
            {
                if (row.Fixed)
                {
                    MessageService.ShowMessage("最后一行不能删除");
                    return;
                }
            }

            if (MessageService.AskQuestion("确认删除?"))
            {
                // The false argument skips the grid's own delete prompt, because confirmation was
                // already asked above.
                gridView_FilterSetting.DeleteSelectedRows(false);
            }
        }

        /// <summary>
        /// 调整步骤的顺序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTaskMvUP_Click(object sender, EventArgs e)
        {
            if (gridView_FilterSetting.Selected.Rows.Count != 1)
            {
                MessageService.ShowMessage("只能选择一条记录");
                return;
            }
            // The grid row index is used directly as the index into m_tableFilterSettings, so grid
            // order and table order are treated as the same.
            int rowIndex = gridView_FilterSetting.Selected.Rows[0].Index;

            // The first row cannot move up. If the catch-all row is the only row, it also sits at
            // index 0 and returns here without a message.
            if (rowIndex == 0) return;

            if (gridView_FilterSetting.Selected.Rows[0].Fixed)
            {
                MessageService.ShowMessage("该行不能移动");
                return;
            }

            DataRow newRow = m_tableFilterSettings.NewRow();
            // Copies all column values, id included, into a new row. The new row is inserted one
            // place higher, for example from index 2 to index 1.
            newRow.ItemArray = m_tableFilterSettings.Rows[rowIndex].ItemArray;

            m_tableFilterSettings.Rows.RemoveAt(rowIndex);
            m_tableFilterSettings.Rows.InsertAt(newRow, rowIndex - 1);
            // Marks every row Unchanged after the remove and insert.
            m_tableFilterSettings.AcceptChanges();

            // Re-selects the moved row at its new position so repeated clicks keep moving the same
            // entry.
            gridView_FilterSetting.Rows[rowIndex - 1].Selected = true;
            gridView_FilterSetting.Rows[rowIndex - 1].Activated = true;
        }

        /// <summary>
        /// 调整步骤的顺序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTaskMvDown_Click(object sender, EventArgs e)
        {
            if (gridView_FilterSetting.Selected.Rows.Count != 1)
            {
                MessageService.ShowMessage("只能选择一条记录");
                return;
            }
            if (gridView_FilterSetting.Selected.Rows[0].Fixed)//最后一行没有下一行不能插入
            {
                MessageService.ShowMessage("该行不能移动");
                return;
            }
            // Example with 4 rows (catch-all at index 3): index 0 can move to 1 and index 1 to 2.
            // Index 2 fails the check and stays where it is.
            int rowIndex = gridView_FilterSetting.Selected.Rows[0].Index;

            // The row above the catch-all stays above it.
            if (rowIndex < m_tableFilterSettings.Rows.Count - 2)
            {
                DataRow newRow = m_tableFilterSettings.NewRow();
                newRow.ItemArray = m_tableFilterSettings.Rows[rowIndex].ItemArray;

                m_tableFilterSettings.Rows.RemoveAt(rowIndex);
                m_tableFilterSettings.Rows.InsertAt(newRow, rowIndex + 1);
                m_tableFilterSettings.AcceptChanges();

                gridView_FilterSetting.Rows[rowIndex + 1].Selected = true;
                gridView_FilterSetting.Rows[rowIndex + 1].Activated = true;
            }
        }

        /// <summary>
        /// 插入新的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            DataRow newRow = m_tableFilterSettings.NewRow();
            newRow["checked"] = true;
            // New ranges default to 0 to 1 in red. The grid header marks end_size as exclusive.
            newRow["start_size"] = 0;
            newRow["end_size"] = 1;
            newRow["showcolor"] = Color.Red;
            newRow["showname"] = "";
            newRow["reserved"] = "";

            int rowCnt = m_tableFilterSettings.Rows.Count;
            // Each new range goes just above the last row, so the catch-all stays at the bottom.
            // With 3 rows, it is inserted at index 2 and the catch-all moves to index 3; an empty
            // table gets it at index 0.
            m_tableFilterSettings.Rows.InsertAt(newRow, Math.Max(rowCnt - 1, 0));
        }

        /// <summary>
        /// 把设置的内容反馈给调用者
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The defect value type is required, because its index is written into every row's
            // reserved column.
            if (cbxDefectValType.Text == "")
            {
                MessageService.ShowMessage("请指定缺陷值类型", "提示");
                return;
            }

            // Commits any cell still being edited in the grid before the table is copied.
            gridView_FilterSetting.UpdateData();
            DataTable tabel = m_tableFilterSettings.Clone();
            foreach (DataRow row in m_tableFilterSettings.Rows)
            {
                // This writes the defect type index ("0" for 面积, "1" for 长度) into the bound table
                // itself, as well as into the copy sent out.
                row["reserved"] = cbxDefectValType.SelectedIndex.ToString();
                tabel.ImportRow(row);
            }
            eventFilterChanged?.Invoke((object)tabel, EventArgs.Empty);
        }

        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            if (m_tableFilterSettings == null) return;

            // Clone copies only the columns. Subscribers get an empty table with the same schema,
            // which stands for no filter.
            DataTable tabel = m_tableFilterSettings.Clone();
            tabel.Rows.Clear();
            eventFilterChanged?.Invoke((object)tabel, EventArgs.Empty);
        }

        private void gridView_FilterSetting_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {

        }

        /// <summary>
        /// 固定行只允许修改颜色和启用列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_FilterSetting_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // For the catch-all row, only the colour and the enable checkbox can change. Edits to
            // its -1 bounds and its name are cancelled.
            if (e.Cell.Row.Fixed)//固定行除了其余列其他均不不能更新
            {
                if (e.Cell.Column.Key != "showcolor" && e.Cell.Column.Key != "checked")
                {
                    e.Cancel = true;
                }
            }
        }

        private void cbxFilterGrpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IgnoredSelChged)
            {
                m_IgnoredSelChged = false;
                return;
            }
            string sCurGrp = cbxFilterGrpList.Text;
            // An unknown name, such as the blank text after a deletion, goes to the else branch
            // and empties the grid.
            if (m_dictFitlerSetting.TryGetValue(sCurGrp, out DataTable tb))
            {
                // The grid gets a copy of the stored table, so edits reach the group only when
                // it is saved.
                m_tableFilterSettings = tb.Copy();
                List<int> clrs;
                if(m_dictFilterSettingColor.TryGetValue(sCurGrp,out clrs))
                {
                    // Colours are applied by row index. Rows beyond the end of the saved colour
                    // list keep the colour stored in the table.
                    int iMax = m_tableFilterSettings.Rows.Count;
                    for(int i = 0; i < iMax; ++i)
                    {
                        if (i < clrs.Count)
                        {
                            m_tableFilterSettings.Rows[i]["showcolor"] = Color.FromArgb(clrs[i]);
                        }
                    }
                }
                // Every row's reserved column carries the same defect type index, so row 0 is
                // enough to restore cbxDefectValType.
                if (int.TryParse(m_tableFilterSettings.Rows[0]["reserved"].ToString(), out int iIndex))
                {
                    cbxDefectValType.SelectedIndex = iIndex;
                }
                gridView_FilterSetting.DataSource = m_tableFilterSettings;
            }
            else
            {
                m_tableFilterSettings.Clear();
                gridView_FilterSetting.DataSource = m_tableFilterSettings;
            }
        }

        /// <summary>
        /// Saves the grid contents under the currently shown group name. Any earlier entry for that
        /// name is overwritten in both dictionaries.
        /// </summary>
        private void btnUpdateGrp_Click(object sender, EventArgs e)
        {
            if(cbxFilterGrpList.Text=="")
            {
                MessageService.ShowMessage("过滤分组名称不能为空", "提示");
                return;
            }
            m_dictFitlerSetting.Remove(cbxFilterGrpList.Text);
            m_dictFilterSettingColor.Remove(cbxFilterGrpList.Text);
            // Works on a copy, so writing the defect type into reserved here leaves the bound
            // table untouched.
            DataTable tbNew = m_tableFilterSettings.Copy();
            List<int> lstClr = new List<int>();
            foreach (DataRow row in tbNew.Rows)
            {
                row["reserved"] = cbxDefectValType.SelectedIndex.ToString();
                Color tmp = (Color)row["showcolor"];
                // Colours are stored as ARGB integers in a parallel list. The selection handler
                // reads them back with Color.FromArgb.
                lstClr.Add(tmp.ToArgb());
            }
            m_dictFitlerSetting.Add(cbxFilterGrpList.Text, tbNew);
            m_dictFilterSettingColor.Add(cbxFilterGrpList.Text, lstClr);
            Cache.Set(KEY_DEF_FILTER_GRP, m_dictFitlerSetting);
            Cache.Set(KEY_DEF_FILTER_GRP_Color, m_dictFilterSettingColor);
            // A null sender lets code call this handler without showing the success message.
            if (sender != null)
                MessageService.ShowMessage("操作成功", "提示");
        }

        private void btnDelGrp_Click(object sender, EventArgs e)
        {
            if (MessageService.AskQuestion("确认删除?","确认"))
            {
                m_dictFitlerSetting.Remove(cbxFilterGrpList.Text);
                m_dictFilterSettingColor.Remove(cbxFilterGrpList.Text);
                // Removes the name from the list only when an item is actually selected. The
                // dictionaries have already dropped the current text either way.
                int selIndex = cbxFilterGrpList.SelectedIndex;
                if (selIndex >= 0)
                    cbxFilterGrpList.Items.RemoveAt(selIndex);
                Cache.Set(KEY_DEF_FILTER_GRP, m_dictFitlerSetting);
                Cache.Set(KEY_DEF_FILTER_GRP_Color, m_dictFilterSettingColor);
                // Clear removes every row, including the catch-all, so the grid is empty until
                // another group is selected.
                m_tableFilterSettings.Clear();
                gridView_FilterSetting.DataSource = m_tableFilterSettings;
                MessageService.ShowMessage("删除成功", "提示");
            }
        }

        private void gridView_FilterSetting_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (m_tableFilterSettings == null || m_tableFilterSettings.Rows == null) return;
            int iMax = m_tableFilterSettings.Rows.Count;
            // Marks only the row at the last index (Count - 1) as Fixed. Delete, move and
            // cell-edit handlers rely on this flag to protect the catch-all row.
            if (iMax == e.Row.Index + 1)
            {
                e.Row.Fixed = true;
            }
        }

        private void btnAddGrp_Click(object sender, EventArgs e)
        {
            // The answer is checked below against the names already in the drop-down.
            string sNewGrpName = MessageService.ShowInputBox("请求输入", "请输入分组名称", "");
            // A group name must be given (Cancel answers null), non-empty and not already in the list.
            if (string.IsNullOrEmpty(sNewGrpName) || cbxFilterGrpList.Items.Contains(sNewGrpName))
            {
                MessageService.ShowMessage("输入的分组名称无效或已存在,请重新输入", "提示");
                return;
            }
            cbxFilterGrpList.Items.Add(sNewGrpName);
            // Clone gives the new group the same columns with no rows. It starts with only the
            // catch-all row, stamped with the current defect type index.
            DataTable newTable = m_tableFilterSettings.Clone();
            DataRow row = newTable.NewRow();
            row["checked"] = true;
            row["start_size"] = -1;
            row["end_size"] = -1;
            row["showcolor"] = Color.Yellow;
            row["showname"] = "其余";
            row["reserved"] = cbxDefectValType.SelectedIndex.ToString(); 
            newTable.Rows.Add(row);
            m_dictFitlerSetting[sNewGrpName] = newTable;
            List<int> lsttmp = new List<int>();
            foreach (DataRow r in newTable.Rows)
            {
                Color tmp = (Color)r["showcolor"];
                lsttmp.Add(tmp.ToArgb());
            }
            m_dictFilterSettingColor[sNewGrpName] = lsttmp;
            Cache.Set(KEY_DEF_FILTER_GRP, m_dictFitlerSetting);
            Cache.Set(KEY_DEF_FILTER_GRP_Color, m_dictFilterSettingColor);
            // On this DropDownList, setting Text to a listed item selects it. The selection
            // handler then binds the new group's one-row table to the grid.
            cbxFilterGrpList.Text = sNewGrpName;
        }

        private void cbxFilterGrpList_DropDown(object sender, EventArgs e)
        {
            // Reloading can re-select the previous group. The flag stops that change from
            // replacing the grid with the saved copy, so unsaved edits are kept.
            m_IgnoredSelChged = true;
            LoadFilterGrp();
            m_IgnoredSelChged = false;
        }
        #endregion
    }
}
