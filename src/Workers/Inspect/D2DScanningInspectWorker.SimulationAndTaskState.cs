/*
 * Runs a simulated die-by-die inspection, writes inspection task state and die counts to MySQL,
 * rolls task counts up into lot yield, starts real 2D or 3D inspection, and builds HALCON matching
 * models ahead of use. Simulate_Test walks the rows of the first scan field. For each row it sends
 * one batch of DefectImageInfo records to OnDefectResultReported, updates the m_Cur_defectData
 * stripe counters and raises progress. StartInspect and Simulate_Test both reset
 * m_EventZScanCompleted before their work and set it after. UpdateWafersSummary writes per-task
 * totals that UpdateLotSummary reads back. It calls UpdateLotSummary from its finally block, so
 * the lot row is recomputed on every call. All SQL text is built by string formatting, with
 * EscapeSqlText applied to each quoted value.
 */
using AT.Alignment;
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Misc;
using AT.Settings;
using Bach.Job.WaferNoGraphic;
using HalconDotNet;
using Picasso.General.Model;
using Storm;
using Storm.DAO;
using Storm.Defect;
using Storm.Die;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Configuration;
using VCommon = Storm.DAO.CommonInterface;
using static AT.Workflow.Workers.Inspect.D2DScanningInspectWorker;
using Picasso.UI.WPF;
using System.Runtime.CompilerServices;
using AT.Exposure.Pitchs;
using AT.Logging;
using static AT.Exposure.Recipes.RecipeEdge;

