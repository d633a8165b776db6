/*
 * Fills the defect list grid and drives the wafer map on a defect-viewing form. UpdateListView
 * walks the die array of m_defectData and applies the die filter and then the item filter. It
 * writes the defects that pass into ultraDataSource1, where most defect types spread over several
 * measurement rows. InitializeUI binds labels, the recipe layout control and event handlers, then
 * lists everything unfiltered. Confirming defects writes the new state to the database first, then
 * to the selected grid rows and the in-memory defect objects. The remaining members handle map
 * selection, zoom, account lookup, a path-keyed image cache and pen and tick-line geometry for
 * drawing.
 */
using AT.Workflow.WinForms;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Logging;
using AT.Misc;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Storm.DAO;
using Storm.Defect;
using Storm.Defect.Pad;
using ConfigurationSettings = System.Configuration.ConfigurationSettings;

namespace AT.Workflow.UserControls.Report
{
    public partial class FormDefectView : FormBase
    {
        /// <summary>
        /// A null arrDieFilter or arrItemFilter switches off that whole group of filters, so the
        /// call from InitializeUI with (null, null) lists every die. Only FilterThis and the
        /// hide-ignored checkbox still apply to defects.
        /// </summary>
        private void UpdateListView(string[] arrDieFilter, string[] arrItemFilter)
        {
            // Rows are cleared before the null check, so with no defect data the grid ends up
            // empty rather than showing the previous result.
            ultraDataSource1.Rows.Clear();
            if (m_defectData == null)
                return;

            // These are out arguments, so the two parse calls must assign every one of them and
            // these starting values are always replaced.
            string strDieFilter = "";
            int iMinDefectNum = 0;
            int iMaxDefectNum = int.MaxValue;
            int iMinDefectArea = 0;
            int iMaxDefectArea = int.MaxValue;

            string strDefectType = "";
            int iMinDefectSize = 0;
            int iMaxDefectSize = int.MaxValue;
            string strDefine = "";
            string strDefectStatus = "";

            // iDieCount counts dies that pass the die filter and are not IsFine. iItemCount counts
            // accepted defects, not grid rows, and never includes OK-die rows.
            int iDieCount = 0, iItemCount = 0;

            ParseFilterPara_DIE(arrDieFilter, out strDieFilter, out iMinDefectNum, out iMaxDefectNum, out iMinDefectArea, out iMaxDefectArea);
            ParseFilterPara_ITEM(arrItemFilter, out strDefectType, out iMinDefectSize, out iMaxDefectSize, out strDefine, out strDefectStatus);
            UltraDataRow ultraDataRow = null;

            // The loops read the real bounds of both dimensions, so a non-zero lower bound is
            // handled, and empty cells are skipped.
            DieData[,] array = m_defectData.DieArray;
            var upperBound = array.GetUpperBound(1);
            for (int rows = array.GetLowerBound(0); rows <= array.GetUpperBound(0); ++rows) {
                for (int columns = array.GetLowerBound(1); columns <= upperBound; ++columns) {
                    var dieData = array[rows, columns];
                    if (dieData == null) {
                        continue;
                    }

                    if (arrDieFilter != null) {
                        if (!string.IsNullOrEmpty(strDieFilter)) {
                            // Each die is wrapped as "|row,col|" so that, for example, die 1,2
                            // builds "|1,2|", which "|11,2|" does not contain. This matches only
                            // if strDieFilter stores its dies in the same pipe-delimited form.
                            string strDie = "|" + dieData.Row + "," + dieData.Col + "|";
                            if (!strDieFilter.Contains(strDie)) {
                                continue;
                            }
                        }
                        // Both the count and the area ranges are inclusive, so a die whose count
                        // equals iMaxDefectNum is kept.
                        if (dieData.DefectCount < iMinDefectNum || dieData.DefectCount > iMaxDefectNum) {
                            continue;
                        }
                        var defectArea = dieData.DefectArea;
                        if (defectArea < iMinDefectArea || defectArea > iMaxDefectArea) {
                            continue;
                        }
                    }

                    // A die counts here once it passes the die filter, even if none of its defects
                    // pass the item filter below.
                    if (!dieData.IsFine) iDieCount++;
                    // Defect rows come only from images with HasDefect, but the OK-die loop
                    // further down runs for every image.
                    foreach (var info in dieData.Images) {
                        if (info.HasDefect) {
                            foreach (var item in info.ListDefects) {
                                // FilterThis returning true drops the defect whether or not an
                                // item filter was given.
                                if (FilterThis(item)) continue;
                                if (chkHideIgnored.Checked) {
                                    if (item.Defect_state == DefectState.Ignore)
                                        continue;
                                }
                                if (arrItemFilter != null) {
                                    if (!string.IsNullOrEmpty(strDefectType)) {
                                        // The type filter compares the enum name as text, so
                                        // strDefectType must hold the name and not the number.
                                        if (item.Defect_type.ToString() != strDefectType) {
                                            continue;
                                        }
                                    }
                                    // The size range is inclusive, and the area is compared
                                    // against integer bounds.
                                    if (item.Defect_size_area < iMinDefectSize || item.Defect_size_area > iMaxDefectSize) {
                                        continue;
                                    }
                                    string strUserType = item.Defect_user_type;
                                    if (!string.IsNullOrEmpty(strDefine)) {
                                        // This is a substring test, so a user type passes when it
                                        // occurs anywhere inside strDefine. A defect with no user
                                        // type is dropped whenever a define filter is set.
                                        if (string.IsNullOrEmpty(strUserType) || !strDefine.Contains(strUserType)) {
                                            continue;
                                        }
                                    }
                                    if (!String.IsNullOrEmpty(strDefectStatus) && !string.IsNullOrEmpty(item.Defect_state.ToString())) {
                                        // The status filter also compares the enum name as text.
                                        if (item.Defect_state.ToString() != strDefectStatus) {
                                            continue;
                                        }
                                    }
                                }

                                // This row is a template. It holds the columns shared by all rows
                                // of the defect, is copied into the detail rows the switch adds,
                                // and is then removed by RemoveAt below, so it never stays in the
                                // grid.
                                ultraDataRow = ultraDataSource1.Rows.Add();
                                ultraDataRow["die_id"] = string.Format("{0},{1}", dieData.Row, dieData.Col);
                                ultraDataRow["defect_count"] = dieData.DefectCount;
                                ultraDataRow["defect_id"] = item.Id;
                                ultraDataRow["field_row_col"] = string.Format("{0},{1}", info.GridInDie.Rows, info.GridInDie.Cols);
                                ultraDataRow["scan_stripe"] = info.Pic_stripe;
                                ultraDataRow["image_path"] = info.DefectImage_path;
                                ultraDataRow["in_pic_position"] = item.Defect_rect_In_Pic.ToString();
                                ultraDataRow["defect_position"] = string.Format("({0},{1})", Math.Round(item.Defect_Pos_In_Stage.X, 3), Math.Round(item.Defect_Pos_In_Stage.Y, 3));
                                ultraDataRow["relative_position"] = string.Format("({0},{1})", Math.Round(item.Defect_Pos_Relative.X, 3), Math.Round(item.Defect_Pos_Relative.Y, 3));
                                // The numeric type is stored for sorting and lookup, while
                                // GetDefectDesc supplies the short display name; strTypeDesc is
                                // filled but not shown.
                                ultraDataRow["defect_type"] = (int)item.Defect_type;
                                string strTypeShortName = "";
                                string strTypeDesc = "";
                                WaferDefectData.GetDefectDesc(item.Defect_type, ref strTypeShortName, ref strTypeDesc);
                                ultraDataRow["defect_type_str"] = strTypeShortName;
                                ultraDataRow["defect_user_type"] = item.Defect_user_type;
                                ultraDataRow["defect_status"] = item.Defect_state.ToString();
                                // The template carries no measurement. Copies that need one
                                // overwrite these three columns after CopyfromTemplateRow.
                                ultraDataRow["entity_type"] = Entity_type.None;
                                ultraDataRow["entity_desc"] = "-";
                                ultraDataRow["entity_val"] = 0;

                                // The count rises before the switch. A type with no case adds no
                                // rows, so such a defect is counted but leaves nothing in the grid
                                // once the template is removed.
                                iItemCount++;

                                // The case picks how many measurement rows the defect gets. For
                                // example, Crack yields two rows, area and edge length, each
                                // carrying the shared columns of the template.
                                switch (item.Defect_type) {
                                    case DefectType.AddedGrain:
                                    case DefectType.LostGrain:
                                    case DefectType.CoatSidesAnomaly: {
                                            // These three types get a single copy with no
                                            // measurement, so they still appear once in the grid.
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);

                                            ultraDataRow2["entity_type"] = Entity_type.None;
                                            ultraDataRow2["entity_desc"] = "-";
                                            ultraDataRow2["entity_val"] = 0;
                                        }
                                        break;
                                    case DefectType.BumpBroken:
                                    case DefectType.BubblesInBump:
                                    case DefectType.Scratch_normal:
                                    case DefectType.Scratch_digging: {
                                            // Three rows hold area, average gray level and
                                            // diagonal. Area and diagonal are rounded to four
                                            // decimal places; gray is stored as it is.
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            UltraDataRow ultraDataRow3 = ultraDataSource1.Rows.Add();
                                            UltraDataRow ultraDataRow4 = ultraDataSource1.Rows.Add();

                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);
                                            CopyfromTemplateRow(ultraDataRow3, ultraDataRow);
                                            CopyfromTemplateRow(ultraDataRow4, ultraDataRow);

                                            ultraDataRow2["entity_type"] = Entity_type.Area_um2;
                                            ultraDataRow2["entity_desc"] = "面积(um^2)";
                                            ultraDataRow2["entity_val"] = Math.Round(item.Defect_size_area, 4);

                                            ultraDataRow3["entity_type"] = Entity_type.Gray_level;
                                            ultraDataRow3["entity_desc"] = "灰度";
                                            ultraDataRow3["entity_val"] = item.Defect_gray_avg;

                                            ultraDataRow4["entity_type"] = Entity_type.Diagonal_um;
                                            ultraDataRow4["entity_desc"] = "对角线";
                                            ultraDataRow4["entity_val"] = Math.Round(item.Defect_size_diagonal, 4);
                                        }
                                        break;
                                    case DefectType.Crack: {
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            UltraDataRow ultraDataRow3 = ultraDataSource1.Rows.Add();

                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);
                                            CopyfromTemplateRow(ultraDataRow3, ultraDataRow);

                                            // Crack reuses Entity_type.Diagonal_um for its second
                                            // row but labels it with a different caption than the
                                            // bump and scratch case.
                                            ultraDataRow2["entity_type"] = Entity_type.Area_um2;
                                            ultraDataRow2["entity_desc"] = "面积(um^2)";
                                            ultraDataRow2["entity_val"] = Math.Round(item.Defect_size_area, 4);

                                            ultraDataRow3["entity_type"] = Entity_type.Diagonal_um;
                                            ultraDataRow3["entity_desc"] = "边长";
                                            ultraDataRow3["entity_val"] = Math.Round(item.Defect_size_diagonal, 4);

                                        }
                                        break;
                                    case DefectType.Edge_Chips: {
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);

                                            ultraDataRow2["entity_type"] = Entity_type.Distance_um;
                                            ultraDataRow2["entity_desc"] = "长度(um)";
                                            // When FindEdgeOK is false the length is stored as 0
                                            // rather than the raw measurement.
                                            ultraDataRow2["entity_val"] = item.FindEdgeOK ? Math.Round(item.MeasureDistance, 4) : 0;
                                        }
                                        break;
                                    case DefectType.Edge_Bump: {
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            UltraDataRow ultraDataRow3 = ultraDataSource1.Rows.Add();

                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);
                                            CopyfromTemplateRow(ultraDataRow3, ultraDataRow);

                                            ultraDataRow2["entity_type"] = Entity_type.Distance_um;
                                            ultraDataRow2["entity_desc"] = "直径(um)";
                                            // Only the diameter depends on FindEdgeOK. Circularity
                                            // on the next row is always rounded and stored.
                                            ultraDataRow2["entity_val"] = item.FindEdgeOK ? Math.Round(item.CircleDiameter_um, 4) : 0;

                                            ultraDataRow3["entity_type"] = Entity_type.Circularity;
                                            ultraDataRow3["entity_desc"] = "圆度(%)";
                                            ultraDataRow3["entity_val"] = Math.Round(item.Circularity, 4);
                                        }
                                        break;
                                    case DefectType.EdgeHighMeasure: {
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);

                                            ultraDataRow2["entity_type"] = Entity_type.Height_um;
                                            ultraDataRow2["entity_desc"] = "高度(um)";
                                            // The height uses the same MeasureDistance value as
                                            // edge chips, and is stored as 0 when FindEdgeOK is
                                            // false.
                                            ultraDataRow2["entity_val"] = item.FindEdgeOK ? Math.Round(item.MeasureDistance, 4) : 0;
                                        }
                                        break;
                                    case DefectType.UnKnown: {
                                            UltraDataRow ultraDataRow2 = ultraDataSource1.Rows.Add();
                                            CopyfromTemplateRow(ultraDataRow2, ultraDataRow);

                                            ultraDataRow2["entity_type"] = Entity_type.Area_um2;
                                            ultraDataRow2["entity_desc"] = "其它(um^2)";
                                            ultraDataRow2["entity_val"] = Math.Round(item.Defect_size_area, 4);
                                        }
                                        break;
                                }

