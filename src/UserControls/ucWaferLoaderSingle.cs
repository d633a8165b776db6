/*
 * Runs the wafer loader through the shared wafer workflow job and reports each outcome as a
 * time-stamped line at the top of txtCmdResult, so the newest entry is always first. The handler
 * for the three main buttons picks Load, UnLoad or Clean from the clicked button's Tag and builds
 * a ModelRunOptionBuilder for each. Load and UnLoad switch WaferInspector.Instance.InspectMode to
 * Real before the run and back to Loader_Wafer once the task ends. The hidden LoaderGroup panel
 * drives single loader, aligner, stage and ID-scanner actions directly. It appears only while
 * DebugMode is on, which testCommand toggles.
 */
using AT.Logging;
using AT.Misc;
using AT.Products.Devices;
using Picasso.General;
using Picasso.General.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AT.Kernel;
using Picasso.Auto.WorkFlow;
using WP.inssl.Source;
using System.Threading.Tasks;
using AT.MachineVision.Common;
using Vinci.Localization;
using Common.Devices.DeviceExtension.Stage;
using Common.Devices.DeviceExtension.Stage.AutoLoader;
using Picasso.Auto.Device;
using Picasso.Auto.Device.Interface;
using Picasso.Auto.Device.WaferLoader;
using AT.Settings;

