/*
 * A browser for text logs: it lists the folders and the .txt and .log files under one root folder
 * in a tree, shows a chosen file's text in the content box, and shows its details in two status
 * bars. Load picks the root folder, and RefreshTree rebuilds the whole tree from it by calling
 * ExtractAllFiles for the root and then for each subfolder through the recursive AddFolderToNode.
 * The sort tools store a comparison in sortComparison and rebuild the tree. ExtractAllFiles
 * applies that comparison at every folder level, and it stays in force for later rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AT.Workflow.WinForms;
using ATX.Globalization;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;


namespace AT.Workflow.Forms
{
    public partial class FormExposureLogManagement : FormBase
    {
        public FormExposureLogManagement()
        {
            InitializeComponent();
        }
        protected override void TranslateUI()
        {
            this.Text = RX.GetString("AT.Workflow.Forms.FormExposureLogManagement.Text") + " V" + Global.GetFileVersion();
            base.TranslateUI();
        }

        private void tool_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys come from the "treePopup" context menu set up in Load. Other keys fall
            // through the switch and do nothing.
            switch (e.Tool.Key)
            {
                case "time":
                    SortByTime();
                    break;
                case "name":
                    SortByName();
                    break;

                case "size":
                    SortBySize();
                    break;
                case "open":
                    Open();
                    break;
            }
        }

        private void Open()
        {
            // Only the first selected node is used. Folder nodes carry a DirectoryInfo pair, fail
            // the type test and are ignored, so double-clicking a folder opens nothing.
            if (treeFiles.SelectedNodes.Count > 0)
            {
                UltraTreeNode node = treeFiles.SelectedNodes[0];
                if (node.Tag is KeyValuePair<string, FileInfo>)
                {
                    KeyValuePair<string, FileInfo> entry = (KeyValuePair<string, FileInfo>)node.Tag;
                    OpenLogFile(entry.Value);
                }
            }
        }

        private void OpenLogFile(FileInfo fileValue)
        {
            try
            {
                // Encoding.Default is the system's ANSI code page, so files saved in another
                // encoding may show garbled characters. The whole file is read into memory at
                // once.
                using (StreamReader sr = new StreamReader(fileValue.FullName, Encoding.Default))
                {
                    txtContent.Text = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                }
                // The status panels are filled only after a successful read, in the order path,
                // creation date and size in bytes. If the read throws, the panels keep the
                // previous file's values.
                statusFileInfo.Panels[0].Text = fileValue.FullName;
                // .Date drops the time of day, so the text shows midnight, for example "2/3/2020
                // 12:00:00 AM" in an en-US culture.
                statusFileInfo.Panels[1].Text = fileValue.CreationTime.Date.ToString();
                statusFileInfo.Panels[2].Text = fileValue.Length.ToString();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// The order the files of each folder are listed in; null keeps the order they are found in.
        /// </summary>
        private Comparison<KeyValuePair<string, FileInfo>> sortComparison;

        private void SortFiles(Comparison<KeyValuePair<string, FileInfo>> comp)
        {
            // The comparison is kept even when the rebuild below returns early because the folder
            // does not exist, so it also applies to the next successful refresh.
            sortComparison = comp;
            RefreshTree(this.txtFolder.Text);
        }

        private void SortBySize()
        {
            Comparison<KeyValuePair<string, FileInfo>> comp = new Comparison<KeyValuePair<string, FileInfo>>(CompareSize);
            SortFiles(comp);
        }

        private int CompareSize(KeyValuePair<string, FileInfo> x, KeyValuePair<string, FileInfo> y)
        {
            // This sorts by ascending byte length: a 100-byte file comes before a 2048-byte one.
            // List.Sort is not stable, so files of equal size may come out in any order.
            if (x.Value.Length > y.Value.Length)
                return 1;
            else if (x.Value.Length < y.Value.Length)
                return -1;
            else
                return 0;
        }

        private void SortByName()
        {
            Comparison<KeyValuePair<string, FileInfo>> comp = new Comparison<KeyValuePair<string, FileInfo>>(CompareFileName);
            SortFiles(comp);
        }

        private int CompareFileName(KeyValuePair<string, FileInfo> x, KeyValuePair<string, FileInfo> y)
        {
            // The key is the full path, but every file sorted together comes from the same folder,
            // so only the file names decide the order. The comparison is culture-sensitive and
            // case-sensitive.
            return string.Compare(x.Key, y.Key);
        }

        private void SortByTime()
        {
            Comparison<KeyValuePair<string, FileInfo>> comp = new Comparison<KeyValuePair<string, FileInfo>>(CompareCreateTime);
            SortFiles(comp);
        }

        private int CompareCreateTime(KeyValuePair<string, FileInfo> x, KeyValuePair<string, FileInfo> y)
        {
            // This sorts by ascending creation time, so the oldest file comes first.
            if (x.Value.CreationTime > y.Value.CreationTime)
                return 1;
            else if (x.Value.CreationTime < y.Value.CreationTime)
                return -1;
            else
                return 0;
        }

        private void btnSelFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            dlg.SelectedPath = Global.StartupPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = dlg.SelectedPath;
                RefreshTree(this.txtFolder.Text);
                // Load reads this cache key back in debug mode, so the chosen folder is offered
                // again there.
                Cache.Set("#EXPOSURE_LOG_TRACE_PATH", dlg.SelectedPath);
            }
        }

        private void txtFolder_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a rebuild from the text box's current contents, so other keys
            // cause no disk scan.
            if (e.KeyCode == Keys.Return)
            {
                RefreshTree(this.txtFolder.Text);
            }
        }

        private void RefreshTree(string folder)
        {
            // If the folder is missing, the method returns silently and the existing tree stays
            // unchanged.
            if (!Directory.Exists(folder))
                return;
            List<KeyValuePair<string, FileInfo>> fileList = new List<KeyValuePair<string, FileInfo>>();
            List<KeyValuePair<string, DirectoryInfo>> dirList = new List<KeyValuePair<string, DirectoryInfo>>();
            ExtractAllFiles(folder, fileList, dirList);
            treeFiles.Nodes.Clear();
            foreach (KeyValuePair<string, DirectoryInfo> dir in dirList)
            {
                // Top-level folder nodes are keyed by the folder name, while nested folder nodes
                // are keyed by the full path. A node's Tag holds its KeyValuePair, which lets Open
                // and treeFiles_AfterSelect tell folders from files.
                UltraTreeNode dirNode = treeFiles.Nodes.Add(dir.Value.Name, dir.Value.Name);
                dirNode.Override.NodeAppearance.Image = imageList.Images[1];
                dirNode.Tag = dir;
                // The recursion reads the whole subtree from disk now, so a deep folder costs one
                // directory scan per subfolder on every refresh.
                AddFolderToNode(dir.Value.FullName, dirNode);
            }

            // Folders are listed before files; the files in the order ExtractAllFiles gives them
            // (.txt before .log, or the sort chosen).
            foreach (KeyValuePair<string, FileInfo> kvOneFile in fileList)
            {
                string fileName = Path.GetFileName(kvOneFile.Key);
                UltraTreeNode oneNode = treeFiles.Nodes.Add(kvOneFile.Key, fileName);
                oneNode.Override.NodeAppearance.Image = imageList.Images[0];
                oneNode.Tag = kvOneFile;
            }
            treeFiles.Refresh();
        }
        private void AddFolderToNode(string folder, UltraTreeNode node)
        {
            List<KeyValuePair<string, FileInfo>> fileList = new List<KeyValuePair<string, FileInfo>>();
            List<KeyValuePair<string, DirectoryInfo>> dirList = new List<KeyValuePair<string, DirectoryInfo>>();
            ExtractAllFiles(folder, fileList, dirList);
            node.Nodes.Clear();
            foreach (KeyValuePair<string, DirectoryInfo> dir in dirList)
            {
                // As at the top level, subfolders get image 1 and are filled before this folder's
                // own files are added below them.
                UltraTreeNode dirNode = node.Nodes.Add(dir.Value.FullName, dir.Value.Name);
                dirNode.Override.NodeAppearance.Image = imageList.Images[1];
                dirNode.Tag = dir;

                AddFolderToNode(dir.Value.FullName, dirNode);
            }

            foreach (KeyValuePair<string, FileInfo> kvOneFile in fileList)
            {
                string fileName = Path.GetFileName(kvOneFile.Key);
                UltraTreeNode oneNode = node.Nodes.Add(kvOneFile.Key, fileName);
                oneNode.Override.NodeAppearance.Image = imageList.Images[0];
                oneNode.Tag = kvOneFile;
            }
        }

        private void treeFiles_DoubleClick(object sender, EventArgs e)
        {
            Open();
        }

        private void treeFiles_AfterSelect(object sender, SelectEventArgs e)
        {
            // For a folder, the status bar shows its creation time with the time of day and the
            // number of files directly inside it. That count includes all file types and not just
            // .txt and .log. For a file, it shows the creation date and the byte length.
            statusAllFile.Text = "";
            string createTime = "";
            string size = "";
            if (treeFiles.SelectedNodes.Count > 0)
            {
                UltraTreeNode node = treeFiles.SelectedNodes[0];
                if (node.Tag is KeyValuePair<string, DirectoryInfo>)
                {
                    KeyValuePair<string, DirectoryInfo> entry = (KeyValuePair<string, DirectoryInfo>)node.Tag;
                    createTime = entry.Value.CreationTime.ToString();
                    size = entry.Value.GetFiles().Length.ToString();
                }
                else
                {
                    // Every node built here carries one of the two pair types, so anything that is
                    // not a folder is treated as a file.
                    KeyValuePair<string, FileInfo> entry = (KeyValuePair<string, FileInfo>)node.Tag;
                    createTime = entry.Value.CreationTime.Date.ToString();
                    size = entry.Value.Length.ToString();
                }
                statusAllFile.Panels[0].Text = createTime;
                statusAllFile.Panels[1].Text = size;
            }
        }

        private void UCExposureLogManagement_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // A missing "debug" setting means false. Any value other than "true" or "false"
            // (case-insensitive) makes bool.Parse throw.
            string strValue = ConfigurationManager.AppSettings["debug"];
            bool debug = strValue != null && bool.Parse(strValue);
            // Outside debug mode, the folder picker is hidden, so the root is fixed to the
            // Exposure folder under the application directory.
            btnSelFolder.Visible = debug;
            txtFolder.Visible = debug;

            if (debug)
            {
                string value = (string)Cache.Get("#EXPOSURE_LOG_TRACE_PATH");
                // The startup path is used when nothing has been cached under the key.
                txtFolder.Text = value ?? Application.StartupPath;
            }
            else
                this.txtFolder.Text = Application.StartupPath + "\\Exposure";

            RefreshTree(this.txtFolder.Text);
            txtContent.Appearance.ForeColor = System.Drawing.Color.Green;
            txtContent.WordWrap = false;
            // The sort and open tools live in the "treePopup" menu, shown on the tree.
            tool.SetContextMenuUltra(treeFiles, "treePopup");
        }

        private void ExtractAllFiles(string folderName, List<KeyValuePair<string, FileInfo>> fileList, List<KeyValuePair<string, DirectoryInfo>> dirList)
        {
            // The lists are cleared first, so callers may pass in lists that already hold entries.
            fileList.Clear();
            dirList.Clear();
            string[] foundDirs;
            string[] foundFiles;

            foundDirs = Directory.GetDirectories(folderName);
            foreach (string dir in foundDirs)
            {
                DirectoryInfo oneDir = new DirectoryInfo(dir);
                KeyValuePair<string, DirectoryInfo> kvOneFile = new KeyValuePair<string, DirectoryInfo>(dir, oneDir);
                dirList.Add(kvOneFile);
            }

            // All .txt files are listed before any .log files, and this holds until a sort
            // comparison is set. With a three-letter extension, GetFiles also matches longer
            // extensions that start with it, such as ".txtx".
            foundFiles = Directory.GetFiles(folderName, "*.txt");
            foreach (string file in foundFiles)
            {
                FileInfo oneFile = new FileInfo(file);
                KeyValuePair<string, FileInfo> kvOneFile = new KeyValuePair<string, FileInfo>(file, oneFile);
                fileList.Add(kvOneFile);
            }
            foundFiles = Directory.GetFiles(folderName, "*.log");
            foreach (string file in foundFiles)
            {
                FileInfo oneFile = new FileInfo(file);
                KeyValuePair<string, FileInfo> kvOneFile = new KeyValuePair<string, FileInfo>(file, oneFile);
                fileList.Add(kvOneFile);
            }
            // Only files are sorted. Folders keep the order Directory.GetDirectories returned.
            if (sortComparison != null)
                fileList.Sort(sortComparison);
        }
    }
}
