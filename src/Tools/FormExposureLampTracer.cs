/*
 * Runs a timed exposure-lamp test and keeps its results in an XML file in the startup folder,
 * shown as a grid and as a chart of K over date. On load the DataSet is read from that file. The
 * Trace button checks that no row exists for today, caches the inputs, sets up the lamp plugin and
 * starts a background thread. That thread calls Integral Repeat times, averages the measured
 * spans, derives K, adds one row on the UI thread and rewrites the file. Progress, the new row and
 * the grid rebind are marshalled to the UI thread, and bStart and the button text track whether a
 * run is active.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ATX.Globalization;

using AT.Kernel;
using AT.Logging;
using AT.Misc;
using AT.Products.Devices;
using AT.Settings;
using AT.Workflow.WinForms;

using System.Collections.Generic;



using AT.Products;

using Infragistics.Win.UltraWinTabControl;

namespace AT.Workflow.Tools
{
	/// <summary>
	/// The dataSet field is shared by the grid, the worker thread's row insert and the file writes.
	/// </summary>
	public class FormExposureLampTracer : FormBase
	{
		/// <summary>
		/// Set in the Load handler, so btnTracer_Click depends on Load having run first.
		/// </summary>
		private DataSet dataSet = null;
		private Thread workThread;
		/// <summary>
		/// True while a run is active; cleared by Stop or by the final ShowProgress call.
		/// </summary>
		private bool bStart = false;
		/// <summary>
		/// Holds just the file name until Initialize prefixes the startup path.
		/// </summary>
		private string xmlFile = "ledtrace.xml";

		/// <summary>
		/// Assigned by InitExposureLamp before each run and then used by the trace thread.
		/// </summary>
		private IExposureLamp lamp405;

		/// <summary>
		/// Signatures used to re-enter ShowProgress and AddMainRow on the UI thread.
		/// </summary>
		public delegate void _DelegateShowProgress( int show );
		public delegate void _DelegateAddRow( string dt, int repeat, double dosage, double power, double spantime, double k );

		private Infragistics.Win.Misc.UltraButton btnTracer;
		private Infragistics.Win.Misc.UltraLabel lblDosage;
		private Infragistics.Win.Misc.UltraLabel lblPower;
		private System.Windows.Forms.NumericUpDown nudDosage;
		private System.Windows.Forms.NumericUpDown nudPower;
		private Infragistics.Win.Misc.UltraLabel lblNote;
		private Infragistics.Win.Misc.UltraButton btnHelp;
		private Infragistics.Win.Misc.UltraLabel lblRepeat;
		private System.Windows.Forms.NumericUpDown nudRepeat;

		/// <summary>
		/// Last used Repeat, Dosage and Power, kept in Cache between openings of the form.
		/// </summary>
		private TracerInputRember tracerInput;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugRecord;
		private Infragistics.Win.Misc.UltraLabel lblProgress;
		private Infragistics.Win.UltraWinChart.UltraChart ultraChartTrace;
		/// <summary>
		/// Points at the most recently loaded or created TraceTable; TranslateUI captions its
		/// columns when it is set.
		/// </summary>
		private DataTable table;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar;
		private System.ComponentModel.IContainer components = null;

		public FormExposureLampTracer()
		{
			InitializeComponent();
			// Must follow InitializeComponent because it writes into the numeric controls created
			// there.
			Initialize();
		}//end of constructor

		private void Initialize()
		{
			xmlFile = Global.StartupPath + @"\" + xmlFile;

			try{
				// A failed lookup or cast is logged and then treated like a missing entry.
				tracerInput = (TracerInputRember)Cache.Get( "FormExposureLampTracer_TracerInputRember" );
			}catch( Exception e ){
				Log.Error( this, e );
			}

			if( tracerInput == null ){
				tracerInput = new TracerInputRember();
			}

			// A value outside a control's Minimum..Maximum makes the Value setter throw.
			nudRepeat.Value = decimal.Parse( tracerInput.Repeat.ToString() );
			nudDosage.Value = decimal.Parse( tracerInput.Dosage.ToString() );
			nudPower.Value  = decimal.Parse( tracerInput.Power.ToString() );
		}//end of Initialize()

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			new FormExplosureLampTracerHelp().Show();
		}

		private void btnTracer_Click(object sender, System.EventArgs e)
		{
			if( bStart == false ){
				//Start

				string sSelectSql = "DateTime < '{0}' and DateTime >= '{1}'";
				// Both bounds are date-only strings, so the filter matches rows from today's
				// midnight up to tomorrow's midnight; a single such row blocks a new run.
				sSelectSql = String.Format( sSelectSql, DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd") );
				DataRow[] drs = dataSet.Tables[0].Select( sSelectSql );
				if( drs.Length < 1 )
				{
					// Inputs are cached before the lamp lookup, so they are saved even if
					// InitExposureLamp throws, and in that case the controls stay enabled.
					UpdateTracerInput();

					InitExposureLamp();

					DisabledInputControls();
				
					progressBar.Minimum = 0;
					// The loop reports 0..Repeat-1 and a final Repeat; reaching Maximum is what
					// ends the run in ShowProgress.
					progressBar.Maximum = tracerInput.Repeat;

					workThread = new Thread( new ThreadStart( TraceThread ) );
					workThread.IsBackground = true;
					workThread.Start();

					btnTracer.Text = RX.GetString( "AT.Workflow.Tools.FormExposureLampTracer.btnStop" ); //"Stop

					bStart = true;
				}
				else
					MessageBox.Show( RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.PowerDraftHaveTraced") );
			}else{
				//Stop
				workThread.Abort();
				// If the thread is aborted before the loop ends, no row is added for that run.
				workThread = null;

				btnTracer.Text = RX.GetString( "AT.Workflow.Tools.FormExposureLampTracer.btnTrace" ); //"Trace"

				bStart = false;

				EnableInputControls();
			}//end if
		}//end of btnTracer_Click

		private void EnableInputControls()
		{
			// Reverses DisabledInputControls and hides the progress display once a run ends or is
			// stopped.
			nudRepeat.Enabled = true;
			nudDosage.Enabled = true;
			nudPower.Enabled  = true;
			lblProgress.Visible  = false;
			progressBar.Visible  = false;
		}//end of EnableInputControls()

		private void DisabledInputControls()
		{
			nudRepeat.Enabled = false;
			nudDosage.Enabled = false;
			nudPower.Enabled  = false;
			lblProgress.Visible = true;
			progressBar.Visible  = true;
		}//end of DisabledInputControls()

		private void UpdateTracerInput()
		{
			try{
				// Goes through the decimal's text. A failure is logged, and fields copied before
				// it keep their new values.
				tracerInput.Repeat = int.Parse( nudRepeat.Value.ToString() );
				tracerInput.Dosage = double.Parse( nudDosage.Value.ToString() );
				tracerInput.Power  = double.Parse( nudPower.Value.ToString() );

				// Same key that Initialize reads.
				Cache.Set( "FormExposureLampTracer_TracerInputRember", tracerInput );

			}catch( Exception e ){
				Log.Error( this, e );
			}
		}//end of UpdateTracerInput()

		private void InitExposureLamp()
		{
			lamp405 = (IExposureLamp)PluginProvider.QueryPlugin( typeof( IExposureLamp ) );
			if( lamp405 == null ){
				// The exception leaves the click handler with bStart still false.
				throw new Exception( RX.GetString( "AT.Workflow.Tools.FormExposureLampTracer.Missing405LAMP" ) );
			}
			lamp405.Initialize();
			lamp405.LensName = GetDefaultLensName();
		}//end of InitExposureLamp()

		private string GetDefaultLensName()
		{
			CustomSetting systemLensCategory = SystemSettingsProvider.Query( "System Lens" );
			SystemLensSettings settings = new SystemLensSettings( systemLensCategory );
			// Returns the first key of the System Lens settings, or an empty string when there are
			// none.
			foreach( string lensName in settings.KeyList ){
				return lensName;
			}
			return "";
		}//end of GetDefaultLensName()

		private void TraceThread()
		{
			double sum = 0;

			double spanTime = 0;

			for( int i=0; i<tracerInput.Repeat; i++ ){
				DTime.SetTimer( "405Tracer" );

				// The pause comes after SetTimer, so each measured span includes it as well as the
				// Integral call.
				Thread.Sleep( 1 );

				lamp405.Integral( tracerInput.Dosage, tracerInput.Power, 0 );

				spanTime = DTime.TimerSpan( "405Tracer" );

				sum += spanTime;

				// Called with 0..Repeat-1 here, which never reaches Maximum, so the run is not
				// ended from inside the loop.
				ShowProgress( i );
			}//end for i

			// Average span, rounded to 6 places; for example 10 runs summing 5.0 give 0.5.
			spanTime = Math.Round( sum/double.Parse( nudRepeat.Value.ToString() ), 6 );

			// K = dosage*1000/(span*power); with dosage 60, power 100 and span 0.5 that is
			// 60000/50 = 1200.
			double k = Math.Round( tracerInput.Dosage*1000.0/( spanTime*tracerInput.Power ), 6 );

			AddMainRow( DTime.Now.ToShortDateString(), tracerInput.Repeat, tracerInput.Dosage, tracerInput.Power, spanTime, k );

			// The whole DataSet is rewritten with its schema, so BuildResourceSet can restore the
			// column types.
			dataSet.WriteXml( xmlFile, XmlWriteMode.WriteSchema );
			ShowProgress( tracerInput.Repeat );
			// Invoke waits for the UI thread, which by then has run the queued ShowProgress call;
			// the grid rebinds with the new row.
			UpdateDataSource();
		}//end of TraceThread()

		private void UpdateDataSource()
		{
			// Re-enters itself on the UI thread and blocks the worker until the rebind and chart
			// refresh finish.
			if( this.InvokeRequired ){
				MethodInvoker method = new MethodInvoker(UpdateDataSource);
				Invoke( method );
				return;
			}
			ugRecord.DataSource = dataSet;
			ugRecord.DataBind();
			ShowDiagram();
		}//end of UpdateDataSource()

		private void ShowProgress( int show )
		{
			if( ( ( Control )this ).InvokeRequired ){
				_DelegateShowProgress delegateShowProgress = new _DelegateShowProgress( ShowProgress );
				// BeginInvoke queues the update without waiting, so the loop goes on timing
				// Integral calls.
				this.BeginInvoke( delegateShowProgress, new object[]{ show } );
				return;
			}

			progressBar.Value = show;

			// Only the final call ends the run; for example, with Repeat 10 the loop shows 0..9
			// and the closing call shows 10.
			if( show >= progressBar.Maximum ){
				bStart = false;
				btnTracer.Text = RX.GetString( "AT.Workflow.Tools.FormExposureLampTracer.btnTrace" ); //"Trace";
				EnableInputControls();
			}
		}//end of ShowProgress

		private DataSet BuildResourceSet()
		{
			DataSet dataSet = new DataSet();

			try{
				dataSet.ReadXml( xmlFile, XmlReadMode.ReadSchema );
				table = dataSet.Tables[0];
			}catch( Exception e ){
				// If the file is missing or unreadable, an empty TraceTable is used so the grid
				// and the date filter still find Tables[0].
				Log.Error( this, e );

				DataTable table = CreateMainTable();
				dataSet.Tables.Add( table );
			}

			return dataSet;
		}//end of BuildResourceSet()

		private DataTable CreateMainTable()
		{
			// Assigns the field rather than a local, so TranslateUI can caption these columns.
			table = new DataTable();
			table.TableName = "TraceTable";
			table.Columns.Add( "DateTime", typeof(DateTime) );
			table.Columns.Add( "Repeat", typeof(int) );
			table.Columns.Add( "Dosage", typeof(double) );
			table.Columns.Add( "Power",  typeof(double) );
			table.Columns.Add( "SpanTime", typeof(double) );
			table.Columns.Add( "K", typeof(double) );

			return table;
		}//end of CreateMainTable()

		private void AddMainRow( string dt, int repeat, double dosage, double power, double spantime, double k )
		{
			if( ( ( Control )this ).InvokeRequired ){
				_DelegateAddRow delegateAddRow = new _DelegateAddRow( AddMainRow );
				// Invoke, not BeginInvoke: the trace thread writes the file right after this call.
				this.Invoke( delegateAddRow, new object[]{ dt, repeat, dosage, power, spantime, k } );
				return;
			}

			try{
				DataRow row = dataSet.Tables["TraceTable"].NewRow();

				// The short date string is converted to the DateTime column type; a failed
				// conversion is shown in the message box below rather than thrown.
				row["DateTime"] = dt;
				row["Repeat"] = repeat;
				row["Dosage"] = dosage;
				row["Power"] = power;
				row["SpanTime"] = spantime;
				row["K"] = k;

				dataSet.Tables["TraceTable"].Rows.Add( row );

			}catch( Exception e ){

				MessageBox.Show( e.Message, RX.GetString( "AT.Global.Dialog.Caption.Error" ), MessageBoxButtons.OK, MessageBoxIcon.Hand ); //"Error";
			}
		}//end of Add

		private void ShowDiagram()
		{
			if( ultraTabControl1.SelectedTab.Index != 1 ){
				ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[1];
			}

			// The chart reads the file again instead of using dataSet, so it shows only rows that
			// have been written.
			DataSet ds = BuildResourceSet();

			// Keeps only DateTime and K, giving one line of K over time.
			ultraChartTrace.DataSource = ds.Tables["TraceTable"].DefaultView.ToTable(
				"TraceView", false, "DateTime", "K" );
				
			ultraChartTrace.DataBind();
			ultraChartTrace.LineChart.TreatDateTimeAsString = false;
		}//end of ShowDiagram()

		private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			//Diagram
			if( e.Tab.Index == 1 )
			{
				// Reloads the chart each time the Diagram tab is chosen.
				ShowDiagram();
			}
		}//end of ultraTabControl1_SelectedTabChanged

		private void FormExposureLampTracer_Load(object sender, EventArgs e)
		{
			dataSet = BuildResourceSet();
			// Load runs before any click, so dataSet exists when btnTracer_Click filters it.
			ugRecord.DataSource = dataSet;
			ugRecord.DataBind();
		}//end of FormExplosureLampTracer_Load

		protected override void TranslateUI()
		{
			lblNote.Text     = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblNote");
			lblRepeat.Text   = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblRepeat");
			lblDosage.Text   = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblDosage");
			lblPower.Text    = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblPower");
			lblProgress.Text = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblProgress");

			this.ultraTabPageControl1.Tab.Text = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblData");
			this.ultraTabPageControl2.Tab.Text = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblDiagram");
			this.btnTracer.Text = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.btnTrace");

			//Table
			if( table != null ){

			// Before Load, table is null and these captions are skipped.
			table.Columns["DateTime"].Caption = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.Tracer.Datetime");
			table.Columns["Repeat"].Caption = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblRepeat");
			table.Columns["Dosage"].Caption = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblDosage");
			table.Columns["Power"].Caption  = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.lblPower");
			table.Columns["SpanTime"].Caption  = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.Tracer.SpanTime");
			table.Columns["K"].Caption  = RX.GetString("AT.Workflow.Tools.FormExposureLampTracer.Tracer.K");
			}

			base.TranslateUI();
		}//end of TranslateUI()

		private void ugRecord_AfterRowsDeleted(object sender, EventArgs e)
		{
			// Rewrites the file at once, so deletions persist and the next Diagram reload reflects
			// them.
			DataSet ds = (DataSet)ugRecord.DataSource;
			ds.WriteXml( xmlFile, XmlWriteMode.WriteSchema );
		}

		protected override void Dispose( bool disposing )
		{
			// A running trace is aborted and joined before the controls it updates are disposed.
			if( disposing && workThread != null ){
				workThread.Abort();
				workThread.Join();
				workThread = null;
			}
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: the Data tab holds the grid and the Diagram tab the chart; the numeric
		/// inputs start at Repeat 10, Dosage 60 and Power 100, which Initialize then overwrites.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExposureLampTracer));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugRecord = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraChartTrace = new Infragistics.Win.UltraWinChart.UltraChart();
			this.btnTracer = new Infragistics.Win.Misc.UltraButton();
			this.lblDosage = new Infragistics.Win.Misc.UltraLabel();
			this.lblPower = new Infragistics.Win.Misc.UltraLabel();
			this.nudDosage = new System.Windows.Forms.NumericUpDown();
			this.nudPower = new System.Windows.Forms.NumericUpDown();
			this.lblNote = new Infragistics.Win.Misc.UltraLabel();
			this.lblRepeat = new Infragistics.Win.Misc.UltraLabel();
			this.nudRepeat = new System.Windows.Forms.NumericUpDown();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.lblProgress = new Infragistics.Win.Misc.UltraLabel();
			this.btnHelp = new Infragistics.Win.Misc.UltraButton();
			this.progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugRecord)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraChartTrace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDosage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRepeat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ugRecord);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(766, 418);
			// 
			// ugRecord
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugRecord.DisplayLayout.Appearance = appearance1;
			this.ugRecord.DisplayLayout.BorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
			this.ugRecord.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugRecord.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugRecord.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugRecord.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugRecord.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugRecord.DisplayLayout.MaxColScrollRegions = 1;
			this.ugRecord.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugRecord.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugRecord.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugRecord.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugRecord.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugRecord.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugRecord.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugRecord.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugRecord.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugRecord.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ugRecord.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugRecord.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugRecord.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugRecord.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugRecord.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugRecord.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugRecord.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugRecord.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ugRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugRecord.Location = new System.Drawing.Point(0, 0);
			this.ugRecord.Name = "ugRecord";
			this.ugRecord.Size = new System.Drawing.Size(766, 418);
			this.ugRecord.TabIndex = 0;
			this.ugRecord.AfterRowsDeleted += new System.EventHandler(this.ugRecord_AfterRowsDeleted);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.ultraChartTrace);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(766, 418);
			// 
			// ultraChartTrace
			// 
			this.ultraChartTrace.ChartType = (Infragistics.UltraChart.Shared.Styles.ChartType)26;
			this.ultraChartTrace.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement1.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
			this.ultraChartTrace.Axis.PE = paintElement1;
			this.ultraChartTrace.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL:MM-dd-yy>";
			this.ultraChartTrace.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChartTrace.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.X.LineThickness = 1;
			this.ultraChartTrace.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChartTrace.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.X.MajorGridLines.Visible = true;
			this.ultraChartTrace.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChartTrace.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.X.MinorGridLines.Visible = false;
			this.ultraChartTrace.Axis.X.TickmarkInterval = 50D;
			this.ultraChartTrace.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Days;
			this.ultraChartTrace.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChartTrace.Axis.X.Visible = true;
			this.ultraChartTrace.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.ultraChartTrace.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChartTrace.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL:MM-dd-yy>";
			this.ultraChartTrace.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChartTrace.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.X2.LineThickness = 1;
			this.ultraChartTrace.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChartTrace.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.X2.MajorGridLines.Visible = true;
			this.ultraChartTrace.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChartTrace.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.X2.MinorGridLines.Visible = false;
			this.ultraChartTrace.Axis.X2.TickmarkInterval = 50D;
			this.ultraChartTrace.Axis.X2.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Days;
			this.ultraChartTrace.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChartTrace.Axis.X2.Visible = false;
			this.ultraChartTrace.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChartTrace.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.ultraChartTrace.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Y.LineThickness = 1;
			this.ultraChartTrace.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChartTrace.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Y.MajorGridLines.Visible = true;
			this.ultraChartTrace.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChartTrace.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Y.MinorGridLines.Visible = false;
			this.ultraChartTrace.Axis.Y.TickmarkInterval = 1D;
			this.ultraChartTrace.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChartTrace.Axis.Y.Visible = true;
			this.ultraChartTrace.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.ultraChartTrace.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.ultraChartTrace.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Y2.LineThickness = 1;
			this.ultraChartTrace.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChartTrace.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Y2.MajorGridLines.Visible = true;
			this.ultraChartTrace.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChartTrace.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Y2.MinorGridLines.Visible = false;
			this.ultraChartTrace.Axis.Y2.TickmarkInterval = 40000D;
			this.ultraChartTrace.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChartTrace.Axis.Y2.Visible = false;
			this.ultraChartTrace.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.Z.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.ultraChartTrace.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Z.LineThickness = 1;
			this.ultraChartTrace.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChartTrace.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Z.MajorGridLines.Visible = true;
			this.ultraChartTrace.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChartTrace.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Z.MinorGridLines.Visible = false;
			this.ultraChartTrace.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChartTrace.Axis.Z.Visible = false;
			this.ultraChartTrace.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.ultraChartTrace.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.Z2.Labels.ItemFormatString = "";
			this.ultraChartTrace.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.ultraChartTrace.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.ultraChartTrace.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChartTrace.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChartTrace.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChartTrace.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChartTrace.Axis.Z2.LineThickness = 1;
			this.ultraChartTrace.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChartTrace.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Z2.MajorGridLines.Visible = true;
			this.ultraChartTrace.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChartTrace.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChartTrace.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChartTrace.Axis.Z2.MinorGridLines.Visible = false;
			this.ultraChartTrace.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChartTrace.Axis.Z2.Visible = false;
			this.ultraChartTrace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ultraChartTrace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ultraChartTrace.ColorModel.AlphaLevel = ((byte)(150));
			this.ultraChartTrace.ColorModel.ColorBegin = System.Drawing.Color.Pink;
			this.ultraChartTrace.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
			this.ultraChartTrace.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.ultraChartTrace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraChartTrace.Effects.Effects.Add(gradientEffect1);
			this.ultraChartTrace.EmptyChartText = "";
			this.ultraChartTrace.Location = new System.Drawing.Point(0, 0);
			this.ultraChartTrace.Name = "ultraChartTrace";
			this.ultraChartTrace.Size = new System.Drawing.Size(766, 418);
			this.ultraChartTrace.TabIndex = 0;
			this.ultraChartTrace.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.ultraChartTrace.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			// 
			// btnTracer
			// 
			appearance13.BorderColor = System.Drawing.Color.Green;
			this.btnTracer.Appearance = appearance13;
			this.btnTracer.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)16;
			this.btnTracer.Location = new System.Drawing.Point(715, 492);
			this.btnTracer.Name = "btnTracer";
			this.btnTracer.Size = new System.Drawing.Size(64, 64);
			this.btnTracer.TabIndex = 0;
			this.btnTracer.Text = "Tracer";
			this.btnTracer.Click += new System.EventHandler(this.btnTracer_Click);
			// 
			// lblDosage
			// 
			appearance14.TextHAlignAsString = "Right";
			appearance14.TextVAlignAsString = "Middle";
			this.lblDosage.Appearance = appearance14;
			this.lblDosage.Location = new System.Drawing.Point(404, 524);
			this.lblDosage.Name = "lblDosage";
			this.lblDosage.Size = new System.Drawing.Size(80, 12);
			this.lblDosage.TabIndex = 3;
			this.lblDosage.Text = "Dosage:";
			// 
			// lblPower
			// 
			appearance15.TextHAlignAsString = "Right";
			appearance15.TextVAlignAsString = "Middle";
			this.lblPower.Appearance = appearance15;
			this.lblPower.Location = new System.Drawing.Point(216, 523);
			this.lblPower.Name = "lblPower";
			this.lblPower.Size = new System.Drawing.Size(80, 12);
			this.lblPower.TabIndex = 4;
			this.lblPower.Text = "Power:";
			// 
			// nudDosage
			// 
			this.nudDosage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudDosage.Location = new System.Drawing.Point(485, 519);
			this.nudDosage.Maximum = new decimal(new int[] { 2100000000, 0, 0, 0 });
			this.nudDosage.Name = "nudDosage";
			this.nudDosage.Size = new System.Drawing.Size(100, 21);
			this.nudDosage.TabIndex = 6;
			this.nudDosage.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// nudPower
			// 
			this.nudPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudPower.Location = new System.Drawing.Point(297, 519);
			this.nudPower.Maximum = new decimal(new int[] { 2100000000, 0, 0, 0 });
			this.nudPower.Name = "nudPower";
			this.nudPower.Size = new System.Drawing.Size(100, 21);
			this.nudPower.TabIndex = 7;
			this.nudPower.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// lblNote
			// 
			this.lblNote.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblNote.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.lblNote.Location = new System.Drawing.Point(12, 9);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(686, 24);
			this.lblNote.TabIndex = 8;
			this.lblNote.Text = "NOTE:The tool is for the testing the attenuation of power.";
			// 
			// lblRepeat
			// 
			appearance16.TextHAlignAsString = "Right";
			appearance16.TextVAlignAsString = "Middle";
			this.lblRepeat.Appearance = appearance16;
			this.lblRepeat.Location = new System.Drawing.Point(26, 523);
			this.lblRepeat.Name = "lblRepeat";
			this.lblRepeat.Size = new System.Drawing.Size(80, 12);
			this.lblRepeat.TabIndex = 10;
			this.lblRepeat.Text = "Repeat:";
			// 
			// nudRepeat
			// 
			this.nudRepeat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudRepeat.Location = new System.Drawing.Point(109, 519);
			this.nudRepeat.Maximum = new decimal(new int[] { 2100000000, 0, 0, 0 });
			this.nudRepeat.Name = "nudRepeat";
			this.nudRepeat.Size = new System.Drawing.Size(100, 21);
			this.nudRepeat.TabIndex = 11;
			this.nudRepeat.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Location = new System.Drawing.Point(12, 45);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(770, 444);
			this.ultraTabControl1.TabIndex = 12;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Data";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Diagram";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2 });
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(766, 418);
			// 
			// lblProgress
			// 
			appearance17.TextHAlignAsString = "Right";
			appearance17.TextVAlignAsString = "Middle";
			this.lblProgress.Appearance = appearance17;
			this.lblProgress.Location = new System.Drawing.Point(26, 499);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(80, 12);
			this.lblProgress.TabIndex = 14;
			this.lblProgress.Text = "Progress:";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(704, 12);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Text = "Help";
			this.btnHelp.Visible = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// progressBar
			// 
			this.progressBar.BorderStyle = (Infragistics.Win.UIElementBorderStyle)10;
			this.progressBar.Location = new System.Drawing.Point(108, 494);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(601, 23);
			this.progressBar.TabIndex = 15;
			this.progressBar.Text = "[Formatted]";
			// 
			// FormExposureLampTracer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 568);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.nudRepeat);
			this.Controls.Add(this.lblRepeat);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.nudPower);
			this.Controls.Add(this.nudDosage);
			this.Controls.Add(this.lblPower);
			this.Controls.Add(this.lblDosage);
			this.Controls.Add(this.btnTracer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExposureLampTracer";
			this.Text = "Exposure lamp lifetime tracer";
			this.Load += new System.EventHandler(this.FormExposureLampTracer_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugRecord)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraChartTrace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDosage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRepeat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}//end of class
}