namespace AT.Workflow.UserControls
{
    /// <summary>
    /// ucWaferLoader.UC
    /// </summary>
    public partial class ucWaferLoaderSingle : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ucWaferLoaderSingle"/> class.
        /// </summary>
        public ucWaferLoaderSingle()
        {
            this.InitializeComponent();
            // Loader_Wafer is the resting mode; the Load and UnLoad continuations restore this
            // same value when their job ends.
            Picasso.Auto.Device.WaferInspector.Instance.InspectMode = enInspectMode.Loader_Wafer;

            // Replaces the ForInspect value set in InitializeComponent, so the embedded loader
            // control works in load mode.
            ucWaferLoaderControl.RunAs = enRunAs.ForLoad;
            // Takes the wafer already on the stage, if any, so the status label is correct as soon
            // as the control opens.
            this.currentWaferData = WaferInspector.Instance.WaferOnStage;
            if (this.currentWaferData != null)
            {
                this.lblRobotState.Text = string.Format("Wafer:Lot={0},SlotNo={1},Size={2}", this.currentWaferData.ParentLot.LotID, this.currentWaferData.SlotNo, this.currentWaferData.ParentLot.WaferSize);
            }
            else
            {
                lblRobotState.Text = ">Satge has no wafer";

            }

            cbArm.Items.Clear();
            // These items are ComboBoxItem structs, whose ToString returns Value. btnRun compares
            // SelectedItem.ToString() with "A" to choose ForkA; any other text chooses ForkB.
            cbArm.Items.Add(new ComboBoxItem<string, string>("A", "A"));
            cbArm.Items.Add(new ComboBoxItem<string, string>("B", "B"));

            cbAction.Items.Clear();

            // Items are the enum member names as text, because btnRun and btnAlignment turn the
            // selected text back into the enum with Enum.Parse. Any item that is not an exact
            // member name would throw there.
            string[] cleanLoaderActionNames = Enum.GetNames(typeof(CleanLoaderAction));
            cbAction.Items.Clear();
            cbAction.Items.AddRange(cleanLoaderActionNames);

            string[] stationNames = Enum.GetNames(typeof(Station));
            cbPosition.Items.Clear();
            cbPosition.Items.AddRange(stationNames);

            string[] waferSizeNames = Enum.GetNames(typeof(WaferSize));
            cbWaferSize.Items.Clear();
            cbWaferSize.Items.AddRange(waferSizeNames);

            // Selecting the first entry of every list means the parse handlers have a selected
            // item from the start.
            cbAction.SelectedIndex = 0;
            cbArm.SelectedIndex = 0;
            cbPosition.SelectedIndex = 0;
            cbWaferSize.SelectedIndex = 0;
            try
            {
                // When no IDScanner plugin is found, the checkbox is cleared and disabled, so Load
                // never asks for an ID scan on a machine without a scanner.
                if (PluginProvider.QueryPlugin<IDScanner>() == null)
                {
                    ckbWaferId.Checked = false;
                    ckbWaferId.Enabled = false;
                }
                else
                {
                    ckbWaferId.Enabled = true;
                }

                // Same rule for the prealign step: with no Alignment plugin, Load and Clean never
                // call NeedPrealign.
                if (PluginProvider.QueryPlugin<Picasso.Auto.Device.Alignment>() == null)
                {
                    ckbAlignment.Checked = false;
                    ckbAlignment.Enabled = false;
                }
                else
                {
                    ckbAlignment.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // If a plugin lookup throws, the checkboxes keep the state they had reached before
                // the failure. That is the designer state (alignment checked, WaferId unchecked)
                // or a partial update.
                Log.Error(this, new Exception("disable cbxScanWaferId or ckb_Pre_Calibration error!", ex));
            }

        }
        /// <summary>
        /// Debugs the mode.调试模式
        /// </summary>
        /// <value>
        /// <c>true</c> if [debug mode]; otherwise, <c>false</c>.
        /// </value>
        public bool DebugMode
        {
            get { return m_debugMode; }
            set
            {
                // Setting the value also shows or hides the manual loader panel, so the two never
                // drift apart.
                this.m_debugMode = value;
                this.LoaderGroup.Visible = this.m_debugMode;
            }
        }
        private bool m_debugMode = false;

        /// <summary>
        /// The current wafer data
        /// </summary>
        private WaferData currentWaferData = null;

        /// <summary>同机械手交互，开启隐藏功能
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void testCommand(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Shift exactly, so Ctrl+Shift+F12 does not toggle. Each match
            // flips DebugMode, so pressing the keys twice hides the panel again.
            if (e.Modifiers == Keys.Shift && e.KeyCode == Keys.F12)
            {
                this.DebugMode = !this.DebugMode;
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_LoadWafer control.上片
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btn_LoadWafer_Click(object sender, EventArgs e)
        {
            // This handler serves three buttons. Their Tags "Load", "UnLoad" and "Clean" must
            // match the case labels exactly, and a Tag that matches none does nothing.
            var button = (Infragistics.Win.Misc.UltraButton)sender;
            var tag = (string)button.Tag;
            this.currentWaferData = WaferInspector.Instance.WaferOnStage;
            // If CleanLoader is null, the Load branch does nothing and shows no message.
            var loader = WaferInspector.Instance.CleanLoader;
            switch (tag)
            {
                case "Load":
                    {
                        if (loader != null)
                        {
                            // Collects the Selected wafers from both lots held by the embedded
                            // loader control.
                            var alllots = new LotData[]
                            {
                                 this.ucWaferLoaderControl.m_LotDataA,this.ucWaferLoaderControl.m_LotDataB
                           };

                            var wafers = alllots.SelectMany(t => t.Wafers.Values).Where(item => item.Selected).ToList();
                            // Exactly one selected wafer is accepted. With none, a message is
                            // written and logged. With two or more, for example one in lot A and
                            // one in lot B, the count is 2, so only a message is written and
                            // nothing runs.
                            if (wafers.Count() != 1)
                            {
                                if (wafers.Count() == 0)
                                {
                                    txtCmdResult.Text = string.Concat(GetNowString(), "==>No wafers to scan。\r\n", txtCmdResult.Text);
                                    Log.Error(this, "No wafers to scan");
                                    return;
                                }
                                txtCmdResult.Text = GetNowString() + "==>机械手只能选择单个Wafer上片。\r\n" + txtCmdResult.Text;
                                return;
                            }
                            //生产模式
                            WaferInspector.Instance.InspectMode = enInspectMode.Real;
                            // InspectMode is already Real at this point and stays Real until the
                            // completion continuation resets it.
                            var _WaferData = wafers.First();
                            // Marks the wafer's whole lot as in use before the job starts.
                            _WaferData.ParentLot.UseState = enLotUseState.Using;
                            var xjob = Vinci.Auto.Job.GetMainJob(JobRegister.WaferJobKey);
                            // Every Load run asks for inspection. An ID scan (auto-confirmed if it
                            // fails) and prealignment are added only when their checkboxes are
                            // ticked. The wafer size comes from the selected wafer's lot.
                            var option = new ModelRunOptionBuilder().NeedsInspect();
                            if (ckbWaferId.Checked)
                                option.NeedsScanID(ActionWhileWaferIDScanFailed.AutoConfirmed);
                            option.WithWaferSize(_WaferData.ParentLot.WaferSize)
                                      .WithData(wafers, null);
                            if (ckbAlignment.Checked)
                                option.NeedPrealign();
                            // Errors raised inside the workflow are unwrapped to the real
                            // exception, shown in a message box and logged.
                            option.ErrorHandler(ex =>
                                      {
                                          ex = ExceptionHelper.GetRealException(ex);
                                          MessageService.ShowError(ex.Message);
                                          Log.Error(this, ex);
                                      });

                            // The returned task gets two continuations. One writes the failure
                            // text and runs only on a fault. The other, with
                            // TaskContinuationOptions.None, runs on every outcome.
                            var task = (xjob as IWaferWorkFlow).RunAsync(FlowActor.InspectByLoader, option);
                            ContinueWithOnlyOnFaulted(task);
                            task.ContinueWith((t) =>
                            {
                                // The continuation may run off the UI thread, so all control
                                // updates go through Invoke.
                                this.Invoke(new Action(() =>
                                {
                                    // currentWaferData becomes the selected wafer on both success
                                    // and failure, and the mode is reset to Loader_Wafer either
                                    // way.
                                    this.currentWaferData = _WaferData;
                                    WaferInspector.Instance.InspectMode = enInspectMode.Loader_Wafer;
                                    if (this.currentWaferData != null)
                                    {
                                        // Only a successful run updates the status label. A failed
                                        // run adds a log line and leaves the label showing its
                                        // earlier text.
                                        if (!t.IsFaulted)
                                        {
                                            txtCmdResult.Text = string.Format("{0}==>Lot={1},SlotNo={2},Size={3} Load Wafer success。\r\n", this.GetNowString(),
                                                this.currentWaferData.ParentLot.LotID, this.currentWaferData.SlotNo, this.currentWaferData.ParentLot.WaferSize) + this.txtCmdResult.Text;
                                            this.lblRobotState.Text = string.Format("Wafer:Lot={0},SlotNo={1},Size={2}", this.currentWaferData.ParentLot.LotID, this.currentWaferData.SlotNo, this.currentWaferData.ParentLot.WaferSize);

                                        }
                                        else
                                        {
                                            txtCmdResult.Text = string.Format("{0}==>Lot={1},SlotNo={2},Size={3} Load Wafer faild。\r\n", this.GetNowString(),
                                                this.currentWaferData.ParentLot.LotID, this.currentWaferData.SlotNo, this.currentWaferData.ParentLot.WaferSize) + this.txtCmdResult.Text;

                                        }
                                    }

                                }));
                            }, TaskContinuationOptions.None);

                            break;
                        }

                        break;
                    }
                case "UnLoad":
                    {
                        // UnLoad needs a wafer on the stage and takes the wafer size from that
                        // wafer's lot. With no wafer, it only writes a message.
                        this.currentWaferData = WaferInspector.Instance.WaferOnStage;
                        if (this.currentWaferData != null)
                        {
                            WaferInspector.Instance.InspectMode = enInspectMode.Real;
                            var xjob = Vinci.Auto.Job.GetMainJob(JobRegister.WaferJobKey);
                            var option = new ModelRunOptionBuilder();
                            option.WithWaferSize(Picasso.Auto.Device.WaferInspector.Instance.WaferOnStage.ParentLot.WaferSize)
                                  .ErrorHandler(er =>
                                   {
                                       er = ExceptionHelper.GetRealException(er);
                                       MessageService.ShowError(er.Message);
                                       Log.Error(this, er);
                                   });
                            // JustUnload runs with no inspection, scan or prealign options, only
                            // the wafer size and the error handler.
                            var task = (xjob as IWaferWorkFlow).RunAsync(FlowActor.JustUnload, option);
                            ContinueWithOnlyOnFaulted(task);
                            task.ContinueWith((t) =>
                            {
                                // Unlike Load, the mode is reset on the continuation's own thread,
                                // before the UI update is marshalled.
                                WaferInspector.Instance.InspectMode = enInspectMode.Loader_Wafer;
                                this.Invoke(new Action(() =>
                                {
                                    if (this.currentWaferData != null)
                                    {
                                        if (!t.IsFaulted)
                                        {
                                            // On success the label is cleared and currentWaferData
                                            // dropped. On failure both keep the wafer that was on
                                            // the stage.
                                            this.lblRobotState.Text = "Not Wafer";
                                            txtCmdResult.Text = string.Format("{0}==>Lot={1},SlotNo={2},Size={3} Down Wafer success。\r\n", this.GetNowString(),
                                                this.currentWaferData.ParentLot.LotID, this.currentWaferData.SlotNo, this.currentWaferData.ParentLot.WaferSize) + this.txtCmdResult.Text;
                                            this.currentWaferData = null;
                                        }
                                        else
                                        {
                                            txtCmdResult.Text = string.Format("{0}==>Lot={1},SlotNo={2},Size={3} Down Wafer faild。\r\n", this.GetNowString(),
                                                this.currentWaferData.ParentLot.LotID, this.currentWaferData.SlotNo, this.currentWaferData.ParentLot.WaferSize) + this.txtCmdResult.Text;
                                        }
                                    }

                                }));
                            }, TaskContinuationOptions.None);
                        }
                        else
                        {
                            txtCmdResult.Text = string.Concat(GetNowString(), "==>Satge has no wafer。\r\n", txtCmdResult.Text);
                        }

                        break;
                    }
                case "Clean":
                    {
                        // Clean starts the restore only when the settings dialog returns OK. The
                        // RestoreWafer run is started and not waited on, so its errors reach only
                        // the ErrorHandler set here.
                        Bach.Job.WaferWithoutPrealignment.UI.FormInternalWaferSettingNew win = new Bach.Job.WaferWithoutPrealignment.UI.FormInternalWaferSettingNew();
                        if (win.ShowDialog() == DialogResult.OK)
                        {
                            var xjob = Vinci.Auto.Job.GetMainJob(JobRegister.WaferJobKey);
                            var option = new ModelRunOptionBuilder().ErrorHandler(ex =>
                            {
                                ex = ExceptionHelper.GetRealException(ex);
                                MessageService.ShowError(ex.Message);
                                Log.Error(this, ex);
                            });
                            if (ckbAlignment.Checked)
                                option.NeedPrealign();
                            // The wafer size comes from the first wafer found in this order:
                            // stage, aligner, fork A, fork B. If none holds a wafer, no size is
                            // set. A stage wafer whose ScanState is Processed is set back to
                            // Processeding first.
                            if (WaferInspector.Instance.WaferOnStage is WaferData wafer)
                            {
                                if (wafer.ScanState == enWaferScanState.Processed)
                                {
                                    wafer.ScanState = enWaferScanState.Processeding;
                                }
                                option.WithWaferSize(wafer.ParentLot.WaferSize);
                            }
                            else if (WaferInspector.Instance.WaferOnAlignment is WaferData wafer1)
                            {
                                option.WithWaferSize(wafer1.ParentLot.WaferSize);
                            }
                            else if (WaferInspector.Instance.GetWaferOnfork(WaferInspector.Instance.CleanLoader.ForkA) is WaferData wafer2)
                            {
                                option.WithWaferSize(wafer2.ParentLot.WaferSize);
                            }
                            else if (WaferInspector.Instance.GetWaferOnfork(WaferInspector.Instance.CleanLoader.ForkB) is WaferData wafer3)
                            {
                                option.WithWaferSize(wafer3.ParentLot.WaferSize);
                            }

                            (xjob as IWaferWorkFlow).RunAsync(FlowActor.RestoreWafer, option);
                        }

                        break;
                    }
            }


        }
        /// <summary>
        /// Gets the now string.
        /// </summary>
        /// <returns></returns>
        private string GetNowString()
        {
            // The 24-hour time without a date, for example 14:05:09, used to prefix every output
            // line.
            return DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Continues the with only on faulted.
        /// </summary>
        /// <param name="Task">The task.</param>
        private void ContinueWithOnlyOnFaulted(Task Task)
        {
            // Adds a continuation that runs only when the task faults. It puts the first inner
            // exception's message at the top of the output and logs the whole exception. The
            // returned true is never read.
            Task.ContinueWith(t =>
            {
                this.Invoke(new Action(() =>
                {
                    txtCmdResult.Text = GetNowString() + "==>" + t.Exception.InnerException.Message + "。\r\n" + txtCmdResult.Text;
                    Log.Error(this, string.Format("Loader: {0}", t.Exception));
                }));

                return true;
            },
            TaskContinuationOptions.OnlyOnFaulted);
        }
        /// <summary>
        /// Handles the Click event of the Btn_Home control. 机械手回HOME
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Btn_Home_Click(object sender, EventArgs e)
        {
            // Refuses to home while ModelingHelper's check task is still running. Otherwise it
            // connects the loader first and then homes it.
            if (ModelingHelper.Instance.TaskForCheck != null && ModelingHelper.Instance.TaskForCheck.IsCompleted == false)
            {
                MessageService.ShowError("当前任务未完成");
                return;
            }
            var loader = Picasso.Auto.Device.WaferInspector.Instance.CleanLoader as IConnection;
            loader.Connect();
            Picasso.Auto.Device.WaferInspector.Instance.CleanLoader.Home();
        }
        /// <summary>
        /// Handles the Click event of the BtnMoveToTest control.移动到测试点
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BtnMoveToTest_Click(object sender, EventArgs e)
        {
            // Uses the same busy guard as Home. It always moves fork A in front of the Test
            // station, whatever arm is selected in cbArm.
            if (ModelingHelper.Instance.TaskForCheck != null && ModelingHelper.Instance.TaskForCheck.IsCompleted == false)
            {
                MessageService.ShowError("当前任务未完成");
                return;
            }
            var loader = Picasso.Auto.Device.WaferInspector.Instance.CleanLoader as IConnection;
            loader.Connect();
            var forks = Picasso.Auto.Device.WaferInspector.Instance.CleanLoader.ForkA;
            forks.MoveToFontOfStation(Station.Test);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            WaferInspector inspector = WaferInspector.Instance;
            CleanLoader loader = inspector.CleanLoader;
            // OnlyAction stays true for the whole manual action. The finally block clears it even
            // when parsing or a device call throws.
            loader.OnlyAction = true;
            try
            {
                // Reads every parameter from the debug panel. The slot number comes from
                // numSlotNo, whose designer minimum is 1.
                WaferSize waferSize = (WaferSize)Enum.Parse(typeof(WaferSize), cbWaferSize.SelectedItem.ToString());
                Station station = (Station)Enum.Parse(typeof(Station), cbPosition.SelectedItem.ToString());
                int waferId = (int)numSlotNo.Value;
                // LoaderMachineOverload is read from the "Workflow Setting" section and passed to
                // every Excute call below.
                var machineSetting = SystemSettingsProvider.Query("Workflow Setting");
                WorkflowSetting set = new WorkflowSetting(machineSetting);
                var LoaderMachineOverload = set == null ? 20 : set.LoaderMachineOverload;
                CleanLoaderAction loaderAction = (CleanLoaderAction)Enum.Parse(typeof(CleanLoaderAction), cbAction.SelectedItem.ToString());

                // "A" selects ForkA; any other arm text selects ForkB.
                Fork fork = cbArm.SelectedItem.ToString() == "A" ? inspector.CleanLoader.ForkA : inspector.CleanLoader.ForkB;
                IWaferStage WaferStage = PluginProvider.QueryPlugin<IWaferStage>();
                Picasso.Auto.Device.Alignment Alignment = PluginProvider.QueryPlugin<Picasso.Auto.Device.Alignment>();
                switch (loaderAction)
                {
                    // For a load at the Stage, the stage is ejected, reset and given the wafer
                    // size first. The loader action then runs in the callback handed to
                    // Stage_AutoLoader.Load. At PreAlign, the aligner is connected and LoadOne
                    // gets a placeholder WaferData carrying only the size. Any other station runs
                    // Excute directly.
                    case CleanLoaderAction.Load://上片
                        {
                            if (station == Station.Stage)
                            {
                                Common.Devices.DeviceExtension.Stage.InjectEject.Stage_injectEject.Eject(WaferInspector.Instance.WaferStage);
                                Stage_AutoLoader.WaferLoadReset(WaferStage);
                                Stage_AutoLoader.WaferSize(WaferStage, waferSize);
                                Stage_AutoLoader.Load(WaferStage, () =>
                                {
                                    CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                                });
                            }
                            else if (station == Station.PreAlign)
                            {
                                var wa = Alignment as IConnection;
                                wa.Connect();
                                Alignment.LoadOne(new WaferData(new LotData { WaferSize = waferSize }),
                                        () =>
                                        {
                                            CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                                        });
                            }
                            else
                            {
                                CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                            }

                        }
                        break;
                    // Works like Load, but uses the stage Unload and the aligner UnloadOne calls
                    // before the loader action runs.
                    case CleanLoaderAction.UnLoad://下片
                        {
                            if (station == Station.Stage)
                            {
                                Common.Devices.DeviceExtension.Stage.InjectEject.Stage_injectEject.Eject(WaferInspector.Instance.WaferStage);
                                Stage_AutoLoader.WaferLoadReset(WaferStage);
                                Stage_AutoLoader.WaferSize(WaferStage, waferSize);
                                Stage_AutoLoader.Unload(WaferStage, () =>
                                {
                                    CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                                });
                            }
                            else if (station == Station.PreAlign)
                            {
                                var wa = Alignment as IConnection;
                                wa.Connect();
                                Alignment.UnloadOne(new WaferData(new LotData { WaferSize = waferSize })
                                    , () =>
                                    {
                                        CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                                    });
                            }
                            else
                            {
                                CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                            }
                        }
                        break;
                    // Every other action runs Excute straight away, with no stage or aligner
                    // preparation.
                    default:
                        CleanLoader.Excute(waferSize, fork, loaderAction, station, waferId, LoaderMachineOverload);
                        break;
                }


            }
            catch (Exception ex)
            {

                // Failures here are only shown in a message box. They are not logged and not
                // written to txtCmdResult.
                MessageService.ShowError(ex.Message);
            }
            finally
            {
                loader.OnlyAction = false;
            }
        }


        /// <summary>
        /// 执行预对准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignment_Click(object sender, EventArgs e)
        {
            // Unlike btnRun, this takes the aligner from WaferInspector, not from the plugin
            // lookup. It loads a placeholder wafer of the chosen size with an empty callback, then
            // calls Run.
            WaferSize waferSize = (WaferSize)Enum.Parse(typeof(WaferSize), cbWaferSize.SelectedItem.ToString());
            Picasso.Auto.Device.Alignment Alignment = WaferInspector.Instance.Alignment;
            var wa = Alignment as IConnection;
            wa.Connect();
            Alignment.LoadOne(new WaferData(new LotData { WaferSize = waferSize }),
                   () =>
                   {
                   });

            Alignment.Run();
        }

        /// <summary>
        /// 机械手扫描wafer id
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWaferID_Click(object sender, EventArgs e)
        {
            // Clears the previous result, then shows whatever text ScanStr returns from the
            // scanner plugin.
            lbWafer.Text = "";

            //扫描wafer id
            IDScanner wx = AT.Kernel.PluginProvider.QueryPlugin<IDScanner>();
            var s1 = wx.ScanStr();
            lbWafer.Text = s1;
        }

        /// <summary>
        /// Struct ComboBoxItem
        /// </summary>
        /// <typeparam name="TKey">The type of the t key.</typeparam>
        /// <typeparam name="TValue">The type of the t value.</typeparam>
        public struct ComboBoxItem<TKey, TValue>
        {
            /// <summary>
            /// The key
            /// </summary>
            private TKey key;
            /// <summary>
            /// The value
            /// </summary>
            private TValue value;
            /// <summary>
            /// Initializes a new instance of the <see cref="ComboBoxItem{TKey, TValue}"/> struct.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <param name="value">The value.</param>
            public ComboBoxItem(TKey key, TValue value)
            {
                this.key = key;
                this.value = value;
            }
            /// <summary>
            /// Gets the key.
            /// </summary>
            /// <value>The key.</value>
            public TKey Key
            {
                get { return key; }
            }
            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <value>The value.</value>
            public TValue Value
            {
                get { return value; }
            }
            /// <summary>
            /// Returns a <see cref="System.String" /> that represents this instance.
            /// </summary>
            /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
            public override string ToString()
            {
                // The ComboBox shows this text for each item, and btnRun compares it with "A", so
                // Value, not Key, decides the fork.
                return Value.ToString();
            }
        }

    }
}