namespace AT.Workflow.Workers.Inspect
{
    /// <summary>
    /// 1. 表层缺陷扫描
    /// 2. 分类处理
    /// 3. 产生检测结果
    /// </summary>
    internal partial class D2DScanningInspectWorker : IInspectWorker
    {
        /// <summary>
        /// Builds fake inspection records for every inspect-required pitch in the first scan field,
        /// one batch per row, so the result thread, stripe counters and progress display run as in
        /// a real scan. Any exception ends the run at the catch below. In that case
        /// m_EventZScanCompleted stays reset.
        /// </summary>
        private void Simulate_Test()
        {
            try
            {


                // Reset before any work, so anything waiting on the event blocks until the Set
                // after the row loop.
                m_EventZScanCompleted.Reset();

                var pr = recipe;
                // The first entry of _listScanField holds the first and last cell. X spans columns
                // and Y spans rows, and both loops include both bounds.
                var start = _listScanField[0][0];
                var end = _listScanField[0][1]; //最后一条带扫描结果

                var rand = new Random();
                List<Storm.Defect.DefectImageInfo> listDefectImg = new List<Storm.Defect.DefectImageInfo>();
                var fileSource = System.IO.Path.Combine(@"E:\pic\wafer_die.jpg");
                var imgSrc = Image.FromFile(fileSource);
                Storm.Defect.DefectImageInfo defectImage;
                // The date string names a per-day folder under Inspect_image, so all images
                // written on one day share a directory.
                var date = DateTime.Now.ToString("yyyy-MM-dd");

                // Inclusive count: start.Y 3 and end.Y 7 give 5 stripes, the total shown in the
                // progress message.
                m_Cur_defectData.RequiredScanStripeCnt = end.Y - start.Y + 1;
                // These values are written into the recipe for the rest of the run: a yield
                // threshold of 0.9 and the low-yield scan break turned off.
                pr.InspectSetupPara.YieldThreshold = 0.9f;
                pr.InspectSetupPara.BreakScanYieldTooLow = false;

                for (int row = start.Y; row <= end.Y; row++)
                {
                    // Restarted at each row, so the trace after the column loop reports how long
                    // one row of records took to build.
                    DTime.SetTimer("Simulate_Test");

                    for (int col = start.X; col <= end.X; col++)
                    {
                        // Pitches are indexed [col, row]. A pitch not flagged InspectRequired gets
                        // no record, so it never reaches the result batch.
                        if (!((AlignmentPitch)pr.Pitchs[col, row]).InspectRequired) continue;
                        #region 错误图片
                        // rand.Next(1000) returns 0 to 999. Only 888 takes the clean-die branch,
                        // so about one die in a thousand is simulated as good.
                        int begin = rand.Next(1000);
                        if (begin != 888)
                        {
                            defectImage = new Storm.Defect.DefectImageInfo(); ;
                            defectImage.DefectImage_guid = Guid.NewGuid().ToString();
                            defectImage.GridInGlobal = new Grid(col, row);
                            defectImage.GridInDie = new Grid(0, 0);

                            // The file name joins GridInGlobal Rows and Cols, then GridInDie Rows
                            // and Cols, with hyphens and a .bmp extension.
                            string name = string.Format("{0}-{1}-{2}-{3}.bmp", defectImage.GridInGlobal.Rows, defectImage.GridInGlobal.Cols,
                                defectImage.GridInDie.Rows, defectImage.GridInDie.Cols);
                            // The path is DataPath/Inspect_image/date/task name/file. File.Copy
                            // throws DirectoryNotFoundException if that folder does not exist,
                            // which ends the whole run through the outer catch.
                            var destPath = System.IO.Path.Combine(Global.DataPath, "Inspect_image", date, m_TaskName, name);
                            defectImage.DefectImage_path = destPath;
                            // The cache option defaults to 1 when unset. Any value above zero
                            // copies the sample image. Zero or less still records the path but
                            // writes no file.
                            int flag = Cache.GetInt32("_Inspect_Save_Img_Opt", 1);//1:保存  0：不保存

                            if (flag > 0)
                                System.IO.File.Copy(fileSource, destPath, true);
                            // Pic_stripe carries the row number, so each record can be tied back
                            // to the stripe it came from.
                            defectImage.Pic_stripe = row;

                            #region 创建缺陷并加到defectImage中
                            // The items below use the different DefectItem constructor shapes:
                            // rectangle with sizes, two points with flags, point with sizes, and
                            // flag with point and value. They cover several DefectTypes. All share
                            // the same pair of PointD coordinates and the Unknown state.
                            var itemFalut = new DefectItem(
                                  new Rectangle(100, 100, 50, 50),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.LightScratch,
                                 300,
                                 50,
                                 0.1f,
                                 "",
                                 DefectState.Unknown,
                                 null);

                            var itemFalut_1 = new DefectItem(
                                true,
                                new System.Drawing.Point(200, 57),
                                new System.Drawing.Point(200, 300),
                                true,
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.SegLogo,
                                 1.2f,
                                 "",
                                 DefectState.Unknown,
                                 null);

                            var itemFalut_2 = new DefectItem(
                                false,
                                new System.Drawing.Point(300, 80),
                                new System.Drawing.Point(300, 400),
                                false,
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.SegLogo,
                                 3.5f,
                                 "",
                                 DefectState.Unknown,
                                 null);

                            var itemFalut_3 = new DefectItem(
                                new Rectangle(300, 300, 350, 350),
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.BlackSpot,
                                 300,
                                 50,
                                 22,
                                 "",
                                 DefectState.Unknown,
                                 null);

                            var itemFalut_4 = new DefectItem(
                                 new Rectangle(600, 57, 780, 200),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.BrightSpot,
                                 300,
                                 50,
                                 10,
                                 "",
                                 DefectState.Unknown,
                                 null);

                            var itemFalut_5 = new DefectItem(
                                new Rectangle(748, 885, 100, 100),
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.DeformedObject,
                                 300,
                                 50,
                                 5,
                                 "",
                                 DefectState.Unknown,
                                 null);

                            var itemFalut_6 = new DefectItem(
                               new Rectangle(230, 897, 50, 50),
                               new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                DefectType.DarkScratch,
                                221,
                                50,
                                22,
                                "",
                                DefectState.Unknown,
                                null);
                            var itemFalut_7 = new DefectItem(
                                true,
                                new System.Drawing.Point(550, 80),
                                new System.Drawing.Point(888, 80),
                                false,
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.SegLogo,
                                 300,
                                 "",
                                 DefectState.Unknown,
                                 null);
                            var itemFalut_8 = new DefectItem(
                               true,
                                new System.Drawing.Point(700, 80),
                                new System.Drawing.Point(900, 300),
                                false,
                                new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 DefectType.SegLogo,
                                 300,
                                 "",
                                 DefectState.Unknown,
                                 null);


                            // The third argument is 120 divided by the scan pixel width, truncated
                            // to int. A width of 2 gives 60 and a width of 0.5 gives 240.
                            var itemFalut_9 = new DefectItem(
                              new System.Drawing.Point(400, 400),
                             131, (int)(120 / pr.InspectSetupPara.SizeScanPixel.Width), 0.8f,
                             false,
                             new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                             new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                             DefectType.BigSpot, ""
                             , DefectState.Unknown, null);


                            // Same conversion for 250: a pixel width of 2 gives 125 and a width of
                            // 0.5 gives 500.
                            var itemFalut_10 = new DefectItem(
                               new System.Drawing.Point(700, 460), 250, (int)(250 / pr.InspectSetupPara.SizeScanPixel.Width), 0.8f, false,
                              new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                             new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                              DefectType.BigSpot, "", DefectState.Unknown, null
                                );

                            var itemFalut_11 = new DefectItem(
                                true,
                                new System.Drawing.Point(700, 460), 100, true,
                               new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                             new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                DefectType.DieLogo, 120.23f, "", DefectState.Unknown, null
                                );
                            var itemFalut_12 = new DefectItem(
                              false,
                               new System.Drawing.Point(600, 600), 100, false,
                              new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                             new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                               DefectType.DieLogo, 150.23f, "", DefectState.Unknown, null
                               );

                            // All thirteen items created above are attached to the same image,
                            // though item 2 is added after item 10 rather than in creation order.
                            defectImage.AddDefectToPic(itemFalut);
                            defectImage.AddDefectToPic(itemFalut_1);
                            defectImage.AddDefectToPic(itemFalut_3);
                            defectImage.AddDefectToPic(itemFalut_4);
                            defectImage.AddDefectToPic(itemFalut_5);
                            defectImage.AddDefectToPic(itemFalut_6);
                            defectImage.AddDefectToPic(itemFalut_7);
                            defectImage.AddDefectToPic(itemFalut_8);
                            defectImage.AddDefectToPic(itemFalut_9);
                            defectImage.AddDefectToPic(itemFalut_10);
                            defectImage.AddDefectToPic(itemFalut_2);
                            defectImage.AddDefectToPic(itemFalut_11);
                            defectImage.AddDefectToPic(itemFalut_12);

                            #endregion

                        }
                        #endregion

                        #region 无缺陷图片
                        else
                        {
                            // Clean-die record. It uses GridInDie (1,1) and an empty path unless
                            // saving of OK dies is switched on.
                            defectImage = new Storm.Defect.DefectImageInfo();
                            defectImage.DefectImage_guid = Guid.NewGuid().ToString();
                            defectImage.GridInGlobal = new Grid(col, row);
                            defectImage.GridInDie = new Grid(1, 1);
                            defectImage.Pic_stripe = row;
                            defectImage.DefectImage_path = "";
                            // Only the exact value 1 saves the clean-die image. Any other value
                            // keeps the empty path and adds no item.
                            if (recipe.InspectSetupPara.SaveOKDieImage == 1)
                            {
                                string name = string.Format("{0}-{1}-{2}-{3}.bmp", defectImage.GridInGlobal.Rows, defectImage.GridInGlobal.Cols,
                                    defectImage.GridInDie.Rows, defectImage.GridInDie.Cols);
                                var destPath = System.IO.Path.Combine(Global.DataPath, "Inspect_image", date, m_TaskName, name);
                                defectImage.DefectImage_path = destPath;
                                // This copy does not check the _Inspect_Save_Img_Opt cache flag
                                // that the defect branch consults, so it writes whenever
                                // SaveOKDieImage is 1.
                                System.IO.File.Copy(fileSource, destPath, true);
                                var itemFalut_4 = new DefectItem(
                                     new Rectangle(201, 897, 50, 50),
                                    new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                 new AT.Misc.PointD(124.12110137939453, 2541.012451171875),
                                     DefectType.Unknow,
                                     300,
                                     50, 22.01f,
                                      "",
                                     DefectState.Unknown,
                                     null);
                                // The single Unknow item is attached through AddGoodDIEResult, not
                                // AddDefectToPic, which marks it as a good-die result.
                                defectImage.AddGoodDIEResult(itemFalut_4);
                            }

                        }
                        #endregion


                        // Both branches end here, so the batch holds exactly one record per
                        // inspect-required pitch in the row.
                        listDefectImg.Add(defectImage);
                    }
                    Log.Trace(this, "Generate one stripe image cost = " + DTime.TimerSpan("Simulate_Test").ToString());

                    // On the last row, or once the exit flag is raised, a bare record with
                    // IsLastImage true is appended. It has no grid or path and tells the consumer
                    // the stream has ended.
                    if (row == end.Y || m_InspThdExitFlag)
                    {
                        defectImage = new Storm.Defect.DefectImageInfo();
                        defectImage.IsLastImage = true;
                        listDefectImg.Add(defectImage);
                    }

                    // A row with no inspect-required pitches that is not the last row leaves the
                    // list empty, so nothing is sent.
                    if (listDefectImg.Count > 0)
                    {
                        DTime.SetTimer("Simulate_Test");
                        OnDefectResultReported(listDefectImg);
                        Log.Info(this, "Send DIE images to result thread. Count = {0}", listDefectImg.Count);
                        // The same list instance is refilled for the next row, so it is emptied
                        // right after the report.
                        listDefectImg.Clear();
                        Thread.Sleep(100);
                    }

                    // Counted after the batch is sent, so FinishedStripeCnt over
                    // RequiredScanStripeCnt reflects rows already delivered.
                    m_Cur_defectData.FinishedStripeCnt++;
                    WaitForResume();

                    Thread.Sleep(200);

                    args.BeginTime = DTime.Ticks;
                    // Shows the wafer ID and scanned/total stripes. With start.Y 3, row 5 and
                    // end.Y 7, the counts read "  3/5", the first padded to width 3.
                    args.Message = string.Format("{0}: 已扫描/总条带:{1,3}/{2}", m_current_wafer.WaferID, row - start.Y + 1, end.Y - start.Y + 1);
                    OnProgressChanged();

                    // A raised exit flag already added the end marker earlier in this iteration. A
                    // halt alone breaks out without appending one.
                    if (halted) break;
                    if (m_InspThdExitFlag) break;
                }

                // Reached only when the loop finishes or breaks normally. An exception skips it.
                m_EventZScanCompleted.Set();
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Doubles backslashes first, then single quotes, so the quotes added later are not
        /// re-escaped. "a'b\c" becomes "a''b\\c", fit for a single-quoted MySQL literal. Null
        /// returns null, which string.Format renders as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 上传Inspect TASK状态
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <param name="iState"></param>
        /// <param name="dbConn"></param>
        /// <returns></returns>
        public int UpdateTaskState(string strTaskName, int iState, CommonInterface dbConn)
        {
            // Returns 0 on commit, 1 when there is no current defect data, 2 when the connection
            // is null, and -1 when any SQL step fails. In the two guard cases nothing is written.
            string sqlCmd = "";
            try
            {
                var taskName = strTaskName;
                // Checked before the connection, so missing defect data wins and returns 1 even
                // when dbConn is also null.
                if (m_Cur_defectData == null)
                {
                    AT.Logging.Log.Error(this, "D2DScaningInspectWorker", "D2DScaningInspectWorker::UpdateTaskState() m_Cur_defectData is null");
                    return 1;
                }

                if (dbConn == null)
                {
                    AT.Logging.Log.Error(this, "D2DScaningInspectWorker", "D2DScaningInspectWorker::UpdateTaskState() dbConn is null");
                    return 2;
                }
                // The state, end time and lot updates share one transaction, so they commit
                // together or are rolled back together.
                dbConn.BeginTrans();
                sqlCmd = string.Format("update tbl_inspection_task set state = {0}  where `name` = '{1}' ", iState, EscapeSqlText(taskName));
                dbConn.Execute(sqlCmd);
                // Only Failed, Aborted and Completed set end times and close the lot. Other states
                // change just the state column.
                if (iState == (int)E_VsEqpTaskState.Failed || iState == (int)E_VsEqpTaskState.Aborted || iState == (int)E_VsEqpTaskState.Completed)
                {
                    // The end time is the local clock formatted yyyy-MM-dd HH:mm:ss, the same
                    // format used for the lot row.
                    sqlCmd = "update tbl_inspection_task set endtime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where name ='" + EscapeSqlText(taskName) + "'";
                    dbConn.Execute(sqlCmd);

                    //use lot task state instead tasker job's

                    sqlCmd = string.Format("UPDATE `tbl_inspection_lot` SET task_state = '1', end_time='{0:yyyy-MM-dd HH:mm:ss}' WHERE id='{1}'", DateTime.Now, EscapeSqlText(lotGuid));
                    // Updates the lot identified by the lotGuid field, not by a parameter, and
                    // sets its task_state to '1'.
                    dbConn.Execute(sqlCmd);

                }

                dbConn.CommitTrans();
            }
            catch (Exception e)
            {
                try
                {
                    // Rollback has its own try, so a failed rollback is logged and the method
                    // still returns -1 after logging the original error.
                    dbConn.RollbackTrans();
                }
                catch (Exception ex)
                {
                    AT.Logging.Log.Error("D2DScaningInspectWorker", "D2DScaningInspectWorker::dbConn.RollbackTrans() failed. Msg={0}", ex.Message);
                }
                AT.Logging.Log.Error("D2DScaningInspectWorker", "D2DScaningInspectWorker::UpdateTaskState() failed. Msg={0}", e.Message);
                return -1;
            }
            finally
            {
            }
            return 0;
        }
        /// <summary>
        /// Opens its own connection and sums scanned and good dice over the lot's tasks in state
        /// "1". It then writes total, NG dice, yield and end time to the lot row. The connection is
        /// closed in finally, even on error.
        /// </summary>
        private void UpdateLotSummary(string lotGuid)
        {
            CommonInterface dbconn = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
            try
            {
                string sqlcmd = "SELECT * FROM `tbl_inspection_task` WHERE `lot_guid` = '" + EscapeSqlText(lotGuid) + "'";
                DataTable dt = dbconn.ExeForDtl(sqlcmd);
                int total_scannedDie = 0, total_good_die = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // Only state text "1" counts toward the lot. Tasks in any other state are
                    // logged as unfinished and add nothing.
                    if (dr["state"].ToString() == "1")
                    {
                        Log.Info(this, string.Format("计算Lot良率：检测任务 {0} 完成", dr["name"]));
                        try
                        {
                            int inspectedDie, goodDie;
                            // A task counts only if both columns parse. DBNull converts to an
                            // empty string, which fails TryParse, so a task with either column
                            // null is skipped entirely.
                            if (int.TryParse(dr["scanned_dice"].ToString(), out inspectedDie) && int.TryParse(dr["good_dice"].ToString(), out goodDie))
                            {
                                total_scannedDie += inspectedDie;
                                total_good_die += goodDie;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(this, "更新良率汇总表失败:", ex);
                        }
                    }
                     else
                        Log.Info(this, string.Format("计算Lot良率：检测任务 {0} 未完成", dr["name"]));
                }

                float lot_yield = 0;
                Log.Info(this, string.Format("scanned die:{0},good die:{1}", total_scannedDie, total_good_die));

                // Yield stays 0 when either total is zero, which also avoids dividing by zero. 950
                // good of 1000 gives 0.95, and 1 of 3 gives 0.3333 after rounding to four places.
                if (total_scannedDie != 0 && total_good_die != 0)
                {
                    lot_yield = (float)Math.Round((double)((float)total_good_die / (float)total_scannedDie), 4);//小数点后，四舍五入并保留小数点后4位
                }

                Log.Info(this, string.Format("cal lot yield :{0}", lot_yield));

                // NG dice is scanned minus good: 1000 scanned and 950 good give 50.
                int _total_ng_die = total_scannedDie - total_good_die;

                // Writes the totals, NG count, yield and end time, and sets task_state to '1'
                // again. This runs even when no task was counted, giving zeros.
                sqlcmd = string.Format("UPDATE `tbl_inspection_lot` SET total_die = {0},total_ng_die={1},yield ={2} , end_time='{3:yyyy-MM-dd HH:mm:ss}', task_state='1' WHERE id='{4}' "
                    , total_scannedDie, _total_ng_die, lot_yield, DateTime.Now, EscapeSqlText(lotGuid));
                dbconn.Execute(sqlcmd);
            }
            catch (Exception ex)
            {
                Log.Error(this, "update lot summary error", ex);
            }
            finally
            {
                dbconn.Close();
            }
        }
        /// <summary>
        /// 更新片子的汇总，检测数据
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <returns></returns>
        public int UpdateWafersSummary(string strTaskName)
        {
            // Returns 0 after the task row is written, 1 when there is no current defect data, and
            // -1 on failure. The finally block runs the lot roll-up in every case.
            string sqlCmd = "";
            if (m_DBConResultThd == null)
            {
                // Created on first use and kept in m_DBConResultThd for later calls. This method
                // does not close it.
                m_DBConResultThd = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationManager.AppSettings["ConnStrLibrary"]);
            }
            try
            {
                var taskName = strTaskName;
                // Returns before any write, but the finally block still recalculates the lot
                // summary.
                if (m_Cur_defectData == null)
                    return 1;

                double Yield = 0;
                if (m_Cur_defectData.TotalInspectedDie != 0)
                {
                    // Good-die yield is (inspected − defect) / inspected, rounded to four places.
                    // 500 inspected with 12 defective gives 488/500 = 0.976. Zero inspected leaves
                    // it 0.
                    Yield = Math.Round((m_Cur_defectData.TotalInspectedDie - m_Cur_defectData.TotalDefectDie) * 1.0f / m_Cur_defectData.TotalInspectedDie, 4);//小数点后，四舍五入并保留小数点后4位
                }
                // good_dice is written as inspected minus defective. UpdateLotSummary reads this
                // column and scanned_dice back, so this write must land before the lot roll-up in
                // finally.
                sqlCmd = string.Format("update tbl_inspection_task set total_dice={0}, scanned_dice={1}, good_dice={2},bad_dice={3}, yield={4}  where name = '{5}' "
                    , m_Cur_defectData.TotalNeedToInspectDie, m_Cur_defectData.TotalInspectedDie, m_Cur_defectData.TotalInspectedDie - m_Cur_defectData.TotalDefectDie, m_Cur_defectData.TotalDefectDie, Yield, EscapeSqlText(taskName));
                m_DBConResultThd.Execute(sqlCmd);

                //wafers解绑任务后，lot统计汇总与每片wafer无关;统计task与lot统计汇总关联
                m_current_wafer.Tag = new Tuple<float, int, int, string, string>(recipe.InspectSetupPara.LotYieldThreshold, m_Cur_defectData.TotalInspectedDie, m_Cur_defectData.TotalDefectDie, taskName, lotGuid);
            }
            catch (Exception e)
            {
                Log.Error("D2DScaningInspectWorker", "UpdateWafersSummary() failed. Msg={0}", e.Message);
                return -1;
            }
            finally
            {
                // Running the roll-up in finally recomputes the lot totals whether the task update
                // succeeded, failed, or returned early.
                UpdateLotSummary(lotGuid);
            }
            return 0;
        }

        private void StartInspect()
        {
            // Marks the task as started before any scanning.
            StripInspectManagement.GetInstance().SetTaskStart();
            m_EventZScanCompleted.Reset();
            // Any craft other than Threed takes the image inspection path. Only Threed runs
            // StartInspect3D.
            if (recipe.SetupParamSetting.WaferSetting.InspectCraft != InspectCraft.Threed)
            {
                StartInspectPic();
            }
            else
            {
                StartInspect3D();
            }

            // No try block surrounds the inspection calls, so an exception from either skips this
            // Set and leaves the event reset.
            m_EventZScanCompleted.Set();
        }

        /// <summary>
        /// 提前预加载模版
        /// </summary>
        private void PreLoadModel()
        {
            //加载默认模版


            var image = recipe.AlignmentSetting.Dict_align_pattern["left"].Pattern;
            // The "left" pattern is read with the dictionary indexer, so a recipe without that key
            // throws KeyNotFoundException here. The pattern is cast to Bitmap before conversion to
            // a HALCON image.
            var orgImage = ImageProcessor.Bitmap8toHImage((System.Drawing.Bitmap)image);

            HObject ho_Regions;
            HObject ho_Inspect;

            //在内存加载模版，保持寻边和解定位稳定,融合模加right和right-coarse模版大小不一致写死模版大小
            HTuple timeoutValue = 20;

            HTuple contrValue = 10;

            // In HALCON's inspect_shape_model parameter order, the fourth argument is the number
            // of pyramid levels and the fifth is the contrast. So contrValue gives 10 levels and
            // timeoutValue a contrast of 20.
            HOperatorSet.InspectShapeModel(orgImage, out ho_Regions, out ho_Inspect, contrValue, timeoutValue);
            HalconModelPreload.Enabled = true;

            // Angles are in radians. The search starts at -0.2 and spans tmax − tmin = 0.59, so it
            // covers about -11.5° to 22.3°.
            double tmin = -0.2, tmax = 0.39;

            if (image != null)
            {
                // Builds an NCC model with automatic pyramid levels and angle step. "use_polarity"
                // requires matches to keep the template's light/dark polarity. The model ID goes
                // into the shared HalconModelPreload field, and its enabled flag is set after
                // creation.
                HOperatorSet.CreateNccModel(orgImage,
                "auto", tmin, tmax - tmin, "auto", "use_polarity",
                out HalconModelPreload.LeftModelID);
                HalconModelPreload.LeftEnabled = true;
                Log.Info(this, "PreLoadModel", "Left");
            }

            // "right" is also read with the indexer and so must exist in the recipe. The coarse
            // patterns below are optional and guarded by ContainsKey.
            image = recipe.AlignmentSetting.Dict_align_pattern["right"].Pattern;
            if (image != null)
            {
                orgImage = ImageProcessor.Bitmap8toHImage((System.Drawing.Bitmap)image);
                HOperatorSet.CreateNccModel(orgImage,
                "auto", tmin, tmax - tmin, "auto", "use_polarity",
                out HalconModelPreload.RightModelID);

                HalconModelPreload.RightEnabled = true;
                Log.Info(this, "PreLoadModel", "right");
            }

            // When the left_coarse key is absent or its pattern is null, no coarse model is built
            // and LeftCoarseEnabled is left unchanged.
            if (recipe.AlignmentSetting.Dict_align_pattern.ContainsKey("left_coarse"))
            {
                image = recipe.AlignmentSetting.Dict_align_pattern["left_coarse"].Pattern;

                if (image != null)
                {
                    orgImage = ImageProcessor.Bitmap8toHImage((System.Drawing.Bitmap)image);
                    HOperatorSet.CreateNccModel(orgImage,
                    "auto", tmin, tmax - tmin, "auto", "use_polarity",
                    out HalconModelPreload.LeftCoarseModelID);
                    HalconModelPreload.LeftCoarseEnabled = true;
                    Log.Info(this, "PreLoadModel", "LeftCoarseEnabled");
                }
            }

            // The right_coarse model follows the same rule: it is skipped when the key is missing
            // or its pattern is null.
            if (recipe.AlignmentSetting.Dict_align_pattern.ContainsKey("right_coarse"))
            {
                image = recipe.AlignmentSetting.Dict_align_pattern["right_coarse"].Pattern;

                if (image != null)
                {
                    orgImage = ImageProcessor.Bitmap8toHImage((System.Drawing.Bitmap)image);
                    HOperatorSet.CreateNccModel(orgImage,
                    "auto", tmin, tmax - tmin, "auto", "use_polarity",
                    out HalconModelPreload.RightCoarseModelID);

                    HalconModelPreload.RightCoarseEnabled = true;
                    Log.Info(this, "PreLoadModel", "right_coarse");
                }
            }
        }


    }


}
