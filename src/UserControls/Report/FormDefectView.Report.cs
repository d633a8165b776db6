/*
 * Builds the data for an inspection task's defect report. CreateDefectTables walks the die grid of
 * m_defectData and fills die, defect-item, picture and task-info tables. GetReportDataSource wraps
 * these as five named report data sources, and GetReportInfo adds the template name, parameters
 * and per-type counts read from the database. Before any table is read, GenerateDefectPics redraws
 * the wafer map into defectMapView.bmp and calls GenDefectImageWithMark for each image flagged
 * HasDefect on a worker task, then waits for it. Only defects whose user type passes the report
 * filter and that are confirmed true are listed; an unconfirmed one aborts with code 2.
 */
using AT.Workflow.WinForms;
using AT.Exposure;
using AT.Exposure.Forms;
using AT.Exposure.Recipes;
using AT.Products.Arithmetic;
using AT.Kernel;
using AT.Logging;
using Microsoft.Reporting.WinForms;
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Vinci.Control.Page;
using Vinci.Localization;
using Storm.DAO;
using Storm.Die;
using Storm.Defect;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace AT.Workflow.UserControls.Report
{
    public partial class FormDefectView:FormBase
    {  
        #region "封装报告")
        /// <summary>
        /// Returns 0 on success, 1 when there is no defect data and 2 when a listed defect is not
        /// yet confirmed. On code 2 the item, die and picture tables are already replaced and
        /// partly filled. The task-info and inspect-setting tables keep whatever the caller passed
        /// in, which is null when called from GetReportDataSource.
        /// </summary>
        public int CreateDefectTables(ref DataTable _table_Die, ref DataTable _table_Item, ref DataTable _table_Task_info, ref DataTable _table_inspect_setting,
            ref DataTable _table_Pics)
        {
            if (m_defectData == null)
            {
                this.m_lastError = "内部错误,缺陷数据为空";
                return 1;
            }

            // The report data sources bind these columns by name, so renaming one, including
            // DefedctSize_Area as spelled, changes what the template can read.
            _table_Item = new DataTable();
            _table_Item.Columns.Add(new DataColumn("DefectID", typeof(string)));
            _table_Item.Columns.Add(new DataColumn("Die_ID", typeof(string)));
            _table_Item.Columns.Add(new DataColumn("PosInStage", typeof(string)));
            _table_Item.Columns.Add(new DataColumn("Defect_relative_position", typeof(string)));
            _table_Item.Columns.Add(new DataColumn("DefectSizePx", typeof(int)));
            _table_Item.Columns.Add(new DataColumn("DefedctSize_Area", typeof(float)));
            _table_Item.Columns.Add(new DataColumn("Defect_size_diagonal", typeof(float)));
            _table_Item.Columns.Add(new DataColumn("DefectType", typeof(string)));
            _table_Item.Columns.Add(new DataColumn("Defect_user_type", typeof(string)));
            _table_Item.Columns.Add(new DataColumn("Confirm_state", typeof(string)));

            _table_Die = new DataTable();
            _table_Die.Columns.Add(new DataColumn("Die_ID", typeof(string)));
            _table_Die.Columns.Add(new DataColumn("Defect_count", typeof(int)));
            _table_Die.Columns.Add(new DataColumn("Defect_area_in_um", typeof(float)));
            _table_Die.Columns.Add(new DataColumn("Defect_percent",typeof(float)));
            _table_Die.Columns.Add(new DataColumn("Defect_Level", typeof(string)));

            // Each picture row holds two images side by side; the pairing is done in the image
            // step below.
            _table_Pics = new DataTable();
            _table_Pics.Columns.Add(new DataColumn("Pic_die_id", typeof(string)));
            _table_Pics.Columns.Add(new DataColumn("Pic_image1", typeof(string)));
            _table_Pics.Columns.Add(new DataColumn("Pic_image2", typeof(string)));

            int iCount = 0;
            DataRow rowPic = null;
            
            ICalibrate _calibrate = PluginProvider.QueryPlugin(typeof(ICalibrate), true) as ICalibrate;
            
            DataRow _row;
            // Bounds are read from the array itself, so a grid with nonzero lower bounds is still
            // walked in full.
            DieData[,] DieDataArray = m_defectData.DieArray;
            int iDieArray_RowMax = DieDataArray.GetUpperBound(0);
            int iDieArray_ColMax = DieDataArray.GetUpperBound(1);
            for (int i = DieDataArray.GetLowerBound(0); i <= iDieArray_RowMax; i++)
            {
                for (int j = DieDataArray.GetLowerBound(1); j <= iDieArray_ColMax; j++)
                {
                    DieData _dieData = DieDataArray[i, j];
                    // Null cells and dies marked fine contribute no rows of any kind.
                    if (_dieData == null || _dieData.IsFine)
                        continue;
                    //这个die上的总缺陷数是否为0，如果是，表示这个Die的需要的所有的成像区域缺陷都不在需要列出的列表之中
                    bool bHasDefectInDie = false;

                    // The die row is built up front but added only at the end if at least one of
                    // its defects is listed. A die whose defects are all filtered out or false
                    // therefore does not appear.
                    DataRow _row_Die = _table_Die.NewRow();
                    _row_Die["Die_ID"] = string.Format("{0},{1}", _dieData.Row, _dieData.Col);
                    _row_Die["Defect_count"] = _dieData.DefectCount;
                    _row_Die["Defect_area_in_um"] = _dieData.DefectArea;
                    _row_Die["Defect_percent"] = _dieData.DefectPercnet;
                    _row_Die["Defect_Level"] = _dieData.DieDefectLevel;

                    for (int m = 0; m < _dieData.Images.Length; m++)
                    {
                        DefectImageInfo _dII = _dieData.Images[m];
                        if (!_dII.HasDefect)
                            continue;
                        bool _bImageHasDefect_ToReport = false;
                        foreach (DefectItem _dt in _dII.ListDefects)
                        {
                            string _dt_user_type = _dt.Defect_user_type;
                            // Excluded user types are skipped before the confirmation check, so an
                            // unconfirmed defect of an excluded type does not block the report.
                            if (!this.m_strRptFilterUserType.Contains(_dt_user_type))//_dt_user_type不在过滤列表中
                            {
                                continue;
                            }
                            //跳过假缺陷
                            if (_dt.Defect_state == DefectState.Defect_false)
                                continue;
                            //所有的缺陷必须已经确认过，否则不能生成报告
                            if (_dt.Defect_state != DefectState.Defect_true)
                            {
                                // Returning here stops the whole build and leaves the partly
                                // filled tables with the caller.
                                this.m_lastError = "存在未确认的缺陷，请先确认所有缺陷后再生成报告！";
                                return 2;
                            }

                            DataRow _row2 = _table_Item.NewRow();
                            _row2["Die_ID"] = string.Format("{0},{1}", _dieData.Row, _dieData.Col);
                            _row2["DefectID"] = _dt.Id;
                            // Positions are rounded to three decimals and stored as text; for
                            // example X 12.34567 and Y -3.2 give "(12.346,-3.2)".
                            _row2["PosInStage"] = string.Format("({0},{1})", Math.Round(_dt.Defect_Pos_In_Stage.X, 3), Math.Round(_dt.Defect_Pos_In_Stage.Y, 3));
                            _row2["Defect_relative_position"] = string.Format("({0},{1})", Math.Round(_dt.Defect_Pos_Relative.X, 3), Math.Round(_dt.Defect_Pos_Relative.Y, 3));
                            _row2["DefectSizePx"] = _dt.Defect_size_Px;
                            _row2["DefedctSize_Area"] = _dt.Defect_size_area;
                            _row2["Defect_size_diagonal"] = _dt.Defect_size_diagonal;
                            // Enum values are stored by name. By this point the state can only be
                            // Defect_true, since false defects were skipped and any other state
                            // returned 2.
                            _row2["DefectType"] = _dt.Defect_type.ToString();
                            _row2["Defect_user_type"] = _dt.Defect_user_type;
                            _row2["Confirm_state"] = _dt.Defect_state.ToString();
                            _table_Item.Rows.Add(_row2);
                            bHasDefectInDie = true;
                            _bImageHasDefect_ToReport = true;
                        }
                        // An image is added only when picture output is on and at least one of its
                        // defects was listed. Its ".mark.jpg" copy is loaded, re-encoded as BMP
                        // and stored as a base64 string.
                        if (m_bGenImageInRpt & _bImageHasDefect_ToReport)
                        {
                            byte[] bDefectMark1;
                            // The using block disposes the loaded bitmap as soon as its bytes are
                            // copied, so the file is released before the next image.
                            using (Bitmap defectMapNewStyle = new Bitmap(_dII.DefectImage_path + ".mark.jpg"))
                                bDefectMark1 = BitmapToBytes(defectMapNewStyle);
                            // An even count starts a new row in Pic_image1, and an odd count fills
                            // Pic_image2 and adds the row. With three images, counts 0 and 1 make
                            // the first row, and count 2 starts a second row that is finished
                            // after the loops.
                            if (iCount % 2 == 0)
                            {
                                rowPic = _table_Pics.NewRow();
                                rowPic["Pic_die_id"] = _dII.GridInGlobal.ToString();
                                rowPic["Pic_image1"] = Convert.ToBase64String(bDefectMark1);
                            }
                            else
                            {
                                rowPic["Pic_image2"] = Convert.ToBase64String(bDefectMark1);
                                _table_Pics.Rows.Add(rowPic);
                            }
                            iCount++;
                        }
                    }
                    if (bHasDefectInDie)
                        _table_Die.Rows.Add(_row_Die);

                }
            }
            // An odd total leaves the last row unadded, holding only Pic_image1; it is added here
            // with Pic_image2 set to null. With zero images the count is even, so the null rowPic
            // is never touched.
            if (iCount % 2 == 1)
            {
                rowPic["Pic_image2"] = null;
                _table_Pics.Rows.Add(rowPic);
            }

            // Six name/value rows follow: task name, state, operator, start time, duration and
            // recipe name. The last cast requires m_recipe to be a RecipeLayout.
            _table_Task_info = new DataTable();
            _table_Task_info.Columns.Add(new DataColumn("ItemName", typeof(string)));
            _table_Task_info.Columns.Add(new DataColumn("ItemValue", typeof(string)));
            _row = _table_Task_info.NewRow();
            _row["ItemName"] = "任务名称";
            _row["ItemValue"] = m_strTaskName;
            _table_Task_info.Rows.Add(_row);
            _row = _table_Task_info.NewRow();
            _row["ItemName"] = "任务状态";
            _row["ItemValue"] = this.m_taskState;
            _table_Task_info.Rows.Add(_row);
            _row = _table_Task_info.NewRow();
            _row["ItemName"] = "操作员";
            _row["ItemValue"] = this.m_operator;
            _table_Task_info.Rows.Add(_row);
            _row = _table_Task_info.NewRow();
            _row["ItemName"] = "开始时间";
            _row["ItemValue"] = this.m_taskBeginTime;
            _table_Task_info.Rows.Add(_row);
            _row = _table_Task_info.NewRow();
            _row["ItemName"] = "检测时长";
            _row["ItemValue"] = m_taskCostTime;
            _table_Task_info.Rows.Add(_row);
            _row = _table_Task_info.NewRow();
            _row["ItemName"] = "Recipe名称";
            _row["ItemValue"] = ((RecipeLayout)m_recipe).RecipeName;
            _table_Task_info.Rows.Add(_row);

            // The inspect-setting table gets its two columns but no rows.
            _table_inspect_setting = new DataTable();
            _table_inspect_setting.Columns.Add(new DataColumn("ParameterName", typeof(string)));
            _table_inspect_setting.Columns.Add(new DataColumn("ParameterValue", typeof(string)));
            return 0;
        }
        /// <summary>
        /// Saves the bitmap as BMP into a memory stream and returns the stream's bytes. The stream
        /// is closed in finally whether or not Save throws.
        /// </summary>
        private byte[] BitmapToBytes(Bitmap Bitmap)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                Bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                byte[] byteImage = new Byte[ms.Length];
                byteImage = ms.ToArray();
                return byteImage;
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            finally
            {
                ms.Close();
            }
        }
        /// <summary>
        /// Builds the same two-per-row picture table as CreateDefectTables, but for every image
        /// flagged HasDefect, with no user-type or confirmation filtering, and it reads the
        /// ".mark.bmp" copy. When m_bGenImageInRpt is off, the table comes back with its columns
        /// and no rows.
        /// </summary>
        private void GenDefectPicTable(ref DataTable _table_Pics)
        {
            _table_Pics = new DataTable();
            _table_Pics.Columns.Add(new DataColumn("Pic_die_id", typeof(string)));
            _table_Pics.Columns.Add(new DataColumn("Pic_image1", typeof(string)));
            _table_Pics.Columns.Add(new DataColumn("Pic_image2", typeof(string)));

            if (!m_bGenImageInRpt)
                return;
            int iCount = 0;
            DataRow rowPic = null;
            DieData[,] DieDataArray = m_defectData.DieArray;
            int iDieArray_RowMax = DieDataArray.GetUpperBound(0);
            int iDieArray_ColMax = DieDataArray.GetUpperBound(1);
            for (int i = DieDataArray.GetLowerBound(0); i <= iDieArray_RowMax; i++)
            {
                for (int j = DieDataArray.GetLowerBound(1); j <= iDieArray_ColMax; j++)
                {
                    DieData _dieData = DieDataArray[i, j];
                    if (_dieData == null || _dieData.IsFine)
                        continue;
                    for (int m = 0; m < _dieData.Images.Length; m++)
                    {
                        DefectImageInfo _dII = _dieData.Images[m];
                        if (!_dII.HasDefect)
                            continue;
                        Bitmap defectMapNewStyle = new Bitmap(_dII.DefectImage_path + ".mark.bmp");
                        byte[] bDefectMark1 = BitmapToBytes(defectMapNewStyle);
                        // Same even/odd pairing as in CreateDefectTables; an odd total is
                        // completed after the loops.
                        if (iCount % 2 == 0)
                        {
                            rowPic = _table_Pics.NewRow();
                            rowPic["Pic_die_id"] = _dII.GridInGlobal.ToString();
                            rowPic["Pic_image1"] = Convert.ToBase64String(bDefectMark1);
                        }
                        else
                        {
                            rowPic["Pic_image2"] = Convert.ToBase64String(bDefectMark1);
                            _table_Pics.Rows.Add(rowPic);
                        }
                        iCount++;
                    }
                }
            }
            if (iCount % 2 == 1)
            {
                rowPic["Pic_image2"] = null;
                _table_Pics.Rows.Add(rowPic);
            }
        }
        /// <summary>
        /// Always fills all five slots, even when CreateDefectTables fails, so callers get a
        /// non-null array and must check the return code. Each name must match a dataset name in
        /// the template. GetReportInfo reads index 2 as the die table and index 3 as the item
        /// table, so the order matters.
        /// </summary>
        public int GetReportDataSource(out ReportDataSource[] datasource)
        {
            datasource = new ReportDataSource[5];
            //统计信息表头
            System.Data.DataTable _table_Task_info = null;
            //检测参数设定
            System.Data.DataTable _table_inspect_setting = null;
            //Die表头
            System.Data.DataTable _table_Die = null;
            //item表头
            System.Data.DataTable _table_Item = null;
            //图片列表
            System.Data.DataTable _table_Pics = null;

            // The locals start null and are replaced through ref, so after code 1 every source
            // wraps null, and after code 2 the task-info and setting sources still wrap null.
            int iRet = CreateDefectTables(ref _table_Die, ref _table_Item, ref _table_Task_info, ref _table_inspect_setting, ref _table_Pics);
            datasource[0] = new ReportDataSource("table_task_item_value", _table_Task_info);
            datasource[1] = new ReportDataSource("table_inspect_setting", _table_inspect_setting);
            datasource[2] = new ReportDataSource("table_DieDefect", _table_Die);
            datasource[3] = new ReportDataSource("table_Defect_Item", _table_Item);
            datasource[4] = new ReportDataSource("table_Defect_Images", _table_Pics);
            return iRet;
        }
        /// <summary>
        /// 可以从外部定制（添加、删除、修改）报告信息
        /// </summary>
        public int GetReportInfo(ReportInfo info)
        {
            // Sets the template and report name, then data sources and parameters. A nonzero code
            // from the table build is returned unchanged before any parameter is added.
            int iResult = 0;
            info.TemplateName = "D2D_DefectTemplate.rdlc";
            info.ReportName = "RPT_" + this.m_strTaskName;
            // The wafer map bitmap and the marked images must be drawn again before the tables
            // read them and the map's path is handed to the report, so the files exist.
            this.GenerateDefectPics();
            iResult = this.GetReportDataSource(out info.dataSource);
            if (iResult != 0)
            {
                return iResult;
            }
            info.ExtraParmeters.Add("Insp_Programm", Global.ProductInfo.ProductName + " Ver:" + Global.ProductInfo.ProductVersion.ToString());
            info.ExtraParmeters.Add("Insp_ReportName", this.m_strTaskName);
            // The first ten characters of the begin time name the date folder, so a shorter string
            // makes Substring throw here; inside GenerateDefectPics the same failure is only
            // logged. The path matches the file GenerateDefectPics writes, prefixed with "File:".
            string _dateStr = this.m_taskBeginTime.Substring(0, 10);
            string defectMapViewImage = "File:" + Path.Combine(Global.DataPath, "Inspect_image", _dateStr, m_strTaskName, "defectMapView.bmp");
            info.ExtraParmeters.Add("InspectResult_DefectMapImage", defectMapViewImage);
            info.ExtraParmeters.Add("RP_Show_Defect_image", this.m_bGenImageInRpt);
            AddDefectCountPara(info);
            // These totals count table rows after filtering, so they cover only listed, confirmed
            // defects and the dies holding them.
            System.Data.DataTable _table_Die = info.dataSource[2].Value as System.Data.DataTable;
            System.Data.DataTable _table_Item = info.dataSource[3].Value as System.Data.DataTable;
            info.ExtraParmeters.Add("RP_Total_Defect_Count", _table_Item.Rows.Count);
            info.ExtraParmeters.Add("RP_Total_Defect_Die_Count", _table_Die.Rows.Count);
            // For example, 3 dies in the table out of 120 to inspect gives "3/120".
            info.ExtraParmeters.Add("RP_DefectDie_with_TotalDie", string.Format("{0}/{1}", _table_Die.Rows.Count, m_defectData.TotalNeedToInspectDie));
            // F2 gives two decimals, so an area of 1234.5 becomes "1234.50".
            info.ExtraParmeters.Add("RP_Total_Defect_Area", this.m_defectData.TotalDefectAreaInUm.ToString("F2"));
            return 0;
        }
        /// <summary>
        /// 重新绘制对应的图片
        /// </summary>
        private void GenerateDefectPics()
        {
            // Any exception, including one from the worker task surfacing through Wait, is logged
            // and swallowed. GetReportInfo then goes on to build tables from whatever image files
            // exist.
            try
            {
                //defectMapView.bmp
                string _dateStr = this.m_taskBeginTime.Substring(0, 10);
                string defectMapViewImage = Path.Combine(Global.DataPath, "Inspect_image", _dateStr, m_strTaskName, "defectMapView.bmp");
                // Deleting first means a failed redraw leaves no map file rather than an older
                // one.
                if (File.Exists(defectMapViewImage))
                    File.Delete(defectMapViewImage);
                UCRecipeLayout _createdRecipeLayout = new UCRecipeLayout();
                _createdRecipeLayout.Dock = DockStyle.Fill;
                _createdRecipeLayout.BackColor = Color.White;
                // The layout is hosted in a 1024x1024 form with zero opacity that is kept off the
                // taskbar, so it can be laid out and drawn without being seen.
                Form frm = new Form();
                frm.Height = 1024;
                frm.Width = 1024;
                frm.ShowInTaskbar = false;
                frm.Opacity = 0;
                frm.Controls.Add(_createdRecipeLayout);
                Size sz = new Size(_createdRecipeLayout.Width, _createdRecipeLayout.Height);
                Bitmap b = new Bitmap(sz.Width, sz.Height);
                frm.Show(this);
                // The recipe object is also what controlRecipeLayout displays. Its field-name flag
                // and back colour are saved here, changed for the capture (no field names,
                // transparent background) and restored afterwards; skipping the restore would
                // leave the visible map altered.
                bool _bBrickLayoutShowFieldName = ((RecipeLayout)m_recipe).MapLayoutSetting.ShowFieldName;
                Color _recipeLayoutBackColor = ((RecipeLayout)m_recipe).BackColor;
                _createdRecipeLayout.RecipeLayout = (RecipeLayout)m_recipe;
                _createdRecipeLayout.RecipeLayout.MapLayoutSetting.ShowFieldName = false;
                if (_createdRecipeLayout.RecipeLayout.ParentControl != null)
                    _createdRecipeLayout.RecipeLayout.ParentControl.Invalidate();
                _createdRecipeLayout.RecipeLayout.BackColor = Color.Transparent;
                _createdRecipeLayout.Repaint();
                // The capture is taken after Repaint and while the hidden form is still open.
                _createdRecipeLayout.DrawToBitmap(b, new Rectangle(0, 0, sz.Width, sz.Height));
                frm.Close();
                b.Save(defectMapViewImage);
                ((RecipeLayout)m_recipe).MapLayoutSetting.ShowFieldName = _bBrickLayoutShowFieldName;
                if (((RecipeLayout)m_recipe).ParentControl != null)
                    ((RecipeLayout)m_recipe).ParentControl.Invalidate();
                ((RecipeLayout)m_recipe).BackColor = _recipeLayoutBackColor;
                //恢复原来的状态
                controlRecipeLayout.RecipeLayout = (RecipeLayout)m_recipe;
                // Reassigning and repainting redraws the visible layout with the restored
                // settings.
                controlRecipeLayout.Repaint();

                // Marked images are regenerated on a pool task, but Wait blocks the calling thread
                // until every die is processed. This ensures the tables built afterwards read
                // finished files.
                Task<int> _task;
                _task = Task.Factory.StartNew<int>(() =>
                            {
                                // Missing defect data ends the task early with 1.
                                if (m_defectData == null) return 1;
                                DieData[,] DieDataArray = m_defectData.DieArray;
                                int iDieArray_RowMax = DieDataArray.GetUpperBound(0);
                                int iDieArray_ColMax = DieDataArray.GetUpperBound(1);
                                for (int i = DieDataArray.GetLowerBound(0); i <= iDieArray_RowMax; i++)
                                {
                                    for (int j = DieDataArray.GetLowerBound(1); j <= iDieArray_ColMax; j++)
                                    {
                                        DieData _dieData = DieDataArray[i, j];
                                        // Same die and image filter as the table builders: null or
                                        // fine dies and images without HasDefect are skipped.
                                        if (_dieData == null || _dieData.IsFine)
                                            continue;
                                        for (int m = 0; m < _dieData.Images.Length; m++)
                                        {
                                            DefectImageInfo _dII = _dieData.Images[m];
                                            if (!_dII.HasDefect)
                                                continue;
                                            //新风格图片
                                            this.GenDefectImageWithMark(_dII);
                                        }
                                    }
                                }
                                return 0;
                            });
                _task.Wait();
            }
            catch (Exception ex)
            {
                Log.Error(this, "FormDefectView::GenerateDefectPics: Catch a Exception.Msg={0}", ex.Message);
            }
        }
        /// <summary>
        /// Runs only the marked-image loop of GenerateDefectPics, without redrawing the wafer map.
        /// It waits on the task, so the caller blocks until all images are written, and errors are
        /// logged and swallowed.
        /// </summary>
        private void GenerateDefectPics_async()
        {
            try
            {
                Task<int> _task;
                _task = Task.Factory.StartNew<int>(() =>
                {
                    if (m_defectData == null) return 1;
                    DieData[,] DieDataArray = m_defectData.DieArray;
                    int iDieArray_RowMax = DieDataArray.GetUpperBound(0);
                    int iDieArray_ColMax = DieDataArray.GetUpperBound(1);
                    for (int i = DieDataArray.GetLowerBound(0); i <= iDieArray_RowMax; i++)
                    {
                        for (int j = DieDataArray.GetLowerBound(1); j <= iDieArray_ColMax; j++)
                        {
                            DieData _dieData = DieDataArray[i, j];
                            if (_dieData == null || _dieData.IsFine)
                                continue;
                            for (int m = 0; m < _dieData.Images.Length; m++)
                            {
                                DefectImageInfo _dII = _dieData.Images[m];
                                if (!_dII.HasDefect)
                                    continue;
                                //新风格图片
                                this.GenDefectImageWithMark(_dII);
                            }
                        }
                    }
                    return 0;
                });
                _task.Wait();
            }
            catch (Exception ex)
            {
                Log.Error(this, "FormDefectView::GenerateDefectPics: Catch a Exception.Msg={0}", ex.Message);
            }
        }
        /// <summary>
        /// 添加缺陷类型统计的数量的参数，缺陷类型名称作为参数名称，类型统计的数量作为参数值
        /// </summary>
        public void AddDefectCountPara(ReportInfo _info)
        {
            // Backslashes and single quotes are doubled before the task name is placed inside the
            // quoted SQL literal, following MySQL string-literal escaping. A null name becomes
            // empty.
            string _taskName = (this.m_strTaskName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            // Counts rows per defect_user_type for this task in the table named by
            // m_tblWaferDefect, limited to meas_result_OK_flag nonzero and entity_type 1. These
            // counts come from the database, not from the filtered tables, so they need not add up
            // to RP_Total_Defect_Count.
            string SQL = "select defect_user_type, count(*)  as DefCnt from " + this.m_tblWaferDefect
                                + " where task_name = '" + _taskName
                                + "' and meas_result_OK_flag <> 0 and entity_type = 1  group by defect_user_type ";
            try
            {
                // Connects through the MySQL factory using the ConnStrLibrary app setting. A null
                // connection is logged and no count parameters are added.
                CommonInterface _db = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationSettings.AppSettings["ConnStrLibrary"]);
                if (_db == null)
                {
                    Log.Error(this, "FormDefectView::AddDefectCountPara() :Connect to DB failed");
                    return;
                }
                System.Data.DataTable _queryResults = _db.ExeForDtl(SQL);
                foreach (DataRow _dataRow in _queryResults.Rows)
                {
                    // Each group becomes one parameter named after the trimmed type; for example,
                    // type " Scratch " with 4 rows adds Defect_Count_Scratch with value 4.
                    string _para_Name = "Defect_Count_" + _dataRow["defect_user_type"].ToString().Trim();
                    _info.ExtraParmeters.Add(_para_Name, _dataRow["DefCnt"]);
                }
                _db.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the report still builds, possibly with some
                // or all per-type counts missing.
                Log.Error(this, "D2DDefectReportPanel::AddDefectCountPara: Catch a Exception.Msg={0}", ex.Message);
            }
        }
        /// <summary>
        /// 解析die缺陷过滤条件
        /// </summary>
        /// <param name="arrDieFilter"></param>
        private void ParseFilterPara_DIE(string[] arrDieFilter, out string DieIDs, out int def_cnt_ithreshold_min, out int def_cnt_ithreshold_max,
                        out int def_area_ithreshold_min, out int def_area_ithreshold_max)
        {
            // Element 0 is taken verbatim as the die IDs, element 1 as a "min,max" defect count
            // range and element 2 as a "min,max" area range. Defaults are no IDs and 0 to
            // int.MaxValue for both ranges; a null array keeps all defaults.
            DieIDs = "";
            //最小缺陷数量
            def_cnt_ithreshold_min = 0;
            //最大缺陷数量
            def_cnt_ithreshold_max = int.MaxValue;
            //最小面积
            def_area_ithreshold_min = 0;
            //最大面积
            def_area_ithreshold_max = int.MaxValue;
            if (arrDieFilter == null)
                return;
            DieIDs = arrDieFilter.Length >= 1 ? arrDieFilter[0] : "";
            string str2 = arrDieFilter.Length >= 2 ? arrDieFilter[1] : "";
            if (!string.IsNullOrEmpty(str2))
            {
                string[] arryStr = str2.Split(new char[] { ',' });
                if (arryStr.Length >= 1)
                {
                    // int.TryParse writes 0 on failure, so an unparsable part sets its bound to 0
                    // instead of keeping the default. "3,10" gives 3 to 10 and "3" gives 3 to
                    // int.MaxValue, but "3,x" gives 3 to 0.
                    int.TryParse(arryStr[0], out def_cnt_ithreshold_min);
                }
                if (arryStr.Length >= 2)
                {
                    int.TryParse(arryStr[1], out def_cnt_ithreshold_max);
                }
            }
            string str3 = arrDieFilter.Length >= 3 ? arrDieFilter[2] : "";
            if (!string.IsNullOrEmpty(str3))
            {
                string[] arryStr = str3.Split(new char[] { ',' });
                if (arryStr.Length >= 1)
                {
                    int.TryParse(arryStr[0], out def_area_ithreshold_min);
                }
                if (arryStr.Length >= 2)
                {
                    int.TryParse(arryStr[1], out def_area_ithreshold_max);
                }
            }
        }
        /// <summary>
        /// 解析缺陷过滤条件
        /// </summary>
        /// <param name="arrItemFilter"></param>
        private void ParseFilterPara_ITEM(string[] arrItemFilter, out string defecttype, out int def_area_ithreshold_min, out int def_area_ithreshold_max,
                        out string strUsertypes, out string strConfirmType)
        {
            // Element 0 is the defect type, element 1 a "min,max" area range, element 2 the
            // allowed user types and element 3 the confirm type; the strings are trimmed. Missing
            // elements keep the defaults, and a null array returns them all.
            defecttype = "";
            //最小面积
            def_area_ithreshold_min = 0;
            //最大面积
            def_area_ithreshold_max = int.MaxValue;
            //允许的用户自定义的类型列表
            strUsertypes = "";
            strConfirmType = "";
            if (arrItemFilter == null)
                return;
            defecttype = arrItemFilter.Length >= 1 ? arrItemFilter[0].Trim() : "";
            string str2 = arrItemFilter.Length >= 2 ? arrItemFilter[1] : "";
            if (!string.IsNullOrEmpty(str2))
            {
                string[] arryStr = str2.Split(new char[] { ',' });
                if (arryStr.Length >= 1)
                {
                    // As in ParseFilterPara_DIE, an unparsable bound becomes 0, so "x,50" gives 0
                    // to 50.
                    int.TryParse(arryStr[0], out def_area_ithreshold_min);
                }
                if (arryStr.Length >= 2)
                {
                    int.TryParse(arryStr[1], out def_area_ithreshold_max);
                }
            }
            strUsertypes = arrItemFilter.Length >= 3 ? arrItemFilter[2].Trim() : "";
            strConfirmType = arrItemFilter.Length >= 4 ? arrItemFilter[3].Trim() : "";
        }
        /// <summary>
        /// Copies cell values by index for as many columns as the source row's band has, so the
        /// destination needs at least that many columns. A null on either side does nothing.
        /// </summary>
        private void CopyfromTemplateRow(UltraDataRow _rowDest, UltraDataRow _rowSource)
        {
            if (_rowDest == null || _rowSource == null)
                return;
            int count = _rowSource.Band.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                _rowDest[i] = _rowSource[i];
            }
        }
        #endregion
    }
}
