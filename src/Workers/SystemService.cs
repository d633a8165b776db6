/*
 * Old inspection tasks are purged on a schedule. A timer started by InitializeService reads the
 * "CleanHistoryDays" retention setting and hands it to a background thread. That thread finds
 * tasks whose begin time is older than the cutoff, deletes each task row, drops that task's two
 * defect tables and removes its image folder under the data path. One shared instance comes from
 * GetInstance, and UnloadService stops the timer. A helper also reports free space, in megabytes,
 * on the drive holding a given path.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AT.Settings;

namespace AT.Workflow.Workers
{
    public class SystemService : IService
    {
        #region Fields
            /// <summary>
            /// A new timer is created each time InitializeService runs while m_bInit is false.
            /// UnloadService only stops the timer.
            /// </summary>
            private System.Windows.Forms.Timer timer;
            private int iCount = 0;
            private WorkflowSetting _workflowSetting = null;
        #endregion

        #region Event & Delegate
        #endregion

        #region <==== Property ====>

        #endregion

        #region <==== Constructor ====>
        #endregion

        #region <==== Methods ====>
        public event EventHandler Initialize;

        public event EventHandler Unload;
        #endregion

        #region Functions

        private static SystemService instance;

        /// <summary>
        /// The instance is created on the first call, and the same object is returned after that.
        /// </summary>
        public static SystemService GetInstance()
        {
            if (instance == null)
            {
                if (instance == null)
                {
                    instance = new SystemService();
                }
            }
            return instance;
        }

        /// <summary>
        /// This flag keeps repeated InitializeService calls from starting a second timer.
        /// UnloadService clears it so a later call starts a new timer.
        /// </summary>
        private bool m_bInit = false;
        public void InitializeService()
        {
            if (!m_bInit)
            {
                Logging.Log.Info(this, "SystemService", "Initialize System Service");
                // The clean-up of old inspection tasks runs every hour on a worker thread.
                timer = new System.Windows.Forms.Timer { Interval = 3600000 };
                timer.Tick += SystemCleanup;
                timer.Start();
                m_bInit = true;
            }
            // The event is raised on every call, even when the service was already initialized.
            Initialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tasks older than the app setting "CleanHistoryDays" are removed on a worker thread;
        /// without the setting OnCleanHandle gets no parameter.
        /// </summary>
        private void SystemCleanup(object sender, EventArgs e)
        {
            string days = System.Configuration.ConfigurationManager.AppSettings["CleanHistoryDays"];
            // For example, a setting of "30" passes object[] { 30 } to the thread.
            new Thread(OnCleanHandle) { IsBackground = true }.Start(days == null ? null : new object[] { int.Parse(days) });
        }

        /// <summary>
        /// 清除历史报表
        /// </summary>

        private void OnCleanHandle(object objPara)
        {
            // A null parameter means the setting was absent, so nothing is deleted.
            if (objPara == null) return;

            object[] para = (object[])objPara;
            CleanHistoryRpt((int)para[0]);
        }

        private void CleanHistoryRpt(int iSafeDays)
        {
            string recPath = Global.DataPath;
            var _Common = Storm.DAO.CommonFactory.CreateInstance(Storm.DAO.CommonData.MYSQL, System.Configuration.ConfigurationSettings.AppSettings["ConnStrLibrary"]);
            string sDate = System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            // The cutoff is the current moment minus whole days, with the time of day kept. With
            // 30, a task that began 30 days and one minute ago qualifies.
            DateTime dT = DateTime.Now - new TimeSpan(iSafeDays, 0, 0, 0);
            // Text begin times are parsed with STR_TO_DATE before comparing, and rows come oldest
            // first.
            string sqlStr = "select task_guid, name, begintime from tbl_inspection_task " +
                " where STR_TO_DATE(`begintime`,'%Y-%m-%d %H:%i:%s') < " + string.Format("STR_TO_DATE('{0}','%Y-%m-%d %H:%i:%s')",
                                 dT.ToString("yyyy-MM-dd HH:mm:ss")) + " order by `begintime` ";
            string sqlDelate = "";
            string FolderStr = "";
            try
            {
                var dt = _Common.ExeForDtl(sqlStr);
                Logging.Log.Info(this, "SystemService::CleanHistoryRpt:SaveDays:{0}", iSafeDays);
                foreach (DataRow row in dt.Rows)
                {
                    var taskGuid = row["task_guid"].ToString();
                    var taskName = row["name"].ToString();

                    // Backslashes and single quotes are doubled so the GUID stays inside the MySQL
                    // string literal.
                    sqlDelate = "delete from tbl_inspection_task where task_guid= '" + taskGuid.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    _Common.Execute(sqlDelate);

                    // Table names use the trimmed task name with backticks doubled. "if exists"
                    // lets tasks without these tables pass.
                    sqlDelate = string.Format(" drop table if exists `tbl_defect_image_{0}`", taskName.Trim().Replace("`", "``"));
                    _Common.Execute(sqlDelate);

                    sqlDelate = string.Format(" drop table if exists `tbl_defect_item_{0}`", taskName.Trim().Replace("`", "``"));
                    _Common.Execute(sqlDelate);

                    Thread.Sleep(100);
                    Logging.Log.Info(this, "SystemService::CleanHistoryRpt : Delete task from DB task= [{0}]", taskName);

                    // The folder is DataPath\Inspect_image\<first ten characters of
                    // begintime>\<name>. Those characters are the yyyy-MM-dd date part when
                    // begintime uses the queried format.
                    FolderStr = Path.Combine(Global.DataPath, "Inspect_image", row["begintime"].ToString().Substring(0, 10), taskName);                
                    // The result is ignored, so a missing folder is only logged and the loop moves
                    // on.
                    DeleteFiles(FolderStr);     
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop. Rows already handled stay deleted, and the
                // connection is still closed in finally.
                Logging.Log.Error("this", "SystemService::CleanHistoryRpt:Catch a Exception. Msg:{0} ", e.Message);
            }
            finally
            {
                _Common.Close();
            }
        }

        /// <summary>
        /// 清空一个文件夹所有子文件夹与文件
        /// </summary>
        /// <param name="path"></param>
        public bool DeleteFiles(string path)
        {
            // Files in this folder are deleted first. Subfolders whose names contain neither "$"
            // nor "Boot" are then cleared recursively, and finally the folder itself is removed.
            if (Directory.Exists(path) == false)
            {
                Logging.Log.Error("this", "SystemService::CleanHistoryRpt:DeleteFiles path is not exists:{0} ", path);
                return false;
            }
            DirectoryInfo fileInfo = new DirectoryInfo(path);
            FileInfo[] files = fileInfo.GetFiles();
            try
            {
                foreach (var item in files)
                {
                    File.Delete(item.FullName);
                }
                if (fileInfo.GetDirectories().Length > 0)
                {
                    foreach (var item in fileInfo.GetDirectories())
                    {
                        if (item.ToString().Contains("$") == false && item.ToString().Contains("Boot") == false)
                            DeleteFiles(Path.Combine(fileInfo.ToString(), item.ToString()));
                    }
                }
                // Directory.Delete is not recursive. If a skipped subfolder remains, it throws and
                // the method returns false.
                Directory.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取本地硬盘的剩余储存空间, 返回  M
        /// </summary>
        /// <returns></returns>
        public static long GetHardDiskFreeSpaceM(string str_HardDiskName)
        {
            long totalFreeSpace = 0;
            // GetPathRoot turns "D:\data\x" into "D:\", which matches the form of DriveInfo.Name.
            str_HardDiskName = Path.GetPathRoot(str_HardDiskName);
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    // Integer division truncates, so 1.5 MB free reports as 1. If no drive
                    // matches, 0 is returned.
                    totalFreeSpace = drive.TotalFreeSpace / (1024 * 1024);
                }
            }
            return totalFreeSpace;
        }

        #endregion Functions




        public void UnloadService()
        {
            // If InitializeService never ran, this returns without raising Unload.
            if (timer == null)
            {
                return;
            }
            timer.Stop();
            m_bInit = false;
            Logging.Log.Info(this, "Unload  System Service");
            Unload?.Invoke(this, EventArgs.Empty);
        }
    }
}
