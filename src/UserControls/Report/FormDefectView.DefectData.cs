/*
 * Loads one inspection task's wafer map and defect records from a MySQL database into a per-die
 * WaferDefectData, then shows the results on the recipe layout, the summary labels and the defect
 * grid. LoadDefectData runs three queries once (the map, distinct defect/die pairs, and every
 * defect row). It then walks the map rows and uses each die's flag to hand the shared tables to
 * LoadOKDie or LoadDieDefect. Both loaders filter those tables in memory, build DefectItems, group
 * them by image path into DefectImageInfo objects and attach each image to its die.
 * UpdateWaferLayout works from the m_defectData and m_recipe fields rather than from arguments,
 * and copies each die's state onto the recipe pitches. Every task name or id spliced into SQL text
 * goes through EscapeSqlValue first.
 */
using AT.Workflow.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Storm.Defect;
using AT.Misc;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using Storm.DAO;
using AT.MachineVision.Common;
using AT.Logging;
using AT.Kernel;
using System.Net.Sockets;
using Picasso.General;
using Picasso;
using Infragistics.Win.Misc;
using AT.Exposure.Pitchs;
using System.Linq;
using SubstrateMapping;
using Grid = Storm.Grid;
namespace AT.Workflow.UserControls.Report
{
    public partial class FormDefectView : FormBase
    {
        /// <summary>
        /// 加载合格点
        /// </summary>
        private int LoadOKDie(DataTable _tblDefectID, DataTable _tblDefects, int iDieRow, int iDieCol, ref WaferDefectData waferData)
        {
            // Callers get 0 both for "nothing to load" and for success, so the return value
            // carries no count.
            if (_tblDefectID == null || _tblDefectID.Rows.Count == 0) return 0;

            if (_tblDefects == null || _tblDefects.Rows.Count == 0) return 0;

            // filter 当前die的defect id
            string str = string.Format("die_id = '{0},{1}'", iDieRow, iDieCol);
            // Dies are keyed by text of the form "row,col", so die (3,7) selects die_id = '3,7'.
            // This must match the "row,col" format of the map's dieid column that LoadDefectData
            // splits.
            DataRow[] rows = _tblDefectID.Select(str);
            if (rows == null || rows.Length == 0) return 0;

            //传过来的big die size
            SizeD size = m_recipe.InspectSetupPara.SizeScanPixel;
            //key-picturepath
            Dictionary<String, DefectImageInfo> dicPictur = new Dictionary<string, DefectImageInfo>();

            // Each matching row names one defect id. Its details are looked up in the full defect
            // table, which holds several rows per id (one per measured entity_type, as the later
            // entity filters show).
            foreach (DataRow row in rows)
            {
                int defect_id = 0;
                // An unparsable id leaves defect_id at 0, so the next Select looks for defect_id =
                // 0 and usually finds nothing, which skips the row.
                int.TryParse(row["defect_id"].ToString(), out defect_id);

                DataRow[] defect_Rows = _tblDefects.Select(string.Format("defect_id = {0}", defect_id));
                if (defect_Rows == null || defect_Rows.Length == 0)
                {
                    continue;
                }
                else
                {
                    // Only the first row of the defect is used for the shared fields (image,
                    // stripe, positions, type). The per-entity rows differ only in entity_type and
                    // entity_val.
                    DataRow defect_Row = defect_Rows[0];
                    // The full image path is also the grouping key, so defects stored with the
                    // same relative image_path share one DefectImageInfo.
                    String imagepath = Path.Combine(Global.DataPath, defect_Row["image_path"].ToString());

                    int pic_stripe = 0;
                    int.TryParse(defect_Row["scan_stripe"].ToString(), out pic_stripe);

                    int row_in_field = 0;
                    int col_in_field = 0;
                    int.TryParse(defect_Row["image_in_die_row"].ToString(), out row_in_field);
                    int.TryParse(defect_Row["image_in_die_col"].ToString(), out col_in_field);

                    DefectImageInfo picturInfo;
                    // The first defect seen for an image fixes that image's stripe and in-die
                    // grid. Later defects on the same image reuse the entry and only add items to
                    // it.
                    if (!dicPictur.TryGetValue(imagepath, out picturInfo))
                    {
                        picturInfo = new DefectImageInfo();
                        picturInfo.DefectImage_guid = "";
                        // GridInGlobal is always the die being loaded, so every image built here
                        // lands on this die in the final loop.
                        picturInfo.GridInGlobal = new Grid(iDieRow, iDieCol);
                        picturInfo.GridInDie = new Grid(row_in_field, col_in_field);
                        picturInfo.DefectImage_path = imagepath;
                        picturInfo.Pic_stripe = pic_stripe;
                        dicPictur.Add(imagepath, picturInfo);
                    }

                    // 加载缺陷
                    string str_in_pic_pos = defect_Row["in_pic_position"].ToString();
                    // in_pic_position is expected as "x,y,w,h" in pixels for the rectangle-based
                    // types.
                    string[] arrPos1 = str_in_pic_pos.Split(new char[] { ',' });


                    // stage_position is stored like "(12.5,3.0)". Stripping the parentheses leaves
                    // "12.5,3.0", which splits into two numbers. double.Parse throws on a
                    // malformed part, and that exception propagates to LoadDefectData's catch.
                    string stage_pos = defect_Row["stage_position"].ToString().Replace("(", "").Replace(")", "");
                    string[] str_arrPos = stage_pos.Split(new char[] { ',' });

                    double stag_x = 0.0;
                    double stag_y = 0.0;
                    // With fewer than two parts the stage position stays at (0,0).
                    if (str_arrPos.Length >= 2)
                    {
                        stag_x = double.Parse(str_arrPos[0]);
                        stag_y = double.Parse(str_arrPos[1]);
                    }


                    string str_relative_pos = defect_Row["relative_position"].ToString();
                    string[] str_relative_arrPos = str_relative_pos.Split(new char[] { ',' });
                    double relative_x = 0.0;
                    double relative_y = 0.0;
                    // relative_position has no parentheses to strip. A value with fewer than two
                    // parts leaves (0,0).
                    if (str_relative_arrPos.Length >= 2)
                    {
                        relative_x = double.Parse(str_relative_arrPos[0]);
                        relative_y = double.Parse(str_relative_arrPos[1]);
                    }
                    // 缺陷类型
                    DefectType type = (DefectType)defect_Row["defect_type"];
                    string user_type = defect_Row["defect_user_type"].ToString();
                    // Casting the boxed column value straight to an enum requires the column to
                    // hold the enum's underlying integer type. A value of another numeric type
                    // fails the unbox with an InvalidCastException.
                    DefectState status_type = (DefectState)defect_Row["defect_status"];
                    string Reserved = defect_Row["Reserved"].ToString();
                    float defect_size = 0.0f;
                    Point left_top = Point.Empty;
                    Point right_bottom = Point.Empty;
                    DefectItem item = null;
                    // Only DefectType.Dot produces an item on an OK die. Rows of any other type
                    // still create the image entry above but add nothing to it.
                    switch (type)
                    {
                        case DefectType.Dot:
                            int x = 0;
                            int y = 0;
                            int w = 1;
                            int h = 1;
                            // If fewer than four parts are present, the rectangle falls back to
                            // 1x1 at the origin.
                            if (arrPos1.Length >= 4)
                            {
                                x = Int32.Parse(arrPos1[0]);
                                y = Int32.Parse(arrPos1[1]);
                                w = Int32.Parse(arrPos1[2]);
                                h = Int32.Parse(arrPos1[3]);
                            }
                            // The area is read from a separate row of the same defect whose
                            // entity_type is Area_um2. If that row is missing, defect_size stays
                            // 0.
                            string where = string.Format("defect_id={0} and entity_type={1}", defect_id, (int)Storm.Defect.Entity_type.Area_um2);
                            DataRow[] area_rows = _tblDefects.Select(where);
                            if (area_rows != null && area_rows.Length != 0)
                            {
                                float.TryParse(area_rows[0]["entity_val"].ToString(), out defect_size);
                            }
                            item = new DefectItem(new Rectangle(x, y, w, h), new PointD(stag_x, stag_y),
                               new PointD(relative_x, relative_y), type, 0, 0, defect_size, user_type, status_type);
                            item.Id = (int)defect_Row["defect_id"];
                            // Dot results on OK dies are added through AddGoodDIEResult, while
                            // LoadDieDefect adds its items through AddDefectToPic.
                            picturInfo.AddGoodDIEResult(item);
                            break;
                    }
                }
            }
            // 加载图片信息
            foreach (DefectImageInfo picture in dicPictur.Values)
            {
                // Images are attached only after all defects are read, so each image is added to
                // the die once and already holds all of its items.
                waferData[picture.GridInGlobal.Rows, picture.GridInGlobal.Cols].AddDefectImage(picture);
            }
            return 0;

        }
        /// <summary>
        /// 加载缺陷
        /// </summary>
        private int LoadDieDefect(DataTable _tblDefectID, DataTable _tblDefects, int iDieRow, int iDieCol, ref WaferDefectData waferData)
        {
            // Same guards and die filter as LoadOKDie. Here every defect type is converted, not
            // just dots.
            if (_tblDefectID == null || _tblDefectID.Rows.Count == 0) return 0;

            if (_tblDefects == null || _tblDefects.Rows.Count == 0) return 0;

            // filter 当前die的defect id
            string str = string.Format("die_id = '{0},{1}'", iDieRow, iDieCol);
            DataRow[] rows = _tblDefectID.Select(str);
            if (rows == null || rows.Length == 0) return 0;

            //传过来的big die size
            SizeD size = m_recipe.InspectSetupPara.SizeScanPixel;
            //key-picturepath
            Dictionary<String, DefectImageInfo> dicPictur = new Dictionary<string, DefectImageInfo>();

            // 遍历缺陷
            foreach (DataRow row in rows)
            {
                int defect_id = 0;
                int.TryParse(row["defect_id"].ToString(), out defect_id);

                DataRow[] defect_Rows = _tblDefects.Select(string.Format("defect_id = {0}", defect_id));
                if (defect_Rows == null || defect_Rows.Length == 0)
                {
                    continue;
                }
                else
                {
                    DataRow defect_Row = defect_Rows[0];
                    // Grouping by image path works as in LoadOKDie: one DefectImageInfo per
                    // distinct image, carrying the stripe and in-die grid of the first defect on
                    // it.
                    String imagepath = Path.Combine(Global.DataPath, defect_Row["image_path"].ToString());

                    int pic_stripe = 0;
                    int.TryParse(defect_Row["scan_stripe"].ToString(), out pic_stripe);

                    int row_in_field = 0;
                    int col_in_field = 0;
                    int.TryParse(defect_Row["image_in_die_row"].ToString(), out row_in_field);
                    int.TryParse(defect_Row["image_in_die_col"].ToString(), out col_in_field);

                    DefectImageInfo picturInfo;
                    if (!dicPictur.TryGetValue(imagepath, out picturInfo))
                    {
                        picturInfo = new DefectImageInfo();
                        picturInfo.DefectImage_guid = "";
                        picturInfo.GridInGlobal = new Grid(iDieRow, iDieCol);
                        picturInfo.GridInDie = new Grid(row_in_field, col_in_field);
                        picturInfo.DefectImage_path = imagepath;
                        picturInfo.Pic_stripe = pic_stripe;
                        dicPictur.Add(imagepath, picturInfo);
                    }

                    // 加载缺陷
                    string str_in_pic_pos = defect_Row["in_pic_position"].ToString();
                    string[] arrPos1 = str_in_pic_pos.Split(new char[] { ',' });


                    string stage_pos = defect_Row["stage_position"].ToString().Replace("(", "").Replace(")", "");
                    string[] str_arrPos = stage_pos.Split(new char[] { ',' });

                    double stag_x = 0.0;
                    double stag_y = 0.0;
                    if (str_arrPos.Length >= 2)
                    {
                        stag_x = double.Parse(str_arrPos[0]);
                        stag_y = double.Parse(str_arrPos[1]);
                    }


                    string str_relative_pos = defect_Row["relative_position"].ToString();
                    string[] str_relative_arrPos = str_relative_pos.Split(new char[] { ',' });
                    double relative_x = 0.0;
                    double relative_y = 0.0;
                    if (str_relative_arrPos.Length >= 2)
                    {
                        relative_x = double.Parse(str_relative_arrPos[0]);
                        relative_y = double.Parse(str_relative_arrPos[1]);
                    }
                    // 缺陷类型
                    DefectType type = (DefectType)defect_Row["defect_type"];
                    string user_type = defect_Row["defect_user_type"].ToString();
                    DefectState status_type = (DefectState)defect_Row["defect_status"];
                    string Reserved = defect_Row["Reserved"].ToString();
                    //根据缺陷类型转换为具体的点，线，面缺陷
                    float defect_size = 0.0f;
                    Point left_top = Point.Empty;
                    Point right_bottom = Point.Empty;
                    DefectItem item = null;
                    // Each group of defect types uses a different DefectItem constructor and reads
                    // a different set of entity rows for its measurements.
                    switch (type)
                    {
                        // Point-like and surface defects need only the bounding rectangle and the
                        // Area_um2 value. Gray level is passed as 0.
                        case DefectType.Dot:
                        case DefectType.Extra_Dot:
                        case DefectType.Surface:
                            int x = 0;
                            int y = 0;
                            int w = 1;
                            int h = 1;
                            if (arrPos1.Length >= 4)
                            {
                                x = Int32.Parse(arrPos1[0]);
                                y = Int32.Parse(arrPos1[1]);
                                w = Int32.Parse(arrPos1[2]);
                                h = Int32.Parse(arrPos1[3]);
                            }
                            string where = string.Format("defect_id={0} and entity_type={1}", defect_id, (int)Storm.Defect.Entity_type.Area_um2);
                            DataRow[] area_rows = _tblDefects.Select(where);
                            if (area_rows != null && area_rows.Length != 0)
                            {
                                float.TryParse(area_rows[0]["entity_val"].ToString(), out defect_size);
                            }
                            item = new DefectItem(new Rectangle(x, y, w, h), new PointD(stag_x, stag_y),
                               new PointD(relative_x, relative_y), type, 0, 0, defect_size, user_type, status_type);
                            break;
                        // Line and area-like defects read every entity row of the defect and keep
                        // area, gray level and diagonal. If a type appears twice, the later row
                        // wins.
                        case DefectType.Intense_Scratch:
                        case DefectType.Fairint_Scratch:
                        case DefectType.Mura:
                        case DefectType.Smura:
                        case DefectType.LineGoodDie:
                            int line_x = 0;
                            int line_y = 0;
                            int line_w = 1;
                            int line_h = 1;
                            if (arrPos1.Length >= 4)
                            {
                                line_x = Int32.Parse(arrPos1[0]);
                                line_y = Int32.Parse(arrPos1[1]);
                                line_w = Int32.Parse(arrPos1[2]);
                                line_h = Int32.Parse(arrPos1[3]);
                            }

                            String where1 = string.Format("defect_id={0}", defect_id);
                            DataRow[] rows1 = _tblDefects.Select(where1);
                            float area1 = 0.0f;
                            int val = 0;
                            float diagonal = 0.0f;
                            // Comparing with default(DataRow[]) is a null check.
                            if (rows1 != default(DataRow[]))
                            {
                                foreach (DataRow dr in rows1)
                                {
                                    // int.Parse and float.Parse throw on non-numeric entity
                                    // columns, unlike the TryParse calls used for the shared
                                    // fields.
                                    Entity_type entityType = (Entity_type)int.Parse(dr["entity_type"].ToString());
                                    float entityVal = float.Parse(dr["entity_val"].ToString());
                                    if (entityType == Entity_type.Area_um2)
                                    {
                                        area1 = entityVal;
                                    }
                                    else if (entityType == Entity_type.Gray_level)
                                    {
                                        // The gray level is truncated to an int, so 127.8 becomes
                                        // 127.
                                        val = (int)entityVal;
                                    }
                                    else if (entityType == Entity_type.Diagonal_um)
                                    {
                                        diagonal = entityVal;
                                    }
                                }
                            }

                            // The gray level goes into the sixth constructor argument and the area
                            // into the seventh, the same slots the dot case fills with 0 and
                            // defect_size.
                            item = new DefectItem(new Rectangle(line_x, line_y, line_w, line_h),
                               new PointD(stag_x, stag_y), new PointD(relative_x, relative_y), type, 0, val, area1, user_type, status_type);
                            item.Defect_size_diagonal = diagonal;
                            break;
                        // QPEM_Focused reads area and diagonal but no gray level, so val1 is
                        // always 0 here.
                        case DefectType.QPEM_Focused:
                            int qpem_x = 0;
                            int qpem_y = 0;
                            int qpem_w = 1;
                            int qpem_h = 1;
                            if (arrPos1.Length >= 4)
                            {
                                qpem_x = Int32.Parse(arrPos1[0]);
                                qpem_y = Int32.Parse(arrPos1[1]);
                                qpem_w = Int32.Parse(arrPos1[2]);
                                qpem_h = Int32.Parse(arrPos1[3]);
                            }

                            String where2 = string.Format("defect_id={0} ", defect_id);
                            DataRow[] rows2 = _tblDefects.Select(where2);
                            float area2 = 0.0f;
                            int val1 = 0;
                            // diagonal was declared in the previous case section; switch sections
                            // share one scope, so it is reset here rather than redeclared.
                            diagonal = 0.0f;
                            foreach (DataRow dr in rows2)
                            {
                                Entity_type entityType = (Entity_type)int.Parse(dr["entity_type"].ToString());
                                float entityVal = float.Parse(dr["entity_val"].ToString());
                                if (entityType == Entity_type.Area_um2)
                                {
                                    area2 = entityVal;
                                }
                                else if (entityType == Entity_type.Diagonal_um)
                                {
                                    diagonal = entityVal;
                                }


                            }
                            item = new DefectItem(new Rectangle(qpem_x, qpem_y, qpem_w, qpem_h),
                               new PointD(stag_x, stag_y), new PointD(relative_x, relative_y), type, 0, val1, area2, user_type, status_type);
                            item.Defect_size_diagonal = diagonal;
                            break;
                        // Mark defects store two corners as "x1,y1,x2,y2" instead of a width and
                        // height.
                        case DefectType.MarkDefect:

                            if (arrPos1.Length >= 4)
                            {
                                left_top = new Point(int.Parse(arrPos1[0]), int.Parse(arrPos1[1]));
                                right_bottom = new Point(int.Parse(arrPos1[2]), int.Parse(arrPos1[3]));
                            }

                            // Only the Diagonal_um row is consulted. Its entity_val gives the
                            // measured diagonal and its meas_result_OK_flag gives pass or fail.
                            string where3 = string.Format("defect_id={0} and entity_type={1}", defect_id, (int)Storm.Defect.Entity_type.Diagonal_um);
                            DataRow[] rows3 = _tblDefects.Select(where3);
                            float diagonal3 = 0.0f;
                            bool have1 = false;
                            bool valResult_ok = false;
                            int valResult_okFlag = -1;
                            if (rows3 != null && rows3.Length != 0)
                            {
                                float.TryParse(rows3[0]["entity_val"].ToString(), out diagonal3);
                                int.TryParse(rows3[0]["meas_result_OK_flag"].ToString(), out valResult_okFlag);

                                // A diagonal of -1 is treated as "not measured". Any other value,
                                // including the 0 left by a failed parse, counts as present.
                                have1 = (diagonal3 == -1f) ? false : true;
                                // A flag of 0 means the measurement passed. The -1 default from a
                                // missing or unparsable flag reads as not passed.
                                valResult_ok = (valResult_okFlag == 0) ? true : false;
                            }
                            float val3 = 0.0f;
                            // The Reserved column is passed as an extra float; text that does not
                            // parse gives 0.
                            float.TryParse(Reserved, out val3);

                            item = new DefectItem(have1, left_top, right_bottom, valResult_ok,
                             new PointD(stag_x, stag_y), new PointD(relative_x, relative_y), type, diagonal3, user_type, status_type, val3);
                            break;
                        case DefectType.Bump:
                            Point left_top1 = Point.Empty;
                            float diameter = 0.0f;
                            int scale = 0;
                            // Bump positions are "x,y,diameter", and the diameter may be
                            // fractional.
                            if (arrPos1.Length >= 3)
                            {
                                left_top1 = new Point(int.Parse(arrPos1[0]), int.Parse(arrPos1[1]));
                                diameter = float.Parse(arrPos1[2]);
                                // scale is the diameter divided by the scan pixel width and
                                // truncated. For example, a diameter of 50 with a width of 2.5
                                // gives 20, and 51 with 2.5 gives 20 as well.
                                scale = (int)(diameter * 1.0f / size.Width); //pixle=diameter/um_PerPixel=diameter/(down big die size)
                            }

                            float val4 = 0.0f;
                            float circularity = 0.0f;
                            bool have = false;
                            bool val4_result_ok = false;
                            int val4_resultOkFalg = -1;

                            string where4 = string.Format("defect_id={0}", defect_id);
                            DataRow[] rows4 = _tblDefects.Select(where4);

                            // The OK flag is read on every entity row, so the pass result reflects
                            // the flag of the last row processed, whatever its entity type.
                            foreach (DataRow dr in rows4)
                            {

                                Entity_type entityType = (Entity_type)int.Parse(dr["entity_type"].ToString());
                                float entityVal = float.Parse(dr["entity_val"].ToString());
                                int.TryParse(dr["meas_result_OK_flag"].ToString(), out val4_resultOkFalg);

                                if (entityType == Entity_type.Diameter_um)
                                {
                                    val4 = entityVal;
                                }
                                else if (entityType == Entity_type.Circularity)
                                {
                                    circularity = entityVal;
                                }
                                have = (val4 == -1f) ? false : true;
                                val4_result_ok = (val4_resultOkFalg == 0) ? true : false;
                            }
                            item = new DefectItem(left_top1, val4, scale, circularity, val4_result_ok, new PointD(stag_x, stag_y),
                               new PointD(relative_x, relative_y), type, user_type, status_type);
                            break;
                        case DefectType.BumpNg:
                            Point left_top2 = Point.Empty;
                            // BumpNg takes its scale directly from the third position field,
                            // defaulting to 10 when fewer than three fields exist.
                            int scale2 = 10;
                            if (arrPos1.Length >= 3)
                            {
                                left_top2 = new Point(int.Parse(arrPos1[0]), int.Parse(arrPos1[1]));
                                scale2 = int.Parse(arrPos1[2]);
                            }

                            // 加载缺陷数据
                            string where5 = string.Format("defect_id={0} and entity_type={1}", defect_id, (int)Entity_type.WIDTH);
                            // Only the WIDTH entity row supplies the measured value and its OK
                            // flag for this type.
                            DataRow[] rows5 = _tblDefects.Select(where5);

                            bool have5 = false;
                            bool val5_result_ok = false;

                            float val5 = 0;
                            int val5_result_okFalg = -1;
                            if (rows5 != null && rows5.Length != 0)
                            {
                                float.TryParse(rows5[0]["entity_val"].ToString(), out val5);
                                int.TryParse(rows5[0]["meas_result_OK_flag"].ToString(), out val5_result_okFalg);
                                // The -1 sentinel marks a missing width, as for the mark diagonal.
                                have5 = (val5 == -1f) ? false : true;

                                val5_result_ok = (val5_result_okFalg == 0) ? true : false;
                            }


                            item = new DefectItem(have5, left_top2, scale2, val5_result_ok, new PointD(stag_x, stag_y),
                                               new PointD(relative_x, relative_y), type, val5, user_type, status_type);
                            break;
                    }
                    // The id is unboxed from the row, so the defect_id column must hold an int;
                    // the TryParse value above is not reused here.
                    item.Id = (int)defect_Row["defect_id"];
                    picturInfo.AddDefectToPic(item);
                }
            }
            // 加载图片信息
            foreach (DefectImageInfo picture in dicPictur.Values)
            {
                // As in LoadOKDie, each collected image is added to its die once after every
                // defect has been converted.
                waferData[picture.GridInGlobal.Rows, picture.GridInGlobal.Cols].AddDefectImage(picture);
            }
            return 0;
        }

