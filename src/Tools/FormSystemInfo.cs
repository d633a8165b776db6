/*
 * Shows a two-tab window about assemblies and a process. Each time the file tab becomes visible,
 * it rebuilds a grid of name, folder, version, dates and size for each assembly in
 * Global.Assemblies. On Load the resource tab is bound to a DataSet whose label/value summary
 * table is related to module and thread tables. While that tab is visible, timer1 refreshes values
 * every 500 ms, finding rows through three Hashtables keyed by label, module name and thread id.
 * TracerInputRember is a separate serializable holder of three inputs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Data;
using AT.MachineVision;
using System.IO;
using Infragistics.Win.UltraWinGrid;

namespace AT.Workflow.Tools
{
	public class FormSystemInfo : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabs; 
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabPage;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinGrid.UltraGrid fileList;
		private Infragistics.Win.UltraWinGrid.UltraGrid sysRes;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormSystemInfo()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// timer1 was created with this container, so disposing the container disposes
					// the timer too.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// fileList column keys equal the DataTable column names built in
		/// ultraTabPageControl2_VisibleChanged, so the bound table takes these widths and
		/// positions. timer1 starts enabled at 500 ms until the resource tab's visibility switches
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("文件名");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("所在路径");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("版本号");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("修改日期");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("创建日期");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("文件大小");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemInfo));
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.fileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.sysRes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileList)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabs)).BeginInit();
            this.ultraTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.fileList);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(532, 358);
            this.ultraTabPageControl2.VisibleChanged += new System.EventHandler(this.ultraTabPageControl2_VisibleChanged);
            // 
            // fileList
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(220, 236, 249);
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.fileList.DisplayLayout.Appearance = appearance1;
            ultraGridColumn37.Header.VisiblePosition = 0;
            ultraGridColumn37.Width = 115;
            ultraGridColumn38.Header.VisiblePosition = 1;
            ultraGridColumn38.Width = 175;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 83;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 86;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 86;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 84;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.fileList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.fileList.DisplayLayout.Override.DefaultRowHeight = 24;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "False";
            this.fileList.DisplayLayout.Override.HeaderAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.fileList.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance8.BackColor = System.Drawing.Color.FromArgb(255, 255, 220);
            appearance8.BackColor2 = System.Drawing.Color.White;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.fileList.DisplayLayout.Override.RowAppearance = appearance8;
            this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fileList.Location = new System.Drawing.Point(0, 0);
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(532, 358);
            this.fileList.TabIndex = 5;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.sysRes);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(532, 358);
            this.ultraTabPageControl3.VisibleChanged += new System.EventHandler(this.ultraTabPageControl3_VisibleChanged);
            // 
            // sysRes
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(220, 236, 249);
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.sysRes.DisplayLayout.Appearance = appearance2;
            this.sysRes.DisplayLayout.Override.DefaultRowHeight = 24;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.Color.White;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.FontData.BoldAsString = "False";
            this.sysRes.DisplayLayout.Override.HeaderAppearance = appearance9;
            appearance13.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            appearance13.BackColor2 = System.Drawing.Color.White;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.sysRes.DisplayLayout.Override.RowAlternateAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.FromArgb(255, 255, 220);
            appearance14.BackColor2 = System.Drawing.Color.White;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.sysRes.DisplayLayout.Override.RowAppearance = appearance14;
            this.sysRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysRes.Font = new System.Drawing.Font("宋体", 9F);
            this.sysRes.Location = new System.Drawing.Point(0, 0);
            this.sysRes.Name = "sysRes";
            this.sysRes.Size = new System.Drawing.Size(532, 358);
            this.sysRes.TabIndex = 5;
            // 
            // ultraTabs
            // 
            this.ultraTabs.Controls.Add(this.tabPage);
            this.ultraTabs.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabs.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabs.Location = new System.Drawing.Point(0, 0);
            this.ultraTabs.Name = "ultraTabs";
            this.ultraTabs.SharedControlsPage = this.tabPage;
            this.ultraTabs.Size = new System.Drawing.Size(536, 381);
            this.ultraTabs.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "文件版本(&V)";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "系统资源(&R)";
            this.ultraTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabs.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            // 
            // tabPage
            // 
            this.tabPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage.Name = "tabPage";
            this.tabPage.Size = new System.Drawing.Size(532, 358);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormSystemInfo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(536, 381);
            this.Controls.Add(this.ultraTabs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSystemInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统信息";
            this.Load += new System.EventHandler(this.FormSystemInfo_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileList)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabs)).EndInit();
            this.ultraTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void ultraTabPageControl1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void ultraTabPageControl1_VisibleChanged(object sender, System.EventArgs e)
		{

		}

		private void ultraTabPageControl2_VisibleChanged(object sender, System.EventArgs e)
		{
			// Rebuilt on every show. If any assembly throws, the catch skips the DataSource
			// assignment, and the grid keeps its earlier table.
			if(ultraTabPageControl2.Visible)
			{
				try
				{
					Assembly[] sa = Global.Assemblies;

					DataTable table = new DataTable();
					table.Columns.Add("文件名",typeof(string));
					table.Columns.Add("所在路径",typeof(string));
					table.Columns.Add("版本号",typeof(string));
					table.Columns.Add("修改日期",typeof(string));
					table.Columns.Add("创建日期",typeof(string));
					table.Columns.Add("文件大小",typeof(string));


					foreach(Assembly s in sa )
					{
                        string path = s.Location;
                        FileVersionInfo fInfo = FileVersionInfo.GetVersionInfo(path);
                        FileInfo info = new FileInfo(path);
                        table.Rows.Add(new object[]{info.Name,
													   info.DirectoryName,
													   fInfo.FileVersion,
													   info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"),
													   info.CreationTime.ToString("yyyy-MM-dd HH:mm:ss"),
													   info.Length.ToString()});

					}
					fileList.DataSource = table;
				}
				catch(Exception exc)
				{
					Console.Write(exc);
				}
			
			}
		}

		private void ultraTabPageControl3_VisibleChanged(object sender, System.EventArgs e)
		{
			// The timer ticks only while the resource tab is shown, and one refresh runs at once
			// so values are current on display.
			timer1.Enabled = ultraTabPageControl3.Visible;
			if(timer1.Enabled)
			{
				GetSystemInfo();
			}
		}

     

		#region 系统资源相关



		/// <summary>
		/// Built in FormSystemInfo_Load; every update method writes into its tables, so all depend
		/// on Load having run.
		/// </summary>
		private DataSet dataSet = null;
		/// <summary>
		/// Maps a summary label to its row in the 主题 table, so refreshes rewrite values in place
		/// instead of adding rows.
		/// </summary>
		private Hashtable mainTable = new Hashtable();	
		private Hashtable threadTable = new Hashtable();
		/// <summary>
		/// Keyed by module name, so two modules with the same name share one row.
		/// </summary>
		private Hashtable modulesThreads = new Hashtable();
		private DataSet BuildResourceSet()
		{
			DataSet set = null;
			set = new DataSet();
			DataTable mainTable = this.CreateMainTable();
			DataTable modulesTable = this.CreateModulesTable();
			DataTable threadTable = this.CreateThreadTable();
			set.Tables.Add(mainTable);
			set.Tables.Add(modulesTable);
			set.Tables.Add(threadTable);
			// Each relation joins column A of the summary table to column A of a child table.
			// Module rows store 模块 and thread rows store 线程 in A, so they nest under the summary
			// rows with those labels. A missing table name makes the indexer return null and this
			// line throw.
			set.Relations.Add("main_modules",set.Tables["主题"].Columns["A"],set.Tables["模块"].Columns["A"]);
			set.Relations.Add("main_threads",set.Tables["主题"].Columns["A"],set.Tables["线程"].Columns["A"]);
			return set;
		}
		private DataTable CreateThreadTable()
		{
			DataTable table = new DataTable();
			table.TableName = "线程";
			table.Columns.Add("A",typeof(string));
			table.Columns.Add("线程ID",typeof(string));
			table.Columns.Add("线程名",typeof(string));
			table.Columns.Add("线程状态",typeof(string));
			table.Columns.Add("CPU时间",typeof(string));
			table.Columns.Add("开始时间",typeof(string));
			table.Columns.Add("当前优先级",typeof(string));
			table.Columns.Add("基本优先级",typeof(string));
			table.Columns.Add("等待原因",typeof(string));
			table.Columns["A"].ColumnMapping = MappingType.Hidden;
			return table;
		}
		private DataTable CreateModulesTable()
		{
			DataTable table = new DataTable();
			table.TableName = "模块";
			table.Columns.Add("A",typeof(string));
			table.Columns.Add("模块名",typeof(string));
			table.Columns.Add("文件名",typeof(string));
			table.Columns.Add("文件描述",typeof(string));
			table.Columns.Add("公司名",typeof(string));
			table.Columns.Add("占用内存",typeof(string));
			table.Columns.Add("语言",typeof(string));
			table.Columns.Add("内部名称",typeof(string));
			table.Columns.Add("产口名称",typeof(string));
			table.Columns.Add("文件版本",typeof(string));
			table.Columns["A"].ColumnMapping = MappingType.Hidden;
			return table;
		}
		private DataTable CreateMainTable()
		{
			DataTable table = new DataTable();
			table.TableName = "主题";
			table.Columns.Add("A",typeof(string));
			table.Columns.Add("B",typeof(string));
			return table;
		}

		/// <summary>
		/// Null until set through Process or defaulted in FormSystemInfo_Load.
		/// </summary>
		private System.Diagnostics.Process process = null;




		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				GetSystemInfo();
			}
			catch(Exception exc)
			{
				Console.Write(exc);
			}
		}


		private void UpdateNewRow(object[] objs)
		{
			// A label never added by AddMainRow gives null here. The next line then throws, and
			// GetSystemInfo's catch writes the error to the console.
			DataRow dr = (DataRow)mainTable[objs[0].ToString()];
			dr["B"] = objs[1].ToString();
		}
		private void GetSystemInfo()
		{
			try
			{
				// This local hides the process field. Summary values come from the current
				// process, while Refresh and the thread and module updates below use the field,
				// which Process may have set to another process.
				Process process = Process.GetCurrentProcess();
				this.UpdateNewRow(new object[]{"优先级",process.PriorityClass.ToString()});
				// Integer division to kilobytes: 52,428,800 bytes gives 51200KB.
				this.UpdateNewRow(new object[]{"内存占用",(process.WorkingSet64/1024).ToString() +"KB"});
				this.UpdateNewRow(new object[]{"虚拟内存",(process.VirtualMemorySize64 / 1024).ToString() + "KB"});
				TimeSpan usetime = new TimeSpan(DateTime.Now.Ticks - process.StartTime.Ticks);
				// Each part is padded to two digits; 1 day 2 h 3 min 4 s gives 01:02:03:04.
				this.UpdateNewRow(new object[]{"运行时间",usetime.Days.ToString("00") + ":" +
					usetime.Hours.ToString("00") + ":" +
					usetime.Minutes.ToString("00") + ":" +
					usetime.Seconds.ToString("00")});
				this.UpdateNewRow(new object[]{"线程",process.Threads.Count.ToString()});
				this.UpdateNewRow(new object[]{"模块",process.Modules.Count.ToString()});

				// Clears cached process data so the thread and module lists read below are
				// current.
				this.process.Refresh();
				UpdateThreads();
				UpdateModules();

			}
			catch(Exception exc)
			{
				Console.Write(exc);
			}
		}
		public Process Process
		{
			get 
			{
				return process;
			}
			set	
			{
				process = value;
			}
		}
		private void UpdateModules()
		{
			ArrayList activeThreads = new ArrayList();
			ArrayList removeThreads = new ArrayList();

			// The rescan runs only when the tracked count differs from the process's module count.
			// A change that keeps the count equal leaves the rows as they were.
			if(modulesThreads.Count != process.Modules.Count)
			{
				foreach(ProcessModule module in process.Modules)
				{
					DataRow row = null;
					if(modulesThreads.ContainsKey(module.ModuleName) == true)
					{
						row = (DataRow)modulesThreads[module.ModuleName];
					}
					else
					{
						row = dataSet.Tables["模块"].NewRow();
						modulesThreads[module.ModuleName] = row;
						dataSet.Tables["模块"].Rows.Add(row);
					}
					activeThreads.Add(module.ModuleName);
					// Putting 模块 in A places the row under the 模块 summary row; the size is whole
					// kilobytes.
					row.ItemArray = new object[]{"模块",module.ModuleName,
													 module.FileName,
													 module.FileVersionInfo.Comments,
													 module.FileVersionInfo.CompanyName,
													 (module.ModuleMemorySize/ 1024).ToString() + "KB",
													 module.FileVersionInfo.Language,
													 module.FileVersionInfo.InternalName,
													 module.FileVersionInfo.ProductName,
													 module.FileVersionInfo.FileVersion};
				}

				// Stale names are gathered first and removed after the loop, because a Hashtable
				// cannot be changed while it is enumerated.
				IDictionaryEnumerator et = modulesThreads.GetEnumerator();
				while(et.MoveNext())
				{
					if(activeThreads.IndexOf(et.Key) == -1)
					{
						removeThreads.Add(et.Key);
					}
				}

				for(int i = removeThreads.Count - 1; i >= 0; i--)
				{
					modulesThreads.Remove(removeThreads[i]);
				}
			}
		}
		private void UpdateThreads()
		{
			ArrayList removeThreads = new ArrayList();
			ArrayList activeThreads = new ArrayList();
			foreach(ProcessThread thread in process.Threads)
			{
				DataRow row = null;
				if(threadTable.ContainsKey(thread.Id) == true)
				{
					row = (DataRow)threadTable[thread.Id];
				}
				else
				{
					row = dataSet.Tables["线程"].NewRow();
					threadTable[thread.Id] = row;
					dataSet.Tables["线程"].Rows.Add(row);
				}
				activeThreads.Add(thread.Id);
				string name = "";
				if(thread.Site != null && thread.Site.Name != null)
				{
					name = thread.Site.Name;
				}
				else
				{
					name = thread.StartAddress.ToString();
				}
				// WaitReason is read only for waiting threads, since ProcessThread throws for
				// others; they show Running instead.
				row.ItemArray = new object[]{
												"线程",
												thread.Id,
												name,
												thread.ThreadState.ToString(),
												thread.TotalProcessorTime.TotalSeconds.ToString()+"秒",
												thread.StartTime.ToString("HH:mm:ss"),
												thread.CurrentPriority.ToString(),
												thread.BasePriority.ToString(),
												thread.ThreadState == System.Diagnostics.ThreadState.Wait ? thread.WaitReason.ToString() : "Running"
												};

			}

			IDictionaryEnumerator en = threadTable.GetEnumerator();
			while(en.MoveNext())
			{
				if(activeThreads.IndexOf(en.Key) == -1)
				{
					removeThreads.Add(en.Key);
				}
			}

			for(int i = removeThreads.Count - 1; i >= 0; i--)
			{
				threadTable.Remove(removeThreads[i]);
			}

		}



		private void FormSystemInfo_Load(object sender, System.EventArgs e)
		{
			// A process assigned through Process before loading is kept; otherwise the form
			// describes its own process.
			if(process == null)
				process = Process.GetCurrentProcess();
			
			// Must precede AddMainRow, which writes into these tables.
			dataSet = BuildResourceSet();


			this.AddMainRow(new object[]{"进程号",process.Id.ToString()});
			this.AddMainRow(new object[]{"机器名",process.MachineName});
			this.AddMainRow(new object[]{"主模块",process.MainModule.FileName});
			this.AddMainRow(new object[]{"主窗口句柄",process.MainWindowHandle.ToString()});
			this.AddMainRow(new object[]{"优先级",process.PriorityClass.ToString()});
			this.AddMainRow(new object[]{"主窗口标题",process.MainWindowTitle});
			this.AddMainRow(new object[]{"进程名",process.ProcessName});
			this.AddMainRow(new object[]{"内存占用",(process.WorkingSet64/1024).ToString() +"KB"});
			this.AddMainRow(new object[]{"虚拟内存",(process.VirtualMemorySize64 / 1024).ToString() + "KB"});
			
			TimeSpan usetime = new TimeSpan(DateTime.Now.Ticks - process.StartTime.Ticks);
			this.AddMainRow(new object[]{"运行时间",usetime.Days.ToString("00") + ":" +
													usetime.Hours.ToString("00") + ":" +
													usetime.Minutes.ToString("00") + ":" +
													usetime.Seconds.ToString("00")});


			
			// Start time and CPU time are shown once; GetSystemInfo does not refresh them.
			this.AddMainRow(new object[]{"开始时间",process.StartTime.ToString("yyyy-MM-dd HH:mm:ss")});
			usetime = process.TotalProcessorTime;
			this.AddMainRow(new object[]{"CPU时间",usetime.Days.ToString("00") + ":" +
													usetime.Hours.ToString("00") + ":" +
													usetime.Minutes.ToString("00") + ":" +
													usetime.Seconds.ToString("00")});

			this.AddMainRow(new object[]{"线程",process.Threads.Count.ToString()});
			this.AddMainRow(new object[]{"模块",process.Modules.Count.ToString()});

			usetime = process.TotalProcessorTime;


			// Thread and module rows appear only after the first refresh adds them.
			this.sysRes.DataSource = dataSet;

		}



		private void AddMainRow(object[] objs)
		{
			// The two-item array fills A and B. A repeated label adds a second row, and mainTable
			// keeps only the newer one.
			DataRow dr = dataSet.Tables["主题"].NewRow();
			dr.ItemArray = objs;
			mainTable[objs[0].ToString()] = dr;
			dataSet.Tables["主题"].Rows.Add(dr);
		}

		#endregion
	}

	/// <summary>
	/// Defaults are repeat 10, dosage 1000 and power 60; the setters accept any value.
	/// </summary>
	[Serializable]
	public class TracerInputRember
	{
		public TracerInputRember()
		{
		}
		private int _Repeat = 10;
		private double _Dosage = 1000;
		private double _Power = 60;

		public int Repeat
		{
			get { return _Repeat; }
			set { _Repeat = value; }
		}

		public double Dosage
		{
			get { return _Dosage; }
			set { _Dosage = value; }
		}

		public double Power
		{
			get { return _Power; }
			set { _Power = value; }
		}
	}
}
