/*
 * Runs one of four calibration tests, chosen by the constructor argument, against the shared
 * CalibrateDevice and shows each test's parameters in a property grid that is restored from and
 * written back to Cache under a per-test key. Start fits the progress bar to the routine's step
 * count and launches that routine on a background thread kept in worker. Between device steps the
 * routine calls CheckState on the shared evt, the same object that Halt suspends or resumes and
 * Stop aborts. Worker code reaches the controls only through the Invoke-based helpers at the end,
 * and every routine's finally block restores the idle button state. A successful run enables
 * Apply, which stores the result in the calibration settings and saves them.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinProgressBar;

using ATX.Globalization;
using AT.Logging;
using AT.Misc;
using AT.Products.Recipes;
using AT.Kernel;
using AT.Settings;
using AT.Workflow.WinForms;
using AT.Products;
using AT.Mathematics;

namespace AT.Workflow.Forms
{
	public partial class FormCalibrateTest : FormBase
	{
		#region Fileld
		/// <summary>
		/// Selects the branch taken in CreateTestData, TranslateUI, Start, Apply and closing; the
		/// initializer is replaced by the constructor argument, which is allowed for a readonly
		/// field.
		/// </summary>
		private readonly TestItems currentTestItem = TestItems.Orthogonality;
		/// <summary>
		/// Shared by the UI thread, which calls Suspend, Resume and Abort on it, and the worker,
		/// which calls CheckState on it; its CalibrateMsg is routed into the output viewer while
		/// the form is open.
		/// </summary>
		private readonly TripleEvent evt = new TripleEvent();

		/// <summary>
		/// Flipped by Halt and cleared by Stop only when evt reports Suspend; each routine also
		/// passes its current value to device.FocusHere.
		/// </summary>
		private bool suspending = false;
		/// <summary>
		/// The most recently started routine thread; FormClosing checks IsAlive on it to decide
		/// whether closing must wait.
		/// </summary>
		private Thread worker;
		/// <summary>
		/// Set by the first close request that arrives during a run, so later requests neither stop
		/// the run again nor start a second waiting thread; cleared once closing can proceed.
		/// </summary>
		private bool closeWhenStopped;
		/// <summary>
		/// Built from the "Calibrate Settings" entry; Apply writes results into it, and Parallelism
		/// reads Orth_X and Orth_Y from it, so an orthogonality result applied earlier in this form
		/// instance feeds that computation.
		/// </summary>
		private CalibrationSetting calibrationSetting;
		/// <summary>
		/// Singleton device, so its CalibrateMsg subscription must be removed in FormClosed.
		/// </summary>
		private CalibrateDevice device = CalibrateDevice.GetInstance();
		#endregion

		#region Life Time Manage
		public FormCalibrateTest(TestItems testItem)
		{
			// Must run before CreateTestData, which sets Icon and propertyGrid.SelectedObject.
			InitializeComponent();
			currentTestItem = testItem;

			CustomSetting cs = SystemSettingsProvider.Query("Calibrate Settings");
			calibrationSetting = new CalibrationSetting(cs);
			// Depends on currentTestItem having been assigned on the line above.
			CreateTestData();
		}

		private void CreateTestData()
		{
			// Each cache key here matches the one FormClosing writes, so edited parameters
			// reappear the next time this test's form opens; any other TestItems value leaves the
			// grid empty.
			if (currentTestItem == TestItems.Orthogonality)
			{
				this.Icon = Properties.Resources.正交性;
				this.propertyGrid.SelectedObject = Cache.Get("orthData", new OrthogonalityData());
			}
			else if (currentTestItem == TestItems.CCDOffDMD)
			{
				this.Icon = Properties.Resources.相机微镜偏差;
				this.propertyGrid.SelectedObject = Cache.Get("ccdOffdmdData", new CCDoffDMDData());
			}
			else if (currentTestItem == TestItems.Parallism)
			{
				this.Icon = Properties.Resources.平行性;
				this.propertyGrid.SelectedObject = Cache.Get("parallelData", new ParallelismData());
			}
			else if (currentTestItem == TestItems.FudicialMark)
			{
				// The fiducial-mark test reuses the parallelism icon.
				this.Icon = Properties.Resources.平行性;
				this.propertyGrid.SelectedObject = Cache.Get("FiducialMarkData", new FMCalibrateData());
			}
		}
		#endregion

		#region 本地化
		protected override void TranslateUI()
		{
			// The title key ends with the enum name, for example
			// "...FormCalibrateTest.Orthogonality".
			this.Text = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest." + currentTestItem.ToString());
			this.btnApply.Text = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.btnApply");
			this.btnStart.Text = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.btnStart");
			this.btnStop.Text = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.btnStop");
			this.btnHalt.Text = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.btnHalt");
			base.TranslateUI();
		}
		#endregion

		#region 窗体事件处理
		private void FormCalibrateTest_Load(object sender, EventArgs e)
		{
			// Skips event wiring in the designer, where the device would otherwise be touched.
			if (base.DesignMode) return;
			// Both subscriptions are undone in FormClosed; removal works with a new delegate
			// because delegates compare equal by target and method.
			device.CalibrateMsg += new CalibrateMessageEventHandler(MessageReceive);
			evt.CalibrateMsg += new CalibrateMessageEventHandler(MessageReceive);
			TranslateUI();
		}

		private void FormCalibrateTest_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// A running calibration is stopped first (unless Stop already was); the form closes
				// once the worker has finished, once however often the close is asked for.
				if (worker != null && worker.IsAlive)
				{
					e.Cancel = true;
					if (!closeWhenStopped)
					{
						closeWhenStopped = true;
						if (btnStop.Enabled) btnStop_Click(btnStop, EventArgs.Empty);
						// Captured locally so the waiting thread joins the run that was active
						// now, even if worker is reassigned later.
						var running = worker;
						// Once the run ends, Close is posted back to the UI thread, re-entering
						// this handler with the worker no longer alive; the helper is a background
						// thread so it does not keep the process alive.
						new Thread(() => { running.Join(); BeginInvoke(new Action(Close)); }) { IsBackground = true }.Start();
					}
					return;
				}
				closeWhenStopped = false;

				// An enabled Apply means a result has not been applied; answering Yes cancels the
				// close so the user can press Apply, while the parameters are still cached below.
				if (btnApply.Enabled)
				{
					string message = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.SaveTip");
					string title = RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.SaveTipTitle");
					var r = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (r == DialogResult.Yes) e.Cancel = true;
				}

				if (currentTestItem == TestItems.Orthogonality)
				{
					Cache.Set("orthData", this.propertyGrid.SelectedObject);
				}
				else if (currentTestItem == TestItems.CCDOffDMD)
				{
					Cache.Set("ccdOffdmdData", this.propertyGrid.SelectedObject);
				}
				else if (currentTestItem == TestItems.Parallism)
				{
					Cache.Set("parallelData", this.propertyGrid.SelectedObject);
				}
                else if (currentTestItem == TestItems.FudicialMark)
                {
                    Cache.Set("FiducialMarkData", this.propertyGrid.SelectedObject);
                }
			}
			catch { };
		}

		private void btnHalt_Click(object sender, EventArgs e)
		{
			suspending = !suspending;
			// The key gets "True" or "False" from bool.ToString, for example
			// "...Tools.btnHaltTrue" while suspended.
			btnHalt.Text = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.btnHalt" + suspending.ToString());

			if (suspending) evt.Suspend(false);
			else evt.Resume();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			// Disabled before anything else so a second click cannot re-enter while the abort is
			// in progress.
			btnStop.Enabled = false;
			btnHalt.Enabled = false;
			try
			{
				// A suspended run is resumed first, and the flag and label reset, so Halt starts
				// from the running state next time.
				if (evt.State == EventState.Suspend)
				{
					suspending = false;
					btnHalt.Text = RX.GetString("AT.Workflow.FormCalibrationTool.Tools.btnHalt" + suspending.ToString());
					evt.Resume();
				}

				evt.Abort(false);

				// Sets the idle state right away; the worker's finally block sets the same state
				// again when it exits.
				EnableButton(btnStart);                
				EnablePropertyGrid(propertyGrid);
				DisEnableProgressBar(progressBar);
				DisEnableButton(btnStop);
				DisEnableButton(btnHalt);
			}
			catch (Exception ex)
			{
				// On failure the run may still be active, so Stop and Halt are re-enabled for
				// another attempt.
				btnStop.Enabled = true;
				btnHalt.Enabled = true;
				ExceptionBox.Show(ex);
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// The grid object is cast to the type CreateTestData created for this test; each
			// branch copies the result's X and Y into the matching pair of settings.
			if (currentTestItem == TestItems.Orthogonality)
			{
				OrthogonalityData orthData = (OrthogonalityData)propertyGrid.SelectedObject;
				calibrationSetting.Orth_X = orthData.TestResult.X;
				calibrationSetting.Orth_Y = orthData.TestResult.Y;
			}
			else if (currentTestItem == TestItems.CCDOffDMD)
			{
				CCDoffDMDData ccdOffDMD = (CCDoffDMDData)propertyGrid.SelectedObject;
				calibrationSetting.CCD2DMD_X = ccdOffDMD.TestResult.X;
				calibrationSetting.CCD2DMD_Y = ccdOffDMD.TestResult.Y;
			}
			else if (currentTestItem == TestItems.Parallism)
			{
				ParallelismData paralData = (ParallelismData)propertyGrid.SelectedObject;
				calibrationSetting.Parallel_X = paralData.TestResult.X;
				calibrationSetting.Parallel_Y = paralData.TestResult.Y;
			}
            else if (currentTestItem == TestItems.FudicialMark)
            {
                var result = (FMCalibrateData)propertyGrid.SelectedObject;
                // Head is assigned when FiducialMark starts, so Apply stays enabled if no chain
                // has been built; this test saves through the chain and returns before the
                // settings are submitted.
                if (result.Head != null) { result.Head.Apply(); btnApply.Enabled = false; }
                return;
            }
			// The updated settings are submitted under their own ID to the global profile and
			// saved, and Apply is disabled to mark the result as stored.
			CustomSetting setting = calibrationSetting.ToSetting();
			SystemSettingsHelper helper = new SystemSettingsHelper(Global.Profile);
			helper.Submit(setting.ID, setting);
            helper.Save();
            btnApply.Enabled = false;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			btnStart.Enabled = false;
			propertyGrid.Enabled= false;
			progressBar.Visible = true;
			progressBar.Enabled = true;
			btnStop.Enabled = true;
			btnHalt.Enabled = true;

			Thread t = null;

			if (currentTestItem == TestItems.Orthogonality)
			{
				OrthogonalityData orthData = (OrthogonalityData)propertyGrid.SelectedObject;
				progressBar.Value = 0;
				// GetCompensateAngle advances the bar twice per repetition and runs once per axis,
				// so TestCount 5 gives 5 × 4 = 20 steps.
				progressBar.Maximum = orthData.TestCount * 4;
				t = new Thread(Orthogonality) { IsBackground = true };
			}
			else if (currentTestItem == TestItems.CCDOffDMD)
			{
				progressBar.Value = 0;
				progressBar.Maximum = 1;
				t = new Thread(CCDoffDMD) { IsBackground = true };
			}
			else if (currentTestItem == TestItems.Parallism)
			{
				progressBar.Value = 0;
				// Parallelism advances the bar once per measured mark: left, right, bottom and
				// top.
				progressBar.Maximum = 4;
				t = new Thread(Parallelism) { IsBackground = true };
			}
            else if (currentTestItem == TestItems.FudicialMark)
            {
                progressBar.Value = 0;
                progressBar.Maximum = 1;
                t = new Thread(FiducialMark) { IsBackground = true };
            }

			// Runs before the new thread starts, so the routine's CheckState calls act on freshly
			// reset state; when no branch matched, no thread is created.
			evt.Reset();
            if (t == null) return;

            t.IsBackground = true;
            worker = t;
            t.Start();
		}
		#endregion

		#region Control Method

		#region Orthogonality
		/// <summary>
		/// Runs on the worker thread and works in order: validate parameters, move to the initial
		/// point, focus, light the lamp and locate the pattern; if no mark is found it writes a red
		/// message and returns, and finally still restores the buttons.
		/// </summary>
		private void Orthogonality()
		{
			try
			{
				//获取系统透镜设置                
				CustomSetting custom = SystemSettingsProvider.Query("System Lens");
				SystemLensSettings settings = new SystemLensSettings(custom);
				OrthogonalityData orthData = (OrthogonalityData)propertyGrid.SelectedObject;
				orthData.CheckParamerter();

				device.VectorA(orthData.InitialPoint);
				device.FocusHere(suspending);

				device.OpenLamp();
				//找到PR点
				PointD ptInit = orthData.InitialPoint;
				AlignmentPoint alignPoint = new AlignmentPoint(ptInit, "0", orthData.PatternImage);
				alignPoint.RoughPlane = device.GetCurrentPosition("Z");
				evt.CheckState();
				var result = device.SearchMatchPosition(alignPoint);
				if (!result.Successed)
				{
					outputViewer.WriteLine(
						RX.GetString("AT.WorkFlow.FMCalibrate.NoMarkFound"), Color.Red);
					return;
				}

				// A 70-pixel margin is added to the pattern size so the whole pattern stays in
				// view at both ends of the travel.
				double sizeWidth = orthData.PatternImage.Width + 70;
				double sizeHeight = orthData.PatternImage.Height + 70;

				// Free pixels are converted to travel using pixel size divided by the current lens
				// ratio, then halved so the stage moves from mark − d to mark + d; for example
				// width 1000, pattern 130, pixel 5, ratio 10 gives (1000 − 200) × 0.5 / 2 = 200.
				double distanceX = (device.CCD.CurrentSize.Width - sizeWidth) * (device.CCD.PixelSize.Width / settings[SystemLensSetting.CurrentLens].RatioX);
				double distanceY = (device.CCD.CurrentSize.Height - sizeHeight) * (device.CCD.PixelSize.Height / settings[SystemLensSetting.CurrentLens].RatioY);

				distanceX /= 2;
				distanceY /= 2;

				evt.CheckState();
				double stageAngleX = GetCompensateAngle("X", result.MarkPoint.X - distanceX, result.MarkPoint.X + distanceX, true);
				evt.CheckState();
				// Recentres on the mark so the Y pass starts from the same place as the X pass.
				device.VectorA(result.MarkPoint);
				evt.CheckState();
				double stageAngleY = GetCompensateAngle("Y", result.MarkPoint.Y - distanceY, result.MarkPoint.Y + distanceY, false);

				// Radians become arcminutes, so 0.001 rad gives about 3.4377'; the reported stage
				// XY angle is the Y angle minus the X angle.
				stageAngleX = stageAngleX * 180 * 60 / (Math.PI);
				stageAngleY = stageAngleY * 180 * 60 / (Math.PI);
				double stageAngleXYd = stageAngleY - stageAngleX;

				orthData.TestResult = new PointD(Math.Round(stageAngleX, 8), Math.Round(stageAngleY, 8));
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageXAngle") + stageAngleX.ToString("N6") + "'", Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageYAngle") + stageAngleY.ToString("N6") + "'", Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.StageXYAngle") + stageAngleXYd.ToString("N6") + "'", Color.Green);

				EnableButton(btnApply);

			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
			}
			finally
			{
				device.OpenDMD();
				EnableButton(btnStart);                
				EnablePropertyGrid(propertyGrid);
				DisEnableProgressBar(progressBar);
				DisEnableButton(btnStop);
				DisEnableButton(btnHalt);
			}
		}

		/// <summary>
		/// Repeats the move-and-measure cycle TestCount times on one axis and reduces the per-run
		/// angles with SimpleMath.GetAverageAfterExcludeException; the result is in radians.
		/// </summary>
		private double GetCompensateAngle(string axis, double target, double end, bool isXDirection)
		{
			OrthogonalityData orthData = (OrthogonalityData)propertyGrid.SelectedObject;
			double[] resultAngle = new double[orthData.TestCount];
			for (int i = 0; i < orthData.TestCount; i++)
			{
				evt.CheckState();
				device.MoveA(axis, target);
				// Each move is followed by a one-second pause before the pattern position is read
				// from the image.
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();
				PointD targetPoint = device.PatternPosition(orthData.PatternImage);
				ProgressBarValueAdd(progressBar);
				//运动至终止位置
				evt.CheckState();
				device.MoveA(axis, end);
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();
				PointD endPoint = device.PatternPosition(orthData.PatternImage);

				ProgressBarValueAdd(progressBar);

				outputViewer.WriteLine(targetPoint + ", " + endPoint, Color.Black);

				if (isXDirection)//运动方向为X轴向
				{
					// For an X move the angle is the drift in Y over the travel in X; target (100,
					// 200) and end (900, 196) give atan(4 / 800) ≈ 0.005 rad. Equal X positions
					// make the division ±Infinity, so Atan returns ±π/2, or NaN for 0/0.
					resultAngle[i] = Math.Atan((targetPoint.Y - endPoint.Y) / (endPoint.X - targetPoint.X));
				}
				else//运动方向为Y轴向
				{
					resultAngle[i] = Math.Atan((targetPoint.X - endPoint.X) / (targetPoint.Y - endPoint.Y));
				}

			}

			return SimpleMath.GetAverageAfterExcludeException(resultAngle);
		}

		#endregion

		#region Parallelism
		//平行性
		private void Parallelism()
		{
			// A missing MachineType setting counts as "ATD4000".
			string s = ConfigurationManager.AppSettings["MachineType"];
			var machineType = s == null ? "ATD4000" : s;
			// atan(1/8) ≈ 0.124355 rad, about 427.5 arcminutes, is added to both results; it is
			// zero for "ATD2000P".
			double theoryAngle = Math.Atan(1.0 / 8);
			double theor = theoryAngle * 180 / Math.PI * 60;
			if (machineType == "ATD2000P") theor = 0;

			try
			{
				//获取参数
				ParallelismData paralData = (ParallelismData)propertyGrid.SelectedObject;
				paralData.CheckParamerter();

				//视野位置探测左键标记
				evt.CheckState();
				device.FocusHere(suspending);
				device.OpenLamp();
				evt.CheckState();
				// The left and right images are shown on the DMD in turn, and the pattern position
				// measured for each gives the X angle; bottom and top give the Y angle.
				device.DMDDisplay(paralData.LeftImage);
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();

				PointD startPoint = device.PatternPosition(paralData.PatternImage);

				System.Threading.Thread.Sleep(1000);
				ProgressBarValueAdd(progressBar);
				//切换光标,视野位置探测右键标记
				evt.CheckState();
				device.CloseDMD();
				evt.CheckState();
				device.DMDDisplay(paralData.RightImage);
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();
				PointD endPoint = device.PatternPosition(paralData.PatternImage);

				System.Threading.Thread.Sleep(1000);
				ProgressBarValueAdd(progressBar);
				evt.CheckState();

				device.CloseDMD();
				PointD result = new PointD();
				PointD resultSum = new PointD();
				result.X = Math.Atan((startPoint.Y - endPoint.Y) / (endPoint.X - startPoint.X));
				result.X = result.X * 180 * 60 / (Math.PI);
				// The difference is rounded to 8 places before the theoretical angle is added, so
				// the sum itself is not rounded.
				resultSum.X = Math.Round(calibrationSetting.Orth_X - result.X, 8) + theor;

				outputViewer.WriteLine(startPoint + ", " + endPoint, Color.Black);
				//切换光标,视野位置探测下键标记
				evt.CheckState();
				device.DMDDisplay(paralData.BottomImage);
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();
				startPoint = device.PatternPosition(paralData.PatternImage);
				System.Threading.Thread.Sleep(1000);

				ProgressBarValueAdd(progressBar);
				//切换光标,视野位置探测上键标记
				evt.CheckState();
				device.CloseDMD();
				evt.CheckState();
				device.DMDDisplay(paralData.TopImage);
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();
				endPoint = device.PatternPosition(paralData.PatternImage);
				System.Threading.Thread.Sleep(1000);

				ProgressBarValueAdd(progressBar);
				evt.CheckState();
				result.Y = Math.Atan((startPoint.X - endPoint.X) / (startPoint.Y - endPoint.Y));
				result.Y = result.Y * 180 * 60 / (Math.PI);
				resultSum.Y = Math.Round(calibrationSetting.Orth_Y - result.Y, 8) + theor;

				outputViewer.WriteLine(startPoint + ", " + endPoint, Color.Black);
				paralData.TestResult = resultSum;

				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageXAngle") + calibrationSetting.Orth_X.ToString("0.000000"), Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCDStageYAngle") + calibrationSetting.Orth_Y.ToString("0.000000"), Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCDDMDXAngle") + result.X.ToString("0.000000"), Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCDDMDYAngle") + result.Y.ToString("0.000000"), Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.DMDStageXAngle") + resultSum.X.ToString("0.000000"), Color.Green);
				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.DMDStageYAngle") + resultSum.Y.ToString("0.000000"), Color.Green);
				EnableButton(btnApply);
			}
			catch (ThreadAbortException ex)
			{
				// Unlike Orthogonality, this routine logs an abort instead of ignoring it.
				Log.Error(this, ex);
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
			}
			finally
			{
				device.OpenDMD();
				EnableButton(btnStart);
				EnablePropertyGrid(propertyGrid);
				DisEnableProgressBar(progressBar);
				DisEnableButton(btnStop);
				DisEnableButton(btnHalt);
			}
		}
		#endregion

		#region CCDoffDMD
		//相机偏差
		private void CCDoffDMD()
		{
			try
			{
				CCDoffDMDData ccdDMDData = (CCDoffDMDData)propertyGrid.SelectedObject;
				ccdDMDData.CheckParamerter();

				device.FocusHere(suspending);
				device.OpenLamp();

				evt.CheckState();
				device.DMDDisplay(ccdDMDData.CenterImage);
				System.Threading.Thread.Sleep(1000);
				evt.CheckState();

				PointD centerPoint = device.PatternPosition(ccdDMDData.PatternImage);
				outputViewer.WriteLine(centerPoint.ToString(), Color.Black);
				evt.CheckState();
				// Offset of the found pattern from the image centre, with Y flipped so up is
				// positive; in a 1280×960 image, a centre at (650, 470) gives (10, 10).
				ccdDMDData.TestResult.X = Math.Round(centerPoint.X - device.CCD.CurrentSize.Width / 2d, 8);
				ccdDMDData.TestResult.Y = Math.Round(device.CCD.CurrentSize.Height / 2d - centerPoint.Y, 8);

				outputViewer.WriteLine(RX.GetString("AT.WorkFlow.FMCalibrate.CCD_DMDCenterResult") + ccdDMDData.TestResult, Color.Green);

				ProgressBarValueAdd(progressBar);
				EnableButton(btnApply);
			}
			catch (ThreadAbortException ex)
			{
				Log.Error(this, ex);
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
			}

			finally
			{
				device.OpenDMD();
				EnableButton(btnStart);
				EnablePropertyGrid(propertyGrid);
				DisEnableProgressBar(progressBar);
				DisEnableButton(btnStop);
				DisEnableButton(btnHalt);
			}
		}

        private void FiducialMark()
        {
            try
            {
                // This subscription is removed in the finally block, so repeated runs do not add
                // duplicate handlers.
                FMCalibrate.CalibrateMsg += new CalibrateMessageEventHandler(MessageReceive);
                // The chain receives the same evt that Halt and Stop act on.
                FMCalibrate.SyncEvent = evt;
                FMCalibrate.Initialize();

                var head = new CCDRatioFMC();
                var DMDRatioFMC = new DMDRatioFMC();
                var StageFMC = new CCD_StageFMC();
                var CCDDMDCenter = new CCD_DMDCenterFMC();
                var CCDDMDDis = new CCD_DMDPrllelFMC();
                var tailPoint = new ChuckCenterFMC();

                var parameter = (FMCalibrateData)propertyGrid.SelectedObject;
                // Kept on the parameters so Apply can later call Apply on the head of the chain.
                parameter.Head = head;
                FMCalibrate.FM_Parameter = parameter;

                // Six handlers are linked through Successor, from CCD ratio through to chuck
                // centre, with a null successor ending the chain; Calibrate is started on the
                // head.
                head.Successor = DMDRatioFMC;
                DMDRatioFMC.Successor = StageFMC;
                StageFMC.Successor = CCDDMDCenter;
                CCDDMDCenter.Successor = CCDDMDDis;
                CCDDMDDis.Successor = tailPoint;

                tailPoint.Successor = null;

                head.Calibrate();
                ProgressBarValueAdd(progressBar);
                EnableButton(btnApply);
            }
            catch (ThreadAbortException ex)
            {
                Log.Error(this, ex);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }

            finally
            {
                FMCalibrate.CalibrateMsg -= new CalibrateMessageEventHandler(MessageReceive);
                EnableButton(btnStart);
                EnablePropertyGrid(propertyGrid);
                DisEnableProgressBar(progressBar);
                DisEnableButton(btnStop);
                DisEnableButton(btnHalt);
                // The completion message is posted even after a failure or an abort; unlike the
                // other routines, this finally block does not call OpenDMD.
                MessageReceive(RX.GetString("AT.Workflow.FormCalibrationTool.Resources.CalibrateCompleted"), Color.Green);
            }
        }
		#endregion

		#endregion

		#region 信息传递
		private delegate void MessageHandler(string message, Color color);

		/// <summary>
		/// Uses BeginInvoke, so threads raising messages are not held up waiting for the UI to
		/// draw.
		/// </summary>
		private void MessageReceive(string message, Color color)
		{
			if (this.InvokeRequired)
			{
				MessageHandler d = new MessageHandler(MessageReceive);
				this.BeginInvoke(d, new object[] { message, color });
			}
			else
			{
				outputViewer.WriteLine(message, color);
			}
		}

		/// <summary>
		/// This and the helpers below use synchronous Invoke, so the worker continues only after
		/// the control has been updated.
		/// </summary>
		private void EnableButton(UltraButton button)
		{
			if (this.InvokeRequired)
			{
				Action<UltraButton> d = new Action<UltraButton>(EnableButton);
				this.Invoke(d, new object[] { button });
			}
			else
			{
				button.Enabled = true;
			}
		}

		private void EnablePropertyGrid(PropertyGrid proGrid)
		{
			if (this.InvokeRequired)
			{
				Action<PropertyGrid> d = new Action<PropertyGrid>(EnablePropertyGrid);
				this.Invoke(d, new object[] { proGrid });
			}
			else
			{
				proGrid.Enabled = true;
			}
		}

		private void DisEnableButton(UltraButton button)
		{
			if (this.InvokeRequired)
			{
				Action<UltraButton> d = new Action<UltraButton>(DisEnableButton);
				this.Invoke(d, new object[] { button });
			}
			else
			{
				button.Enabled = false;
			}
		}

		private void DisEnableProgressBar(UltraProgressBar proBar)
		{
			if (this.InvokeRequired)
			{
				Action<UltraProgressBar> d = new Action<UltraProgressBar>(DisEnableProgressBar);
				this.Invoke(d, new object[] { proBar });
			}
			else
			{
				proBar.Enabled = false;
				proBar.Visible = false;
			}
		}

		private void ProgressBarValueAdd(UltraProgressBar proBar)
		{
			if (this.InvokeRequired)
			{
				Action<UltraProgressBar> d = new Action<UltraProgressBar>(ProgressBarValueAdd);
				this.Invoke(d, new object[] { proBar });
			}
			else
			{
				// The number of calls made by each routine matches the Maximum that Start sets for
				// it.
				proBar.Value++;
			}
		}

		private void ShowMessage(string message)
		{
			if (this.InvokeRequired)
			{
				Action<string> d = new Action<string>(ShowMessage);
				// Invoke waits until the modal box is dismissed, so the routine's finally block
				// runs only after the user closes the message.
				this.Invoke(d, new object[] { message });
			}
			else
			{
				MessageBox.Show(message, RX.GetString("AT.Global.Dialog.Caption.Tips"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion

		private void FormCalibrateTest_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The device is a shared singleton, so its handler list would otherwise keep a
			// reference to this closed form.
			device.CalibrateMsg -= new CalibrateMessageEventHandler(MessageReceive);
			evt.CalibrateMsg -= new CalibrateMessageEventHandler(MessageReceive);
		}
	}
}