                                // The template was added before its copies, so its Index still
                                // points at it. Removing it leaves only the detail rows.
                                ultraDataSource1.Rows.RemoveAt(ultraDataRow.Index);
                            }
                        }

                        // ok die
                        foreach (var item in info.ListOKDie) {
                            // OK-die entries go through no item filter, FilterThis check or
                            // hide-ignored check; only the die filter above limits them.
                            string strTypeShortName = "";
                            string strTypeDesc = "";
                            WaferDefectData.GetDefectDesc(item.Defect_type, ref strTypeShortName, ref strTypeDesc);

                            // Each OK-die entry becomes one row with no measurement, filled column
                            // by column like the template above but never removed.
                            UltraDataRow ultraDataRow1 = ultraDataSource1.Rows.Add();
                            ultraDataRow1["die_id"] = string.Format("{0},{1}", dieData.Row, dieData.Col);
                            ultraDataRow1["defect_count"] = dieData.DefectCount;
                            ultraDataRow1["defect_id"] = item.Id;
                            ultraDataRow1["field_row_col"] = string.Format("{0},{1}", info.GridInDie.Rows, info.GridInDie.Cols);
                            ultraDataRow1["scan_stripe"] = info.Pic_stripe;
                            ultraDataRow1["image_path"] = info.DefectImage_path;
                            ultraDataRow1["in_pic_position"] = item.Defect_rect_In_Pic.ToString();
                            ultraDataRow1["defect_position"] = string.Format("({0},{1})", Math.Round(item.Defect_Pos_In_Stage.X, 3), Math.Round(item.Defect_Pos_In_Stage.Y, 3));
                            ultraDataRow1["relative_position"] = string.Format("({0},{1})", Math.Round(item.Defect_Pos_Relative.X, 3), Math.Round(item.Defect_Pos_Relative.Y, 3));
                            ultraDataRow1["defect_type"] = (int)item.Defect_type;
                            ultraDataRow1["defect_type_str"] = strTypeShortName;
                            ultraDataRow1["defect_user_type"] = item.Defect_user_type;
                            ultraDataRow1["defect_status"] = item.Defect_state.ToString();
                            ultraDataRow1["entity_type"] = Entity_type.None;
                            ultraDataRow1["entity_desc"] = "-";
                            ultraDataRow1["entity_val"] = 0;
                        }
                    }
                }
            }

            // The caption depends on iItemCount alone, so a result that holds only OK-die rows
            // still shows the no-result text.
            grp_filter_info.Text = iItemCount == 0 ? "未查询到符合条件的结果" : "操作成功,查询结果如下";
            lbl_QryResult_DieCnt.Text = iDieCount.ToString();
            lbl_QryResult_ItemCnt.Text = iItemCount.ToString();
        }

        /// <summary>
        /// Copies the task fields into labels, binds the recipe to the layout control, then builds
        /// the map, the unfiltered list and the filter and report panels, in that order.
        /// </summary>
        private void InitializeUI()
        {
            lbl_TaskState.Text = m_taskState;
            lbl_operator.Text = m_operator;
            lbl_TaskStartTime.Text = m_taskBeginTime;
            lbl_InspectedTime.Text = m_taskCostTime;
            lbl_task_recipename.Text = m_recipe.RecipeName;

            if (m_recipe != null && m_recipe != null) {
                ultraComboEditorZoom.Text = (controlRecipeLayout.RegionScale * 100).ToString() + "%";
                ckPhysicalName.Checked = m_recipe.MapLayoutSetting.ShowFieldName;
                backgroundColor.Value = m_recipe.BackColor;
                // Assigning null first means the following assignment is never a same-value
                // assignment, even when m_recipe is already the bound recipe.
                controlRecipeLayout.RecipeLayout = null;
                controlRecipeLayout.RecipeLayout = m_recipe;
                // Each handler is removed before it is added, so calling InitializeUI again does
                // not subscribe it twice.
                controlRecipeLayout.SelectedChanged -= recipeLayoutControl_SelectedChanged;
                controlRecipeLayout.SelectedChanged += recipeLayoutControl_SelectedChanged;
                controlRecipeLayout.event_PitchField_DClicked -= ControlRecipeLayout_event_PitchField_DClicked;
                controlRecipeLayout.event_PitchField_DClicked += ControlRecipeLayout_event_PitchField_DClicked;
                controlRecipeLayout.Invalidate();
                UpdateDieLegend();
            }

            txtLotID.Text = m_lotID;
            txtWaferID.Text = m_WaferID;
            lbl_TotalDies.Text = m_TotalDice.ToString();
            lbl_ScannedDies.Text = m_ScannedDice.ToString();
            Text = m_strTaskName;

            ucConfirmPanel.InitDefectType(INIT_TYPE.Init_Normal);
            ucConfirmPanel.DefectConfirmed_Handle -= new EventHandler(OnDefectConfirmHandle);
            ucConfirmPanel.DefectConfirmed_Handle += new EventHandler(OnDefectConfirmHandle);

            // A new FormFilter is made on each call, and its filter-changed event feeds the
            // handler below.
            m_formFilter = new FormFilter();
            m_formFilter.eventFilterChanged += OnDefectFilterPad1_eventFilterChanged;

            UpdateWaferLayout();
            // The initial list has no die or item filter; see UpdateListView.
            UpdateListView(null, null);
            InitFilterPanel();
            InitGenRptPanel();
        }

        /// <summary>
        /// The sender is the filter settings table. It is pushed into the layout so the map
        /// repaints, copied into m_DefectFilterSetting, and then the query is rerun and the filter
        /// form refreshed.
        /// </summary>
        private void OnDefectFilterPad1_eventFilterChanged(object sender, EventArgs e)
        {
            DataTable st1 = sender as DataTable;
            if (st1 != null) {
                controlRecipeLayout.RecipeLayout.FilterSettings = st1;
                controlRecipeLayout.Invalidate();
            }
            m_DefectFilterSetting = st1.Copy();
            btn_Query_Click(null, EventArgs.Empty);
            m_formFilter.UpdateResult();
        }

        /// <summary>
        /// No stage movement happens here. While inspecting, a double-click with a non-null sender
        /// only shows a message; otherwise it only writes a log entry.
        /// </summary>
        private void ControlRecipeLayout_event_PitchField_DClicked(Object sender, EventArgs e)
        {
            if (Global.IsInspecting)
            {
                if (sender != null)
                {
                    MessageBox.Show("当前系统正在执行检测任务，不能移动平台!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
                Log.Info(this, "WagerLayout", "Move Die End");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL string, for
        /// example a'b becomes a''b. Null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The button's Tag must be a BtnInfo. The button at inRow 0 and inCol 0 marks the selected
        /// defects Ignore, and any other button marks them KillConfirmation, recording the button's
        /// Identity as the user type.
        /// </summary>
        private void OnDefectConfirmHandle(object sender, EventArgs e)
        {
            BtnInfo btnInfo = (BtnInfo)(sender as Button).Tag;
            DefectState defectState = DefectState.KillConfirmation;
            if (btnInfo.inRow == 0 && btnInfo.inCol == 0) {
                defectState = DefectState.Ignore;
            }
            // With nothing selected the handler stops before touching the database.
            if (ultraGridDefect.Selected.Rows.Count == 0) {
                MessageBox.Show("请选择要确认的缺陷记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            var defect_id_col_name = "defect_id";
            var defect_user_type_col_name = "defect_user_type";
            var defect_type_col_name = "defect_type";
            var defect_status_col_name = "defect_status";

            string defectsql_condition = "";
            string defect_id_list = "";
            bool hasRelieveLog = false;
            int rowIndex = ultraGridDefect.Selected.Rows[0].Index;
            UltraGridRow gridRow0 = ultraGridDefect.Selected.Rows[0];
            // Builds a comma list of the selected ids, for example "12,15,". hasRelieveLog becomes
            // true when any selected row already carries a user type.
            for (int i = 0; i < ultraGridDefect.Selected.Rows.Count; i++) {
                defect_id_list += ultraGridDefect.Selected.Rows[i].GetCellValue(defect_id_col_name) + ",";
                var uType = ultraGridDefect.Selected.Rows[i].GetCellValue(defect_user_type_col_name).ToString();
                if (!string.IsNullOrEmpty(uType)) {
                    hasRelieveLog = true;
                }
            }

            // Drops the trailing comma, so "12,15," becomes "12,15". At least one row is selected,
            // so the string is never empty here.
            defect_id_list = defect_id_list.Remove(defect_id_list.Length - 1);
            // The update is limited to rows of this task. The ids go into the IN list as read from
            // the grid cells, unquoted.
            defectsql_condition = " where task_name = '" + EscapeSqlLiteral(m_strTaskName) + "' and " + defect_id_col_name + " in (" + defect_id_list + ")";
            // The connection string comes from the ConnStrLibrary app setting. If no connection is
            // made, only an error is logged and neither the grid nor memory changes.
            CommonInterface commonInterface = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationSettings.AppSettings["ConnStrLibrary"]);
            if (commonInterface == null) {
                Log.Error(this, "FormDefectView::OnDefectConfirmHandle() :Connect to DB failed");
                return;
            }
            string sql = "";

            try {
                string s1 = m_tblWaferDefect;
                // A single statement sets the numeric state, its name and the button's Identity
                // for every selected id in m_tblWaferDefect.
                sql = "update " + s1 + " set " + defect_status_col_name + " = " + ((int)defectState).ToString() + ", defect_status_str='" + defectState.ToString() + "', defect_user_type='" + EscapeSqlLiteral(btnInfo.Identity) + "'" + defectsql_condition;
                commonInterface.Execute(sql);

                int index = 0;
                for (; index < ultraGridDefect.Selected.Rows.Count; index++) {
                    // Int32.Parse throws if an id cell is not an integer; the catch below then
                    // logs it and the remaining steps are skipped.
                    int defectId = Int32.Parse(ultraGridDefect.Selected.Rows[index].Cells[defect_id_col_name].Value.ToString());

                    ultraGridDefect.Selected.Rows[index].Cells[defect_status_col_name].Value = defectState.ToString();
                    ultraGridDefect.Selected.Rows[index].Cells[defect_user_type_col_name].Value = btnInfo.Identity;
                }

                // Commas on both ends let ",id," match whole ids only. With ",12,15,", the id 2
                // builds ",2," and is not found.
                string strDefIds = @"," + defect_id_list + @",";
                // Applies the same state and user type to the in-memory defects, so a later
                // UpdateListView shows them without reloading.
                DieData[,] array = m_defectData.DieArray;
                var upperBound = array.GetUpperBound(1);
                for (int rows = array.GetLowerBound(0); rows <= array.GetUpperBound(0); ++rows) {
                    for (int columns = array.GetLowerBound(1); columns <= upperBound; ++columns) {
                        var dieData = array[rows, columns];
                        if (dieData == null) continue;
                        foreach (var info in dieData.Images) {
                            if (!info.HasDefect) continue;

                            foreach (var item in info.ListDefects) {
                                var strCheck = @"," + item.Id.ToString() + ",";
                                if (strDefIds.Contains(strCheck)) {
                                    item.Defect_user_type = btnInfo.Identity;
                                    item.Defect_state = defectState;
                                }
                            }
                        }
                    }
                }
                // Pushes the edited cell values into the bound data source before focus returns to
                // the grid.
                ultraGridDefect.UpdateData();
                ultraGridDefect.Focus();

                // After confirming, the view moves on to the next picture, as if btnNextPic had
                // been pressed.
                OnExplorer_Prev_Next(btnNextPic, null);

            } catch (Exception ex) {
                // Any failure is only logged. Steps after the failing one are skipped, and a
                // database update that already ran stays in place.
                Log.Error(this, "FormDefectView::OnDefectConfirmHandle() Catch a Exception, Msg={0}", ex.Message);
            } finally {
                // The connection is closed on every path once it exists, including after an
                // exception.
                commonInterface.Close();
            }
        }

        /// <summary>
        /// runtime stays true while this runs and is reset in the finally block, even on an early
        /// return or an exception.
        /// </summary>
        public void recipeLayoutControl_SelectedChanged(object sender, PitchSelectedChangedEventArgs e)
        {
            runtime = true;
            try
            {
                // selectedFields refers to the same array as e.Fields, so the in-place sort below
                // also reorders e.Fields.
                selectedFields = e.Fields;
                if (e.Fields == null || e.Fields.Length == 0)
                {
                    return;
                }

                // The key is row*10000+col, so (2,5) gives 20005 and sorts before (3,0) at 30000.
                // The order holds only while columns stay below 10000.
                Array.Sort(selectedFields, delegate(PitchField p1, PitchField p2)
                {
                    var n1 = p1.Row * 10000 + p1.Col;
                    var n2 = p2.Row * 10000 + p2.Col;
                    return n1 - n2;     // 按行，列排序
                });

                // Lists at most the first five fields. For seven fields the text is "
                // [a],[b],[c],[d],[e]...,[g]", where g is the last sorted field.
                int n = 5;
                string sNames = " ";
                int nselectedFields = selectedFields.Length;
                
                for (int i = 0; i < n; i++)
                {
                    if (i < selectedFields.Length)
                    {
                        sNames += string.Format("[{0},{1}],", selectedFields[i].Row, selectedFields[i].Col);
                    }
                }
                // At least one field is listed, so there is always a trailing comma to cut.
                sNames = sNames.Substring(0, sNames.Length - 1);
                if (selectedFields.Length > n)
                {
                    sNames += "...,";
                    sNames += string.Format("[{0},{1}]", selectedFields.Last().Row, selectedFields.Last().Col);
                }
                lblSelectedDies.Text = sNames;

                // Thanks to the sort, this is the lowest row and column among the selection, not
                // necessarily the first one clicked.
                var selRow = e.Fields[0].Row;
                var selCol = e.Fields[0].Col;

                // When m_bIgnoreDieSelectEvt is set the label still updates, but the grid
                // selection is left alone.
                if (m_bIgnoreDieSelectEvt) return;
                // Scans the grid for the first row whose die_id "row,col" matches and makes it the
                // only selected and active row. Rows whose die_id lacks a comma are skipped, and a
                // non-numeric part throws into the catch, which shows a message box.
                for (int iRow = 0; iRow < ultraGridDefect.Rows.Count; iRow++) {
                    var curRow = ultraGridDefect.Rows[iRow];
                    var str = curRow.GetCellValue("die_id").ToString();

                    var arr = str.Split(',');
                    if (arr.Length < 2)
                        continue;

                    int DieRow = Int32.Parse(arr[0]);
                    int DieCol = Int32.Parse(arr[1]);
                    if (DieRow == selRow && DieCol == selCol) {
                        if (curRow != null) {
                            ultraGridDefect.Selected.Rows.Clear();
                            ultraGridDefect.ActiveRow = curRow;
                            ultraGridDefect.Selected.Rows.Add(curRow);
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                Log.Error(this, exp);
            }
            finally
            {
                runtime = false;
            }
        }

        private void ultraComboEditorZoom_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Only the keys "zoomin" and "zoomout" act; any other button key is ignored.
            switch (e.Button.Key)
            {
                case "zoomin":
                    ZoomIn();
                    break;
                case "zoomout":
                    ZoomOut();
                    break;
            }
        }

        private void backgroundColor_ColorChanged(object sender, EventArgs e)
        {
            // The color is stored on the recipe itself, so it stays with m_recipe, and the die
            // legend is rebuilt to match.
            m_recipe.BackColor = backgroundColor.Color;
            UpdateDieLegend();
        }

        private void ultraComboEditorZoom_TabIndexChanged(object sender, EventArgs e)
        {
            Zoom();
        }

        private void Zoom()
        {
            // Parses text such as "150%" into 1.5 and clamps it to the range 0.3 to 16. Text that
            // is not a number makes double.Parse throw, and nothing here catches it.
            string s1 = ultraComboEditorZoom.Text.Replace("%", "");
            double scale = double.Parse(s1) / 100;
            if (scale < 0.3)
            {
                controlRecipeLayout.RegionScale = 0.3;
            }
            else if (scale > 16)
            {
                controlRecipeLayout.RegionScale = 16;
            }
            else
            {
                controlRecipeLayout.RegionScale = scale;
            }
        }

        private void ZoomOut()
        {
            // Steps down by 0.1 and only guards against reaching zero or below, which resets the
            // scale to 0.5. It does not use the 0.3 floor that Zoom applies. The text shows
            // scale*100 unrounded.
            var scale = controlRecipeLayout.RegionScale;
            scale -= 0.1;
            if (scale <= 0.0)
                scale = 0.5;
            controlRecipeLayout.RegionScale = scale;
            ultraComboEditorZoom.Text = (scale * 100).ToString() + "%";
        }

        private void ZoomIn()
        {
            // Steps up by 0.1 and caps at 16, the same ceiling Zoom uses.
            var scale = controlRecipeLayout.RegionScale;
            scale += 0.1;
            if (scale > 16)
                scale = 16;
            controlRecipeLayout.RegionScale = scale;
            ultraComboEditorZoom.Text = (scale * 100).ToString() + "%";
        }

        private void OnCheckChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null) return;
            if (m_recipe == null) return;
            // The checkbox Tag selects the setting. Only "PhysicalName" is handled: it toggles
            // field names on the map and repaints the recipe's parent control if one is set.
            switch (cb.Tag.ToString())
            {
                case "PhysicalName":
                    m_recipe.MapLayoutSetting.ShowFieldName = cb.Checked;
                    if (m_recipe.ParentControl != null)
                        m_recipe.ParentControl.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Reads accounts from system_users using the ConnStrProfile setting. A null or empty id
        /// returns every user; otherwise only that id is returned.
        /// </summary>
        public static Account[] GetAccount(string account_guid)
        {
            String ConnStr = System.Configuration.ConfigurationSettings.AppSettings["ConnStrProfile"];
            CommonInterface commonInterface = CommonFactory.CreateInstance(CommonData.MYSQL, ConnStr);

            try
            {
                // "where 1=1" lets the optional condition always be appended with " and ...".
                string condition = "where 1=1 ";
                if (!string.IsNullOrEmpty(account_guid))
                {
                    condition += " and id='" + EscapeSqlLiteral(account_guid) + "'";
                }

                string sql = "select * from system_users " + condition;
                DataTable dblist = commonInterface.ExeForDtl(sql);
                // No matching user gives null rather than an empty array.
                if (dblist.Rows.Count == 0)
                    return null;

                Account[] accs = new Account[dblist.Rows.Count];
                int index = 0;
                foreach (DataRow row in dblist.Rows)
                {
                    Account acc = new Account();
                    acc.Name = row["username"].ToString();
                    acc.Password = row["password"].ToString();
                    acc.LoginID = row["loginid"].ToString();
                    acc.ID = row["id"].ToString();
                    acc.Date = row["createdDate"].ToString();
                    // Enum.Parse throws on a role name that is not an AccountRole member, which
                    // sends the whole call to the catch and makes it return null.
                    acc.AccountRole = (AccountRole)Enum.Parse(typeof(AccountRole), row["rolename"].ToString());

                    accs[index] = acc;
                    index++;
                }
                return accs;

            }
            catch (Exception e)
            {
                // Errors are written to the console and reported only as a null result.
                System.Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                commonInterface.Close();
            }
        }

        /// <summary>
        /// iRow and iCol index DieArray directly. Returns the first image of that die whose path
        /// equals strpath exactly, or null when the die or the image is missing.
        /// </summary>
        private DefectImageInfo GetImageByID(int iRow, int iCol, string strpath)
        {
            DieData die = m_defectData.DieArray[iRow, iCol];
            if (die == null)
                return null;
            DefectImageInfo find = Array.Find(die.Images, (s) => s.DefectImage_path.Equals(strpath));
            return find;
        }

        private Image GetOrginalPicture(string strFilePath)
        {
            if (string.IsNullOrEmpty(strFilePath))
                return null;
            Image img = null;
            // Returns a cached image for the same path, so repeated views do not reread the file.
            if (m_dictImges != null)
            {
                if (m_dictImges.TryGetValue(strFilePath, out img))
                {
                    return img;
                }
            }
            var fs = System.IO.File.Open(strFilePath, System.IO.FileMode.Open);
            // The file is copied into a memory stream that stays alive with the image, so the
            // file stream can be closed after the image is created.
            var ms = new System.IO.MemoryStream();
            fs.CopyTo(ms);
            ms.Position = 0;
            img = System.Drawing.Image.FromStream(ms);
            if (img != null)
            {
                // Removing first keeps Add from meeting a key that is already present.
                m_dictImges.Remove(strFilePath);
                m_dictImges.Add(strFilePath, img);
            }
            fs.Close();
            return img;
        }

        private void InitGraphicsPen()
        {
            // Both pens are red and 2 wide. The arrow pen carries a filled arrow cap at both ends,
            // and the solid pen draws inset.
            float fPenWidth = 2;
            m_penSolid = new Pen(Color.Red, fPenWidth);
            m_penSolidArrow = new Pen(Color.Red, fPenWidth);
            var arrow = new AdjustableArrowCap(3, 4, true);
            m_penSolidArrow.CustomStartCap = arrow;
            m_penSolidArrow.CustomEndCap = arrow;
            m_penSolid.Alignment = PenAlignment.Inset;
        }

        /// <summary>
        /// Computes two short ticks that cross the segment at right angles, one at its start and
        /// one at its end, as on a dimension line. width is halved with integer division, so width
        /// 8 gives iPenWidth 4.
        /// </summary>
        private void GetSubline(Point ptStart, Point ptEnd, int width, out Point ptL1Statt, out Point ptL1End, out Point ptL2Start, out Point ptL2End)
        {
            int iPenWidth = width / 2;
            var m = Math.Sqrt((ptEnd.X - ptStart.X) * (ptEnd.X - ptStart.X) + (ptEnd.Y - ptStart.Y) * (ptEnd.Y - ptStart.Y));
            // Horizontal case: ticks run vertically, iPenWidth/2 each side. A line from (0,0) to
            // (10,0) with width 8 gives (0,-2)-(0,2) and (10,-2)-(10,2). Equal points also land
            // here, so m is never zero below.
            if (ptStart.Y == ptEnd.Y) {
                ptL1Statt = new Point(ptStart.X, ptStart.Y - iPenWidth / 2);
                ptL1End = new Point(ptStart.X, ptStart.Y + iPenWidth / 2);
                ptL2Start = new Point(ptEnd.X, ptStart.Y - iPenWidth / 2);
                ptL2End = new Point(ptEnd.X, ptStart.Y + iPenWidth / 2);
            } else if (ptStart.X == ptEnd.X) {
                ptL1Statt = new Point(ptStart.X - iPenWidth / 2, ptStart.Y);
                ptL1End = new Point(ptStart.X + iPenWidth / 2, ptStart.Y);
                ptL2Start = new Point(ptStart.X - iPenWidth / 2, ptEnd.Y);
                ptL2End = new Point(ptStart.X + iPenWidth / 2, ptEnd.Y);
            } else {
                double x = 0;
                double y = 0;
                // (x-start.X, y-start.Y) is the line direction scaled to length iPenWidth. Turning
                // it a quarter turn and adding and subtracting it at the start gives the first
                // tick. For (0,0) to (3,4) with width 10, the offset is (3,4) and the tick runs
                // from (-4,3) to (4,-3).
                y = (ptEnd.Y - ptStart.Y) * iPenWidth / m + ptStart.Y;
                x = (y - ptStart.Y) * (ptEnd.X - ptStart.X) / (ptEnd.Y - ptStart.Y) + ptStart.X;
                ptL1Statt = new Point((int)(-(y - ptStart.Y) + ptStart.X), (int)(x - ptStart.X + ptStart.Y));
                ptL1End = new Point((int)((y - ptStart.Y + ptStart.X)), (int)((x - ptStart.X) * (-1) + ptStart.Y));
                // This point lies iPenWidth past the end, so subtracting the end gives the same
                // offset again. In the example the second tick runs from (-1,7) to (7,1), and the
                // int casts truncate toward zero.
                y = (ptEnd.Y - ptStart.Y) * (iPenWidth + m) / m + ptStart.Y;
                x = (y - ptStart.Y) * (ptEnd.X - ptStart.X) / (ptEnd.Y - ptStart.Y) + ptStart.X;
                ptL2Start = new Point((int)(-(y - ptEnd.Y) + ptEnd.X), (int)(x - ptEnd.X + ptEnd.Y));
                ptL2End = new Point((int)((y - ptEnd.Y + ptEnd.X)), (int)((x - ptEnd.X) * (-1) + ptEnd.Y));
            }
        }
    }
}
