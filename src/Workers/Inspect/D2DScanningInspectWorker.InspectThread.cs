/*
 * Runs the inspection thread's per-wafer cycle and turns the core's result images into database
 * rows. Thread_Inspect waits on m_EventResultCompleted, takes the next wafer from the hand-placed
 * list or the loader, calls OpenTask to name the task and write its rows, then scans.
 * ProcessOneImage files each image under its die in m_Cur_defectData and, through AddDefectRows,
 * queues parameterised value groups in m_strInsertSqls and m_InsertParams, which UpdateDefect2DB
 * sends as one INSERT and then clears. UpdateWaferMapTable rewrites the task's wafer map rows. The
 * task name and day table names set by OpenTask are shared state that every later write for that
 * wafer uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using AT.Logging;
using AT.Misc;
using AT.Products.Devices;
using Picasso.General.Model;
using Storm.DAO;
using Storm.Defect;
using Storm.Die;
using Media3D = System.Windows.Media.Media3D;

namespace AT.Workflow.Workers.Inspect
{
    /// <summary>
    /// The per-wafer loop and the result bookkeeping (task rows, defect rows, wafer map rows).
    /// </summary>
    internal partial class D2DScanningInspectWorker : IInspectWorker
    {
        /// <summary>
        /// Raised by OnUpdateUI with the current wafer's defect data.
        /// </summary>
        public event UpdateUIHandle UpdateUI;

        /// <summary>
        /// The 18 column names, in the same order as the values array built in AddDefectRows; a new
        /// column needs its value at the same position there, or every later value lands in the
        /// wrong column.
        /// </summary>
        private const string DefectColumns = "task_name,defect_id,die_id,image_path,scan_stripe,image_in_die_row,image_in_die_col,in_pic_position,stage_position,relative_position,defect_type,defect_user_type,defect_status,defect_status_str,Reserved,entity_type,entity_val,meas_result_OK_flag";
        private readonly Dictionary<string, object> m_InsertParams = new Dictionary<string, object>();

        private List<System.Drawing.Point[]> ListScanField
        {
            get { return _listScanField; }
        }

        private Media3D.Point3D[] ListScanFieldCircle
        {
            get { return _listScanFieldCircle; }
            set { _listScanFieldCircle = value; }
        }

        /// <summary>
        /// 检测线程: one pass per wafer — wait for the wafer (in manual load, take the next one placed by hand), open its task, build the scan, scan the
        /// strips, eject. The result thread closes each wafer; the next wafer starts only after that.
        /// </summary>
        private void Thread_Inspect()
        {
            try
            {
                while (true)
                {
                    // The previous wafer's results are written before the next wafer starts.
                    m_EventResultCompleted.WaitOne();
                    // A set halted flag ends the loop here, before another wafer is taken, and the
                    // exit below then skips FinishedAll.
                    if (halted) break;

                    if (IsManualLoad)
                    {
                        // Manual load: the wafers placed by hand (m_list4ManualLoad) in turn, each already on the stage.
                        if (m_list4ManualLoad.Count == 0) break;
                        // Taken from the front, so hand-placed wafers run in list order; an empty
                        // list ends the run like a finished lot.
                        m_current_wafer = m_list4ManualLoad[0];
                        m_list4ManualLoad.RemoveAt(0);
                        m_current_wafer.ScanState = enWaferScanState.Scanning;
                    }
                    else
                    {
                        // A non-zero result from WaitWaferLoaded ends the whole run; in simulation
                        // the wafer is then read from the simulated inspector's stage.
                        if (WaitWaferLoaded() != 0) break;
                        if (Global.IsSimulate)
                        {
                            m_current_wafer = Picasso.Auto.Device.WaferInspector.Instance.WaferOnStage;
                        }
                    }
                    // A missing wafer or one not in the Scanning state ends the run instead of
                    // being skipped.
                    if (m_current_wafer == null || m_current_wafer.ScanState != enWaferScanState.Scanning) break;

                    m_current_wafer.ScanBegin1 = DateTime.Now;
                    OpenTask(m_current_wafer);
                    // Built after OpenTask because it takes the m_TaskName that OpenTask has just
                    // set.
                    m_Cur_defectData = new WaferDefectData(m_TaskName, recipe);
                    InitializeLogWriter();
                    RecordPluginSettings();
                    OnStartAWafer(m_current_wafer);

                    // When the scan data cannot be prepared, the wafer is closed as failed and the
                    // loop waits for the next one.
                    if (InitInspectData() != 0)
                    {
                        OnOneWaferFailed();
                        continue;
                    }

                    if (Global.IsSimulate)
                    {
                        Simulate_Test();
                    }
                    else
                    {
                        StartInspect();
                    }
                    // A halt during the scan leaves before OnAWaferScanFinished, so the wafer is
                    // not closed as scanned here.
                    if (halted) break;

                    OnAWaferScanFinished(true);
                }
                // Reached on a normal end (no hand-placed wafer left, loader wait failed, or a
                // wafer not in Scanning): worker threads are ended and FinishedAll is raised; a
                // halt skips both.
                if (!halted)
                {
                    ExitAllIThread();
                    if (FinishedAll != null)
                    {
                        FinishedAll(this, EventArgs.Empty);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Nothing to do;
            }
            catch (Exception ex)
            {
                // Any other exception ends the loop: it is logged, reported through OnException
                // and OnFailed(false), and FinishedAll is not raised.
                Log.Error(this, ex);
                OnException(this, ex);
                OnFailed(false);
            }
        }

        /// <summary>
        /// Names the wafer's task, writes its task row (and the lot row for a new lot), creates the
        /// day tables and the task folder that holds the recipe the report reads back.
        /// </summary>
        private void OpenTask(WaferData wafer)
        {
            // One timestamp names the task and picks both day tables and the image folder, so they
            // agree even when the wafer starts just before midnight.
            DateTime begin = DateTime.Now;
            string lotId = wafer.ParentLot != null ? wafer.ParentLot.LotID : "";
            // The name is also a folder and file name below, hence ReplaceBadCharOfFileName; a
            // wafer with no parent lot gives a name starting with an underscore.
            m_TaskName = ReplaceBadCharOfFileName(string.Format("{0}_{1}_{2:yyyyMMddHHmmss}", lotId, wafer.WaferID, begin));
            m_CurWaferMapTblName = "tbl_inspection_wafermap_" + begin.ToString("yyyyMMdd");
            m_CurWaferDefectTblName = "tbl_inspection_waferdefect_" + begin.ToString("yyyyMMdd");

            // The recipe copy is written before the connection check, so the task folder exists
            // even when no rows can be recorded.
            string taskPath = Path.Combine(Global.DataPath, "Inspect_image", begin.ToString("yyyy-MM-dd"), m_TaskName);
            Directory.CreateDirectory(taskPath);
            ObjectSerializer.Serialize(Path.Combine(taskPath, m_TaskName + ".rcp"), recipe);

            // Without the connection no rows or tables are written, but m_TaskName and the table
            // names are already set for the later writes.
            if (m_DBConInspThd == null)
            {
                Log.Error(this, "OpenTask", "no database connection, task {0} is not recorded.", m_TaskName);
                return;
            }
            // Table names cannot be bound as parameters, so they are concatenated from the fixed
            // prefix and the date; CREATE TABLE ... LIKE copies the template's structure, and IF
            // NOT EXISTS makes the call for every wafer harmless.
            m_DBConInspThd.Execute("CREATE TABLE IF NOT EXISTS `" + m_CurWaferMapTblName + "` LIKE `tbl_inspection_wafermap`");
            m_DBConInspThd.Execute("CREATE TABLE IF NOT EXISTS `" + m_CurWaferDefectTblName + "` LIKE `tbl_inspection_waferdefect`");

            // A lot row is written when the lot id differs from the previous wafer's or no lot
            // GUID exists yet: wafers of lot A, A, B, A give three lot rows, the second A row with
            // a new GUID.
            if (lotId != lastLotId || string.IsNullOrEmpty(lastLotGUID))
            {
                lastLotId = lotId;
                lastLotGUID = Guid.NewGuid().ToString();
                m_DBConInspThd.Execute("INSERT INTO `tbl_inspection_lot` (id, lotid, recipe_name, total_die, total_ng_die, yield, begin_time, end_time, task_state) VALUES (@p0, @p1, @p2, 0, 0, 0, @p3, '', '0')",
                    new Dictionary<string, object> { { "@p0", lastLotGUID }, { "@p1", lotId }, { "@p2", recipe.RecipeName }, { "@p3", begin.ToString("yyyy-MM-dd HH:mm:ss") } });
            }
            lotGuid = lastLotGUID;

            // The task row starts with zero counts, an empty end time and state Inspecting; its
            // task_guid is new and not kept, so later updates must find the task by its name.
            m_DBConInspThd.Execute("INSERT INTO `tbl_inspection_task` (task_guid, name, task_desc, lotid, waferid, total_dice, scanned_dice, good_dice, bad_dice, yield, begintime, endtime, state, operator_id, lot_guid) VALUES (@p0, @p1, @p2, @p3, @p4, 0, 0, 0, 0, 0, @p5, '', @p6, @p7, @p8)",
                new Dictionary<string, object> { { "@p0", Guid.NewGuid().ToString() }, { "@p1", m_TaskName }, { "@p2", recipe.RecipeName }, { "@p3", lotId }, { "@p4", wafer.WaferID },
                    { "@p5", begin.ToString("yyyy-MM-dd HH:mm:ss") }, { "@p6", (int)DefectResultState.Inspecting }, { "@p7", Global.CurrentAccount != null ? Global.CurrentAccount.ID : "" }, { "@p8", lotGuid } });
        }

        private void OnUpdateUI()
        {
            if (UpdateUI != null)
            {
                UpdateUI(m_Cur_defectData, true);
            }
        }

        /// <summary>
        /// Takes one image of the core's result into the wafer data and queues its defect rows.
        /// </summary>
        private void ProcessOneImage(DefectImageInfo image)
        {
            if (image == null) return;
            // The last-image marker carries no die data; it only sets m_bReceivedLastImage.
            if (image.IsLastImage)
            {
                m_bReceivedLastImage = true;
                return;
            }
            // The die is looked up by the image's global grid position; an image of a die outside
            // the inspection map is logged and dropped with all its defects.
            DieData die = m_Cur_defectData[image.GridInGlobal.Rows, image.GridInGlobal.Cols];
            if (die == null)
            {
                Log.Error(this, "ProcessOneImage", "die {0} is not an inspected die.", image.GridInGlobal);
                return;
            }
            foreach (DefectItem item in image.ListDefects)
            {
                // Defects and OK-die items draw from the same m_defectSeq, so each item gets its
                // own id, shared by all of its entity rows.
                item.Id = m_defectSeq++;
                AddDefectRows(image, item, false);
            }
            // OK-die items are recorded only for an image without defects, and their rows default
            // to OK flag 0.
            if (!image.HasDefect)
            {
                foreach (DefectItem item in image.ListOKDie)
                {
                    item.Id = m_defectSeq++;
                    AddDefectRows(image, item, true);
                }
            }
            // The image is added to its die after its rows are queued, whether or not it has
            // defects.
            die.AddDefectImage(image);
        }

        /// <summary>
        /// One row per measured entity of the defect, in the form FormDefectView reads back.
        /// </summary>
        private void AddDefectRows(DefectImageInfo image, DefectItem item, bool bGoodDie)
        {
            Rectangle rc = item.Defect_rect_In_Pic;
            string inPic = string.Format("{0},{1},{2},{3}", rc.X, rc.Y, rc.Width, rc.Height);
            // Defects default to flag 1 and OK-die items to 0; the measurement types below replace
            // this with their own result.
            int okFlag = bGoodDie ? 0 : 1;
            float reserved = 0;
            List<KeyValuePair<Entity_type, float>> entities = new List<KeyValuePair<Entity_type, float>>();
            // The type decides how many rows the item gets: a Mura defect yields three (area, gray
            // level, diagonal), QPEM_Focused two, Bump two, and any unlisted type one with the
            // area.
            switch (item.Defect_type)
            {
                case DefectType.Intense_Scratch:
                case DefectType.Fairint_Scratch:
                case DefectType.Mura:
                case DefectType.Smura:
                case DefectType.LineGoodDie:
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Area_um2, item.Defect_size_area));
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Gray_level, item.Defect_gray_avg));
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Diagonal_um, item.Defect_size_diagonal));
                    break;
                case DefectType.QPEM_Focused:
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Area_um2, item.Defect_size_area));
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Diagonal_um, item.Defect_size_diagonal));
                    break;
                case DefectType.MarkDefect:
                    // Measurement types store their measured points in in_pic_position instead of
                    // the rectangle, and -1 as the value when the edge search failed.
                    inPic = string.Format("{0},{1},{2},{3}", item.MeasResultStart.X, item.MeasResultStart.Y, item.MeasResultEnd.X, item.MeasResultEnd.Y);
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Diagonal_um, item.FindEdgeOK ? item.MeasureDistance : -1f));
                    okFlag = item.MeasResultOK ? 0 : 1;
                    // Only MarkDefect fills Reserved; every other type writes 0.
                    reserved = item.ReferenceValue;
                    break;
                case DefectType.Bump:
                    // Bump stores the start point and the diameter; BumpNg below stores the start
                    // point and the rectangle width.
                    inPic = string.Format("{0},{1},{2}", item.MeasResultStart.X, item.MeasResultStart.Y, item.CircleDiameter_um);
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Diameter_um, item.FindEdgeOK ? item.CircleDiameter_um : -1f));
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Circularity, item.Circularity));
                    okFlag = item.MeasResultOK ? 0 : 1;
                    break;
                case DefectType.BumpNg:
                    inPic = string.Format("{0},{1},{2}", item.MeasResultStart.X, item.MeasResultStart.Y, rc.Width);
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.WIDTH, item.FindEdgeOK ? item.MeasureDistance : -1f));
                    okFlag = item.MeasResultOK ? 0 : 1;
                    break;
                default:
                    entities.Add(new KeyValuePair<Entity_type, float>(Entity_type.Area_um2, item.Defect_size_area));
                    break;
            }

            // A path under Global.DataPath is stored relative to it, with leading separators
            // removed: DataPath C:\Data and image C:\Data\Inspect_image\a.bmp give
            // Inspect_image\a.bmp; other paths stay as they are.
            string imagePath = image.DefectImage_path ?? "";
            if (imagePath.StartsWith(Global.DataPath, StringComparison.OrdinalIgnoreCase))
            {
                imagePath = imagePath.Substring(Global.DataPath.Length).TrimStart('\\', '/');
            }
            foreach (KeyValuePair<Entity_type, float> entity in entities)
            {
                // Reserved is written with the invariant culture so its decimal separator is
                // always a point.
                object[] values = new object[] { m_TaskName, item.Id, image.GridInGlobal.ToString(), imagePath, image.Pic_stripe, image.GridInDie.Rows, image.GridInDie.Cols, inPic,
                    string.Format("({0},{1})", item.Defect_Pos_In_Stage.X, item.Defect_Pos_In_Stage.Y), string.Format("{0},{1}", item.Defect_Pos_Relative.X, item.Defect_Pos_Relative.Y),
                    (int)item.Defect_type, item.Defect_user_type ?? "", (int)item.Defect_state, item.Defect_state.ToString(), reserved.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    (int)entity.Key, entity.Value, okFlag };
                // Names continue over all queued rows: with 18 values per row the first row uses
                // @p0 to @p17, the second @p18 to @p35.
                string[] names = new string[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    names[i] = "@p" + m_InsertParams.Count;
                    m_InsertParams.Add(names[i], values[i]);
                }
                // Each entity adds one parenthesised group to the VALUES list, and
                // m_iInsValStatementCnt counts the groups.
                m_strInsertSqls += (m_strInsertSqls.Length > 0 ? "," : "") + "(" + string.Join(",", names) + ")";
                m_iInsValStatementCnt++;
            }
        }

        /// <summary>
        /// Writes the queued defect rows of the current wafer in one statement.
        /// </summary>
        private void UpdateDefect2DB()
        {
            // With no queued rows no statement is sent.
            if (m_iInsValStatementCnt == 0) return;
            try
            {
                // The connection is created here on first use from the ConnStrLibrary setting.
                if (m_DBConResultThd == null)
                {
                    m_DBConResultThd = CommonFactory.CreateInstance(CommonData.MYSQL, System.Configuration.ConfigurationManager.AppSettings["ConnStrLibrary"]);
                }
                // All queued rows go out in one INSERT with the shared parameter dictionary.
                m_DBConResultThd.Execute("INSERT INTO `" + m_CurWaferDefectTblName + "` (" + DefectColumns + ") VALUES " + m_strInsertSqls, m_InsertParams);
            }
            catch (Exception ex)
            {
                // A failed insert is only logged; the finally block clears the queue anyway, so
                // those rows are lost.
                Log.Error(this, "UpdateDefect2DB failed. Msg={0}", ex.Message);
            }
            finally
            {
                // Clearing all three together restarts the parameter names at @p0 for the next
                // batch.
                m_strInsertSqls = "";
                m_iInsValStatementCnt = 0;
                m_InsertParams.Clear();
            }
        }

        /// <summary>
        /// One row per inspected die: 0 good, 1 defect, 2 not imaged, 3 not imaged because the wafer was skipped.
        /// </summary>
        private void UpdateWaferMapTable(WaferDefectData defectData)
        {
            // Without a connection nothing is written; unlike UpdateDefect2DB, no connection is
            // created here.
            if (defectData == null || m_DBConResultThd == null) return;
            try
            {
                string values = "";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@task", m_TaskName);
                foreach (DieData die in defectData.DieArray)
                {
                    if (die == null || !die.IsInspectDie) continue;
                    // A die without images gets 3 when any skip cause was recorded, else 2; an
                    // imaged die gets 0 when IsFine, else 1. After Rescan gave up with
                    // RescanTooMore, every die not yet imaged is written as 3.
                    int flag = die.ReceivedPicCount == 0 ? (m_SkipCuase != enSkipCause.none ? 3 : 2) : (die.IsFine ? 0 : 1);
                    // The dictionary already holds @task, so the first die's parameter is @p1.
                    string name = "@p" + parameters.Count;
                    parameters.Add(name, string.Format("{0},{1}", die.Row, die.Col));
                    values += (values.Length > 0 ? "," : "") + "(@task," + name + "," + flag + ")";
                }
                // The task's old rows are deleted first, so a second call for the same task
                // rewrites the map instead of doubling it.
                m_DBConResultThd.Execute("DELETE FROM `" + m_CurWaferMapTblName + "` WHERE task_name = @task", parameters);
                if (values.Length > 0)
                {
                    m_DBConResultThd.Execute("INSERT INTO `" + m_CurWaferMapTblName + "` (task_name, dieid, flag) VALUES " + values, parameters);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged.
                Log.Error(this, "UpdateWaferMapTable failed. Msg={0}", ex.Message);
            }
        }

        /// <summary>
        /// The core reports a strip finished: releases the strip wait in the scan loop.
        /// </summary>
        private void SetRevStripFinished(object sender, EventArgs e)
        {
            m_strip_event.Set();
        }

        /// <summary>
        /// Moves back to the strip's start for another pass. Returns 1 once the same strip was
        /// rescanned more than rescanCount times.
        /// </summary>
        private int Rescan(PointD dstVector, int stripNo)
        {
            // The counter restarts whenever a different strip number arrives, so rescanCount
            // limits passes per strip, not per wafer.
            if (curstrip_no != stripNo)
            {
                curstrip_no = stripNo;
                curCount = 0;
            }
            curCount++;
            // With rescanCount 2, calls for strip 5 count 1 and 2 and move the stage back; the
            // third gives 3 > 2, sets the skip cause and returns 1 without moving.
            if (curCount > rescanCount)
            {
                m_SkipCuase = enSkipCause.RescanTooMore;
                return 1;
            }
            Log.Info(this, "Rescan", "strip {0}, rescan {1}/{2}", stripNo, curCount, rescanCount);
            m_stage.VectorA(dstVector);
            return 0;
        }

        /// <summary>
        /// The 3D line camera runs the same strip loop as the image scan.
        /// </summary>
        private void StartInspect3D()
        {
            // The 3D camera is swapped into camera_line for StartInspectPic and the 2D camera is
            // put back in finally, even when the scan throws; anything reading camera_line
            // meanwhile sees the 3D camera.
            ILineCamera camera2D = camera_line;
            camera_line = camera_line_3d;
            try
            {
                StartInspectPic();
            }
            finally
            {
                camera_line = camera2D;
            }
        }

        /// <summary>
        /// Ends the core's task for this wafer. A failed or halted run also stops the scan object
        /// and lets the result thread close and exit.
        /// </summary>
        private void InnerFinishTask(bool bSucc)
        {
            try
            {
                Die2DieDataManagement.GetInstance().StopInspectTask();
                if (!bSucc)
                {
                    if (Die2DieDataManagement.GetInstance().MScanObject != null)
                    {
                        Die2DieDataManagement.GetInstance().MScanObject.StopScan();
                    }
                    bResultThd_ExitFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not thrown, so a failure while stopping does not reach the
                // caller.
                Log.Error(this, "InnerFinishTask", ex);
            }
        }

        private string ConstructMapFileName()
        {
            // The mask-based name gets the same file-name character replacement as the task name.
            return ReplaceBadCharOfFileName(SetWaferMask());
        }

        /// <summary>
        /// 0 when the active focus reports focus, 1 otherwise.
        /// </summary>
        private int CheckDefocus()
        {
            // With no focus device the result is 1, counted as defocused.
            return (m_hardwareFocus != null && m_hardwareFocus.IsFocus()) ? 0 : 1;
        }
    }
}