        /// <summary>
        /// 加载缺陷数据
        /// </summary>
        private int LoadDefectData(ref WaferDefectData _refDefData)
        {
            // iReturn is only returned after an exception is caught; the normal path returns 0
            // directly.
            int iReturn = 0;
            if (m_recipe == null)
            {
                iReturn = -1;
            }
            // A fresh WaferDefectData replaces whatever the caller passed in, even when m_recipe
            // is null.
            _refDefData = new WaferDefectData(m_strTaskName, m_recipe);

            // The connection string comes from the ConnStrLibrary app setting.
            CommonInterface ci = CommonFactory.CreateInstance(CommonData.MYSQL, System.Configuration.ConfigurationSettings.AppSettings["ConnStrLibrary"]);
            if (ci == null)
            {
                Log.Error(this, "LoadDefectData :Connect to DB failed");
                return -1;
            }
            try
            {
                // All three queries filter on the escaped task name, so a quote in the name cannot
                // end the literal early.
                string sqlMapData = String.Format("select * from {0} where task_name = '{1}'", m_tblWaferMap, EscapeSqlValue(m_strTaskName));
                // DISTINCT defect_id,die_id gives one row per defect per die. The loaders use it
                // to find the defects of a die without seeing the repeated entity rows.
                string sqlPDefectID = String.Format("select DISTINCT defect_id,die_id from {0} where task_name = '{1}' order by defect_id asc", m_tblWaferDefect, EscapeSqlValue(m_strTaskName));
                // The full rows include every entity row of each defect. The loaders look up
                // shared fields and measurements here by defect_id.
                string sqlPDefect = String.Format("select * from {0} where task_name = '{1}' order by defect_id asc", m_tblWaferDefect, EscapeSqlValue(m_strTaskName));

                //加载map
                DataTable tblMap = null;
                DataTable tblDefectID = null;
                DataTable tblDefects = null;

                // The tables are fetched once and then filtered in memory for each die, so each
                // die costs DataTable.Select scans rather than database round trips.
                tblMap = ci.ExeForDtl(sqlMapData);
                tblDefectID = ci.ExeForDtl(sqlPDefectID);
                tblDefects = ci.ExeForDtl(sqlPDefect);

                //再根据des数据加载缺陷数据
                foreach (DataRow rowdie in tblMap.Rows)
                {
                    int flag = 0;
                    // A flag that does not parse is treated as 0, that is, as a fine die.
                    if (int.TryParse(rowdie["flag"].ToString(), out flag) == false)
                    {
                        flag = 0;
                    }
                    string strDieIDDB = rowdie["dieid"].ToString();
                    // dieid is "row,col": the first part becomes Rows and the second Cols. A
                    // malformed value leaves the die at grid (0,0).
                    string[] arrDieID = strDieIDDB.Split(new char[] { ',' });
                    Grid grid = new Grid(0, 0);
                    if (arrDieID.Length >= 2)
                    {
                        int dieX = 0;
                        int dieY = 0;
                        int.TryParse(arrDieID[0], out dieX);
                        int.TryParse(arrDieID[1], out dieY);
                        grid.Rows = dieX;
                        grid.Cols = dieY;
                    }
                    // Flag 0 marks a fine die with OK results, 2 a die that is not fine and has no
                    // pictures, 3 a die to skip, and 1 a defective die. Any other flag value
                    // leaves the die untouched.
                    if (flag == 0)
                    {
                        // IsFine and ReceivedPicCount set here decide which branch
                        // UpdateWaferLayout takes for the die.
                        _refDefData[grid.Rows, grid.Cols].IsFine = true;
                        _refDefData[grid.Rows, grid.Cols].ReceivedPicCount = 1;
                        LoadOKDie(tblDefectID, tblDefects, grid.Rows, grid.Cols, ref _refDefData);
                    }
                    else if (flag == 2)
                    {
                        _refDefData[grid.Rows, grid.Cols].IsFine = false;
                        _refDefData[grid.Rows, grid.Cols].ReceivedPicCount = 0;
                    }
                    else if (flag == 3)
                    {
                        continue;
                    }
                    else if (flag == 1)
                    {
                        // For flag 1, IsFine and ReceivedPicCount keep whatever WaferDefectData
                        // gave them; only the defect images are added.
                        LoadDieDefect(tblDefectID, tblDefects, grid.Rows, grid.Cols, ref _refDefData);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to return iReturn, which is 0 unless the
                // recipe was missing.
                Log.Error(this, "LoadDefectData failed.Msg={0}", ex.Message);
            }
            finally
            {
                // Close runs on success, on an exception and on the early return 0.
                ci.Close();
            }
            return iReturn;
        }

        /// <summary>
        /// 更新显示layout
        /// </summary>
        private void UpdateWaferLayout()
        {
            if (m_defectData == null) return;
            if (m_recipe == null || m_recipe.Pitchs == null) return;
            DieData rowData = null;

            // Layout updates are switched off while the pitches are changed in bulk and switched
            // back on at the end of the loops.
            controlRecipeLayout.CanUpdate = false;

            for (int row = 0; row <= m_recipe.TotalRow; ++row)
            {
                for (int col = 0; col < m_recipe.TotalCol; ++col)
                {
                    DieData die = m_defectData[row, col];
                    // Dies that are missing or not marked for inspection leave their pitch
                    // unchanged.
                    if (die == null || !die.IsInspectDie)
                        continue;

                    // A fine die with pictures marks the pitch fine. A die that is not fine and
                    // has no pictures asks for inspection. Any other die that is not fine is
                    // marked bad and gets the die's defect data attached for display.
                    if (die.IsFine && die.ReceivedPicCount > 0)
                    {
                        (m_recipe.Pitchs[row, col] as AlignmentPitch).IsFine = true;
                    }
                    else if (!die.IsFine && die.ReceivedPicCount == 0)
                    {
                        (m_recipe.Pitchs[row, col] as AlignmentPitch).InspectRequired = true;
                    }
                    else if (!die.IsFine)
                    {
                        (m_recipe.Pitchs[row, col] as AlignmentPitch).IsFine = false;
                        (m_recipe.Pitchs[row, col] as AlignmentPitch).DefectData = die;
                    }
                    rowData = die;
                }
            }
            controlRecipeLayout.CanUpdate = true;
            lbl_Defects.Text = m_defectData.TotalDefectCount.ToString();
            // Good dice are the scanned dice minus the defective dice. For example, 200 scanned
            // with 12 defective shows 188 good.
            lbl_GoodDice.Text = (m_ScannedDice - m_defectData.TotalDefectDie).ToString();
            lbl_BadDice.Text = m_defectData.TotalDefectDie.ToString();
            // Checking for zero scanned dice avoids dividing by zero. Otherwise, in the example
            // above, the yield is round(188 * 100 / 200, 2) = 94.
            if (m_ScannedDice == 0) lbl_yield.Text = "0.00";
            else lbl_yield.Text = Math.Round((m_ScannedDice - m_defectData.TotalDefectDie) * 100.0f / m_ScannedDice, 2).ToString();
            // The lot yield comes from a separate database lookup each time the layout is
            // refreshed.
            lb_lot_yield.Text = GetLotYield();
        }

        /// <summary>
        /// 更新批次良率
        /// </summary>
        private string GetLotYield()
        {
            // Opens its own connection, which the finally block closes on every exit.
            CommonInterface conn = CommonFactory.CreateInstance(CommonData.MYSQL, System.Configuration.ConfigurationManager.AppSettings["ConnStrLibrary"]);
            try
            {
                // Looks up the task's lot id by task name, then reads that lot's yield in a second
                // query.
                string sql = "SELECT `lot_guid` FROM `tbl_inspection_task` WHERE `name`='" + EscapeSqlValue(m_strTaskName) + "'";
                string id = conn.ExecuteScalar(sql).ToString();
                // An empty lot id returns a fixed message, which is shown in the label instead of
                // a number, saying that older inspection results do not contain this data.
                if (string.IsNullOrEmpty(id)) return "旧版本检测结果不含此数据";

                sql = "SELECT `yield` FROM `tbl_inspection_lot` WHERE `id`='" + EscapeSqlValue(id) + "'";
                string yield = conn.ExecuteScalar(sql).ToString();
                float lotYield;
                // A yield that does not parse as a float returns an empty string, which clears the
                // label.
                if (!float.TryParse(yield, out lotYield)) return string.Empty;

                // The stored value is multiplied by 100, so 0.945 shows as 94.5 with no rounding
                // applied.
                return (lotYield * 100).ToString();
            }
            catch (Exception ex)
            {
                // Any database error is logged and yields an empty string, so a failed lookup
                // never interrupts the layout update.
                Log.Error(this, "get lot yield from db error", ex);
                return string.Empty;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string, so the caller's query still forms a valid, empty
            // literal.
            if (value == null) return string.Empty;
            // Backslashes are doubled because MySQL treats them as escape characters in string
            // literals, and single quotes are doubled to stay inside the literal. For example,
            // a'b\c becomes a''b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 设置列表样式
        /// </summary>
        private void SetGridViewColStyle()
        {
            // Every setting below addresses the band keyed "band_item" and its columns by key, so
            // those keys must exist in the grid's bound data.
            UltraGridLayout layout = ultraGridDefect.DisplayLayout;
            if (layout == null) return;

            // Internal columns for positions, image identity, paths and raw enum values are
            // hidden, leaving only the readable columns.
            layout.Bands["band_item"].Columns["global_row_col"].Hidden = true;
            layout.Bands["band_item"].Columns["field_row_col"].Hidden = true;
            layout.Bands["band_item"].Columns["image_guid"].Hidden = true;
            layout.Bands["band_item"].Columns["image_path"].Hidden = true;
            layout.Bands["band_item"].Columns["in_pic_position"].Hidden = true;
            layout.Bands["band_item"].Columns["defect_type"].Hidden = true;
            layout.Bands["band_item"].Columns["defect_status"].Hidden = true;


            // These columns are explicitly shown, so a layout saved earlier with them hidden is
            // overridden.
            layout.Bands["band_item"].Columns["defect_id"].Hidden = false;
            layout.Bands["band_item"].Columns["relative_position"].Hidden = false;
            layout.Bands["band_item"].Columns["defect_size_px"].Hidden = false;
            layout.Bands["band_item"].Columns["defect_size_area"].Hidden = false;
            layout.Bands["band_item"].Columns["defect_type_str"].Hidden = false;
            layout.Bands["band_item"].Columns["defect_user_type"].Hidden = false;
            layout.Bands["band_item"].Columns["defect_status_str"].Hidden = false;
            layout.Bands["band_item"].Columns["scan_stripe"].Hidden = false;

            // Captions are set to user-facing Chinese labels: defect ID, relative position, size
            // in pixels, size in um^2, type, user class, confirmation state and stripe number.
            layout.Bands["band_item"].Columns["defect_id"].Header.Caption = "缺陷ID";
            layout.Bands["band_item"].Columns["relative_position"].Header.Caption = "缺陷相对坐标";
            layout.Bands["band_item"].Columns["defect_size_px"].Header.Caption = "缺陷大小(像素)";
            layout.Bands["band_item"].Columns["defect_size_area"].Header.Caption = "缺陷大小(um^2)";
            layout.Bands["band_item"].Columns["defect_type_str"].Header.Caption = "缺陷类型";
            layout.Bands["band_item"].Columns["defect_user_type"].Header.Caption = "用户分类";
            layout.Bands["band_item"].Columns["defect_status_str"].Header.Caption = "确认状态";
            layout.Bands["band_item"].Columns["scan_stripe"].Header.Caption = "条带编号";
        }
    }
}
