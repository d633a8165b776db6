/*
 * Loads a task's defect data into the viewer and fills the filter and report panels from it. It
 * also filters and steps through the defect grid, shows the selected defect image, and runs the
 * report, export and camera tools. LoadDefectFromDB has to run first, because AllDefects, the
 * filter lists and the report panel all read m_defectData. Every way of picking a grid row (mouse,
 * keys, next/previous) ends in ShowDefectRow. ShowDefectRow sets the current defect ID, image path
 * and die row/column, which ShowCurrentImage, btnLocate2Map_Click and the save and open actions
 * then read. A query packs the filter fields into string arrays and passes them to UpdateListView.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AT.Logging;
using AT.Workflow.WinForms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Reporting.WinForms;
using Storm.Defect;
using Vinci.Control.Page;

namespace AT.Workflow.UserControls.Report
{
    public partial class FormDefectView : FormBase
    {
        #region 加载
        /// <summary>
        /// Loads the task header, the wafer map and the defects, then fills the window.
        /// Returns 0 on success, otherwise the failing step's code.
        /// </summary>
        public int LoadDefectFromDB()
        {
            // The steps run in order. A nonzero code from any step stops the chain and is passed
            // back unchanged.
            int rt = LoadTaskBasicInfo();
            if (rt != 0) return rt;
            // Code 2 means the header loaded but left no recipe, so the defects are not loaded.
            if (m_recipe == null) return 2;
            // Passed by ref so the loader can assign m_defectData itself.
            rt = LoadDefectData(ref m_defectData);
            if (rt != 0) return rt;
            // The window is built only after all the data has loaded.
            InitializeUI();
            return 0;
        }

        private void FormDefectView_Load(object sender, EventArgs e)
        {
            // Loads only when nothing is loaded yet, so a form filled by LoadDefectFromDB before
            // it was shown is not loaded twice.
            if (m_defectData == null)
            {
                LoadDefectFromDB();
            }
        }

        private void InitFilterPanel()
        {
            cbxDieID.Items.Clear();
            chkDefectType.Items.Clear();
            chkUserType.Items.Clear();
            cbxConfirmType.Items.Clear();
            // Each list starts with an empty entry. Picking it sends an empty string for that
            // field to the query.
            cbxDieID.Items.Add("");
            chkDefectType.Items.Add("");
            chkUserType.Items.Add("");
            cbxConfirmType.Items.Add("");
            foreach (DieData die in m_defectData.DieArray)
            {
                // Only dies that have defects are offered. The "row,col" text is the same form
                // ShowDefectRow splits later.
                if (die == null || die.IsFine) continue;
                cbxDieID.Items.Add(string.Format("{0},{1}", die.Row, die.Col));
            }
            // One entry per distinct defect type, in the order the types first appear in the
            // loaded defects.
            foreach (string type in AllDefects().Select(d => d.Defect_type.ToString()).Distinct())
            {
                chkDefectType.Items.Add(type);
            }
            foreach (string type in UserTypes())
            {
                chkUserType.Items.Add(type);
            }
            // GetValues returns one value per enum name, so two names sharing a value would give
            // duplicates; Distinct keeps one of each.
            foreach (string state in Enum.GetValues(typeof(DefectState)).Cast<DefectState>().Distinct().Select(s => s.ToString()))
            {
                cbxConfirmType.Items.Add(state);
            }
            // The handlers are called directly so the enabled state of the filter fields matches
            // the two check boxes after the lists are refilled.
            chk_Die_filter_CheckedChanged(chk_Die_filter, EventArgs.Empty);
            chk_filter_item_CheckedChanged(chk_filter_item, EventArgs.Empty);
        }

        /// <summary>
        /// "包含缺陷分类": a box for each user type (ticked when it first shows); the ticked ones fill the field, and the report takes those.
        /// </summary>
        private void InitGenRptPanel()
        {
            // The designer's sample boxes give way to the user types.
            foreach (CheckBox sample in new[] { checkBox18, checkBox19, checkBox20 })
                flowlayout1.Controls.Remove(sample);
            // Boxes are keyed by Name = type, and existing boxes keep their tick. A second call,
            // as from ultraGen_Click, therefore adds only types new since the last call, ticked.
            foreach (string type in UserTypes())
            {
                if (flowlayout1.Controls.ContainsKey(type)) continue;
                CheckBox box = new CheckBox { Name = type, Text = type, Checked = true, AutoSize = true };
                // Every tick change rewrites the field and the report filter at once.
                box.CheckedChanged += (s, e) => ShowRptUserTypes();
                flowlayout1.Controls.Add(box);
            }
            ShowRptUserTypes();
            chkGenImage.Checked = m_bGenImageInRpt;
        }

        private void ShowRptUserTypes()
        {
            // Joins the texts of the ticked check boxes in panel order, for example "A,C". The
            // result is an empty string when none is ticked, and it is stored in both the text box
            // and m_strRptFilterUserType.
            m_strRptFilterUserType = txtContainUserTypes.Text = string.Join(",", flowlayout1.Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Text));
        }

        /// <summary>The user types the loaded defects were confirmed with, each once.</summary>
        private IEnumerable<string> UserTypes()
        {
            // Defects with a null or empty user type are left out.
            return AllDefects().Select(d => d.Defect_user_type).Where(t => !string.IsNullOrEmpty(t)).Distinct();
        }

        private IEnumerable<DefectItem> AllDefects()
        {
            // Before loading this yields nothing, so callers need no null check. Defects are read
            // lazily, die by die.
            if (m_defectData == null) yield break;
            foreach (DieData die in m_defectData.DieArray)
            {
                // Null dies are skipped. Each die's Images and each image's ListDefects are read
                // without a null check.
                if (die == null) continue;
                foreach (DefectImageInfo info in die.Images)
                {
                    foreach (DefectItem item in info.ListDefects) yield return item;
                }
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// True when the size filter (FormFilter) hides this defect: its area lies in an unchecked range.
        /// </summary>
        private bool FilterThis(DefectItem item)
        {
            // With no settings, no defect is hidden.
            if (m_DefectFilterSetting == null) return false;
            foreach (System.Data.DataRow row in m_DefectFilterSetting.Rows)
            {
                double start, end;
                // Rows whose bounds do not parse as numbers are ignored.
                if (!double.TryParse(row["start_size"].ToString(), out start) || !double.TryParse(row["end_size"].ToString(), out end)) continue;
                // A row with both bounds negative is ignored.
                if (start < 0 && end < 0) continue;
                // Ranges are half-open: an area of 10 with rows 0–10 and 10–20 falls in the second
                // row. The first row that matches decides.
                if (item.Defect_size_area >= start && item.Defect_size_area < end)
                {
                    // The defect is hidden exactly when its matching row is unchecked.
                    return !Convert.ToBoolean(row["checked"]);
                }
            }
            // An area outside every range stays visible.
            return false;
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            string[] dieFilter = null;
            string[] itemFilter = null;
            if (chk_Die_filter.Checked)
            {
                // The die ID is wrapped in bars, so "3,5" becomes "|3,5|". An empty choice stays
                // empty.
                string dies = string.IsNullOrEmpty(cbxDieID.Text) ? "" : "|" + cbxDieID.Text.Trim() + "|";
                // Array order is die ID, defect-count range, pixel range. The filter stays null
                // when its box is unchecked.
                dieFilter = new string[] { dies, Range(txtDefectCnt_Die_Min.Text, txtDefectCnt_Die_Max.Text), Range(txtDefectPixel_Die_Min.Text, txtDefectPixel_Die_Max.Text) };
            }
            if (chk_filter_item.Checked)
            {
                // Array order is defect type, pixel range, user type, confirm state.
                itemFilter = new string[] { chkDefectType.Text ?? "", Range(txtDefectPixel_Item_Min.Text, txtDefectPixel_Item_Max.Text), chkUserType.Text ?? "", cbxConfirmType.Text ?? "" };
            }
            UpdateListView(dieFilter, itemFilter);
        }

        private static string Range(string min, string max)
        {
            min = (min ?? "").Trim();
            max = (max ?? "").Trim();
            // An empty max returns min alone, either "5" or "". Otherwise the result is "min,max"
            // with a missing min read as 0: ("", "20") gives "0,20" and ("3", "20") gives "3,20".
            return max.Length == 0 ? min : (min.Length == 0 ? "0" : min) + "," + max;
        }

        private void chk_Die_filter_CheckedChanged(object sender, EventArgs e)
        {
            cbxDieID.Enabled = txtDefectCnt_Die_Min.Enabled = txtDefectCnt_Die_Max.Enabled = txtDefectPixel_Die_Min.Enabled = txtDefectPixel_Die_Max.Enabled = chk_Die_filter.Checked;
        }

        private void chk_filter_item_CheckedChanged(object sender, EventArgs e)
        {
            chkDefectType.Enabled = chkUserType.Enabled = cbxConfirmType.Enabled = txtDefectPixel_Item_Min.Enabled = txtDefectPixel_Item_Max.Enabled = chk_filter_item.Checked;
        }

        private void cbxDieID_SelectionChanged(object sender, EventArgs e)
        {
            // Picking a die runs the query at once with the current filter fields.
            btn_Query_Click(sender, e);
        }
        #endregion

        #region 图像浏览
        private void ultraGridDefectImage_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The designer sets the grid layout; nothing is changed at run time.
        }

        private void ultraGridDefect_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (ultraGridDefect.Selected.Rows.Count > 0)
            {
                ShowDefectRow(ultraGridDefect.Selected.Rows[0]);
            }
        }

        private void ultraGridDefect_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            ShowDefectRow(e.Row);
            btnLocate2Map_Click(sender, e);
        }

        private void ultraGridDefect_KeyDown(object sender, KeyEventArgs e)
        {
            FormDefectView_KeyDown(sender, e);
        }

        /// <summary>
        /// ↓ or Space: next defect; ↑ or Alt+Space: previous defect.
        /// </summary>
        private void FormDefectView_KeyDown(object sender, KeyEventArgs e)
        {
            // Space alone moves forward and Alt+Space moves back.
            if (e.KeyCode == Keys.Down || (e.KeyCode == Keys.Space && !e.Alt))
            {
                // The buttons are passed as sender because OnExplorer_Prev_Next reads the step
                // from their Tag.
                OnExplorer_Prev_Next(btnNextPic, e);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up || (e.KeyCode == Keys.Space && e.Alt))
            {
                OnExplorer_Prev_Next(btnLastPic, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Steps through the list (button Tag -1/1) by defect, by defect image or by defect die
        /// (cbxNextBy), selects the row reached and shows its image.
        /// </summary>
        private void OnExplorer_Prev_Next(object sender, EventArgs e)
        {
            int rowCount = ultraGridDefect.Rows.Count;
            if (rowCount == 0) return;
            // The Tag must convert to an integer: 1 steps forward and -1 steps back.
            int step = Convert.ToInt32(((Control)sender).Tag);
            UltraGridRow current = ultraGridDefect.ActiveRow;
            // With no active row, the start sits just outside the list, so the first step lands on
            // row 0 going forward or on the last row going back.
            int index = current == null ? (step > 0 ? -1 : rowCount) : current.Index;
            // Index 1 compares image paths and index 2 compares die IDs. Any other index,
            // including no selection (-1), compares defect IDs.
            string key = cbxNextBy.SelectedIndex == 1 ? "image_path" : (cbxNextBy.SelectedIndex == 2 ? "die_id" : "defect_id");
            string curValue = current == null ? null : Convert.ToString(current.Cells[key].Value);
            // If no row with a different value is found before the end of the list, the selection
            // stays as it was.
            for (int i = index + step; i >= 0 && i < rowCount; i += step)
            {
                UltraGridRow row = ultraGridDefect.Rows[i];
                // Rows that share the current row's value are skipped. If rows 0–2 show image A
                // and row 3 shows image B, one forward step by image from row 0 lands on row 3.
                if (Convert.ToString(row.Cells[key].Value) == curValue) continue;
                // The selection is cleared first so only the reached row ends up selected.
                ultraGridDefect.Selected.Rows.Clear();
                ultraGridDefect.ActiveRow = row;
                ultraGridDefect.Selected.Rows.Add(row);
                ShowDefectRow(row);
                return;
            }
        }

        private void cbxNextBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode is read at each step of OnExplorer_Prev_Next.
            btnNextPic.Focus();
        }

        private void ShowDefectRow(UltraGridRow row)
        {
            if (row == null) return;
            m_iCurDefectID = Convert.ToInt32(row.Cells["defect_id"].Value);
            m_strCurSelImage_path = Convert.ToString(row.Cells["image_path"].Value);
            // The die_id "3,5" gives row 3, column 5. A value without a comma keeps the previous
            // row and column. A part that fails to parse sets that field to 0.
            string[] die = Convert.ToString(row.Cells["die_id"].Value).Split(',');
            if (die.Length >= 2)
            {
                int.TryParse(die[0], out m_iCurSelImage_Row);
                int.TryParse(die[1], out m_iCurSelImage_Col);
            }
            // Highlights the button for this defect's user type in the confirm panel.
            ucConfirmPanel.LocatedThisBtn(Convert.ToString(row.Cells["defect_user_type"].Value));
            ShowCurrentImage();
        }

        private void ShowCurrentImage()
        {
            // A missing path or file clears the picture instead of throwing.
            if (string.IsNullOrEmpty(m_strCurSelImage_path) || !File.Exists(m_strCurSelImage_path))
            {
                control_defect_image.Picture = null;
                return;
            }
            // The file is read again on every call, so a new slider value brightens the original
            // image, not an already brightened one.
            Bitmap bmp = LoadBitmap(m_strCurSelImage_path);
            if (chkEhnImage.Checked)
            {
                // The slider value sets the gain: 50 gives 1.5, which scales red, green and blue
                // by 1.5 and leaves alpha unchanged.
                float gain = 1f + ultraBar_enh_percent.Value / 100f;
                ColorMatrix cm = new ColorMatrix(new float[][] {
                    new float[] { gain, 0, 0, 0, 0 }, new float[] { 0, gain, 0, 0, 0 }, new float[] { 0, 0, gain, 0, 0 },
                    new float[] { 0, 0, 0, 1, 0 }, new float[] { 0, 0, 0, 0, 1 } });
                using (ImageAttributes ia = new ImageAttributes())
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    ia.SetColorMatrix(cm);
                    g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                }
            }
            control_defect_image.Picture = bmp;
        }

        /// <summary>
        /// A copy of the image file, so the file is not kept open.
        /// </summary>
        private static Bitmap LoadBitmap(string path)
        {
            using (Image src = Image.FromFile(path))
                return new Bitmap(src);
        }

        private void chkEhnImage_CheckedChanged(object sender, EventArgs e)
        {
            // The slider is usable only while enhancement is on. The image is redrawn either way,
            // so unchecking shows the original again.
            ultraBar_enh_percent.Enabled = chkEhnImage.Checked;
            ShowCurrentImage();
        }

        private void ultraBar_enh_percent_ValueChanged(object sender, EventArgs e)
        {
            if (chkEhnImage.Checked) ShowCurrentImage();
        }

        private void btnLocate2Map_Click(object sender, EventArgs e)
        {
            // As SelectThisDies in FormInspectWindow: the flag keeps the map's SelectedChanged from moving the grid row.
            m_bIgnoreDieSelectEvt = true;
            // Clears the map, selects the single pitch at the row and column last set by
            // ShowDefectRow, then raises the change.
            controlRecipeLayout.ClearAllSelection();
            controlRecipeLayout.RecipeLayout.Pitchs[m_iCurSelImage_Row, m_iCurSelImage_Col].Selected = true;
            controlRecipeLayout.OnSelectedChanged();
            // The flag is reset only after the change has been raised, so the map's handler sees
            // it set.
            m_bIgnoreDieSelectEvt = false;
        }

        private void btnOpenInExplorer_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strCurSelImage_path)) return;
            try
            {
                // Explorer's "/select," argument opens the folder with the image file highlighted.
                Process.Start("explorer.exe", "/select," + m_strCurSelImage_path);
            }
            catch (Exception ex)
            {
                // A failure is only logged; the user gets no message.
                Log.Error(this, "open image folder failed. Msg={0}", ex.Message);
            }
        }

        private void item_locate_in_explorer_Click(object sender, EventArgs e)
        {
            btnOpenInExplorer_Click(sender, e);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strCurSelImage_path) || !File.Exists(m_strCurSelImage_path)) return;
            saveFileDialog1.FileName = Path.GetFileName(m_strCurSelImage_path);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Passing true lets a file already at the chosen name be replaced.
                File.Copy(m_strCurSelImage_path, saveFileDialog1.FileName, true);
            }
        }

        private void item_save_pic_Click(object sender, EventArgs e)
        {
            btnSaveAs_Click(sender, e);
        }

        private void ultraComboEditorZoom_KeyDown(object sender, KeyEventArgs e)
        {
            double zoom;
            // Only Enter, with text that parses as a number once "%" is removed, calls Zoom;
            // "150%" parses as 150.
            if (e.KeyCode == Keys.Enter && double.TryParse(ultraComboEditorZoom.Text.Replace("%", ""), out zoom))
            {
                Zoom();
            }
        }

        /// <summary>
        /// Writes &lt;image&gt;.mark.jpg: the defect image with every defect boxed (a measured distance as an arrow).
        /// </summary>
        private void GenDefectImageWithMark(DefectImageInfo image)
        {
            if (image == null || !File.Exists(image.DefectImage_path)) return;
            Bitmap bmp = LoadBitmap(image.DefectImage_path);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (DefectItem item in image.ListDefects)
                {
                    // A defect whose start and end differ, with a non-empty end, is a measured
                    // distance and is drawn as an arrow line. Any other defect gets its rectangle.
                    if (item.MeasResultStart != item.MeasResultEnd && !item.MeasResultEnd.IsEmpty)
                    {
                        g.DrawLine(m_penSolidArrow, item.MeasResultStart, item.MeasResultEnd);
                    }
                    else
                    {
                        g.DrawRectangle(m_penSolid, item.Defect_rect_In_Pic);
                    }
                }
            }
            // The marked copy is written beside the source, so "a.bmp" gives "a.bmp.mark.jpg".
            bmp.Save(image.DefectImage_path + ".mark.jpg", ImageFormat.Jpeg);
            bmp.Dispose();
        }
        #endregion

        #region 报告与工具
        /// <summary>
        /// 生成报告: fills the report template with the confirmed defects and shows it.
        /// </summary>
        private void ultraGen_Click(object sender, EventArgs e)
        {
            // Read before InitGenRptPanel, which sets chkGenImage from m_bGenImageInRpt, so the
            // user's current choice is kept.
            m_bGenImageInRpt = chkGenImage.Checked;
            // The classes confirmed since loading get their boxes too; the report takes the ticked ones.
            InitGenRptPanel();
            ReportInfo info = new ReportInfo();
            // Code 0 builds the report. Code 2 shows m_lastError, and any other code shows the
            // generic "no defects" message.
            int rt = GetReportInfo(info);
            if (rt != 0)
            {
                MessageBox.Show(rt == 2 ? m_lastError : "没有可生成报告的缺陷", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Form frm = new Form { Text = info.ReportName, Size = new Size(1000, 800) };
            ReportViewer viewer = new ReportViewer { Dock = DockStyle.Fill };
            // The template is looked up relative to the program's startup folder.
            viewer.LocalReport.ReportPath = Path.Combine(Global.StartupPath, info.TemplateName);
            foreach (ReportDataSource ds in info.dataSource)
            {
                viewer.LocalReport.DataSources.Add(ds);
            }
            // Every extra parameter value is passed as a string.
            viewer.LocalReport.SetParameters(info.ExtraParmeters.Select(p => new ReportParameter(p.Key, Convert.ToString(p.Value))));
            frm.Controls.Add(viewer);
            viewer.RefreshReport();
            // The report window is modeless and owned by this form.
            frm.Show(this);
        }

        /// <summary>
        /// The ribbon (shown by the designer, merged into the report center's) hands its tools on to the same actions as the buttons.
        /// "OpenPDF_RPT" is left out: nothing writes a PDF report to open.
        /// </summary>
        private void OnToolBarClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Refresh reloads everything through LoadDefectFromDB.
                case "refreash": LoadDefectFromDB(); break;
                case "expandAll": ultraGridDefect.Rows.ExpandAll(true); break;
                // Adds every row to the selection without clearing it first.
                case "selectAll": foreach (UltraGridRow row in ultraGridDefect.Rows) ultraGridDefect.Selected.Rows.Add(row); break;
                // Auto-locate follows the tool's checked state.
                case "autolocation": bAutoLocate = ((StateButtonTool)e.Tool).Checked; break;
                case "export": ExportExcel(); break;
                case "defect_locate": btnLocate2Map_Click(sender, e); break;
                case "opencamera": InitCameraControl(); break;
                case "generate_report": ultraGen_Click(sender, e); break;
                case "ExportMap": ExportMap(); break;
            }
        }

        private void ExportExcel()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Excel |*.xlsx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The grid is exported as it stands, with its current rows and filter.
                ultraGridExcelExporter1.Export(ultraGridDefect, dlg.FileName);
                AT.Misc.MessageService.ShowMessage("导出成功!");
            }
        }

        private void OnCameraToolClick(object sender, EventArgs e)
        {
            // Camera tools do nothing until the camera view exists.
            if (m_CameraImageView == null) return;
            // The clicked item's Tag chooses the action.
            switch (Convert.ToString(((ToolStripItem)sender).Tag))
            {
                case "select":
                    UnselectToolstrip();
                    toolStripSelect.Checked = true;
                    m_CameraImageView.ActiveTool = AT.ImageBinding.Services.ImageViewService.DefaultTool;
                    break;
                case "actualsize": m_CameraImageView.Zoom = 100; break;
                case "fitsize": m_CameraImageView.Zoom = 0; break;
            }
        }

        private void UnselectToolstrip()
        {
            // Only ToolStripButtons carry a checked state, so other items are left alone.
            foreach (ToolStripItem item in toolStripCamera.Items)
            {
                ToolStripButton btn = item as ToolStripButton;
                if (btn != null) btn.Checked = false;
            }
        }
        #endregion
    }
}
