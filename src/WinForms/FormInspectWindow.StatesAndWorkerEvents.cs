/*
 * Handles the inspection window's job states, the inspect worker's events, stage moves to a die
 * double-clicked on the map, and the per-lot wafer summary grid. Worker callbacks can arrive off
 * the UI thread, so ChangeToolUI, currentWorker_ProgressChanged and UpdateWafersSummary re-post
 * themselves through BeginInvoke before touching controls. Several members share state:
 * currentRecipe, InspectJobState, tbl_WafersSummaryResult, and m_dictRecipes, which holds one
 * recipe per finished wafer and is guarded by syncDictRecipe. The docking layout is saved to the
 * kernel cache by CacheDocks when the form closes and restored by LoadDocksCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using AT.Kernel;

using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Workflow;
using AT.Workflow.WinForms;
using AT.Exposure.Recipes;
using AT.Exposure;
using AT.Exposure.Pitchs;
using AT.Exposure.Forms;
using AT.Settings;
using AT.Logging;
using AT.Misc;
using AT.Products;
using AT.Products.Arithmetic; 
using AT.Workflow.Workers;
using AT.Workflow.Workers.Inspect;
using Picasso.General.Model;
using AT.Workflow.UserControls;
using Picasso.General;
using Storm.Command.Common.AutoWindow;
namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : FormBase, AT.Logging.IOutputViewer
    {
        void ControlRecipeLayout_event_PitchField_DClicked(object sender, EventArgs e)
        {
            // The workflow setting is read again on every double-click, so a change to BRStageConf
            // applies to the next move without reopening the form.
            WorkflowSetting ws = null;
            AT.Kernel.CustomSetting setting = AT.Misc.SystemSettingsProvider.Query("Workflow Setting");
            ws = new AT.Settings.WorkflowSetting(setting);
            // A stage move is refused while inspecting; when sender is null the refusal is silent,
            // and a message box appears only for a real click.
            if (Global.IsInspecting)
            {
                if (sender != null)
                {
                    MessageBox.Show(@"当前系统正在执行检测任务，不能移动平台!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
            // Die positioning is only allowed while the map shows the current recipe, and only
            // when that recipe has a reference die, because every offset below is measured from
            // RefField.
            if (chkShowCurRecipe.Checked == false)
            {
                MessageService.ShowMessage("只能在当前样品所对应的Map图上按DIE定位", "提示");
                return;
            }
            if (((ProductSetupRecipe)currentRecipe).MapLayoutSetting.RefField == null)
            {
                MessageService.ShowMessage("当前程式无参考DIE,无法定位", "提示");
                return;
            }
            AT.Exposure.Pitchs.PitchField pitchF = (AT.Exposure.Pitchs.PitchField)sender;
            // The selected combo value picks the point of the target die to move to: "Center", one
            // of the four corners, or "Spec" with user offsets.
            string itemValue = this.cbxMoveTo.SelectedItem.DataValue.ToString();
            SetAlignmentParam();
            AT.Logging.Log.Info(this, "WagerLayout", "Move Die Begin");
            ProductSetupRecipe pr = (ProductSetupRecipe)this.currentRecipe;
            AT.Logging.Log.Info(this, "WagerLayout", "refrow:{0}, refcol:{1}, curRow:{2}, curCol:{3}, movpos:{4}",
                            pr.MapLayoutSetting.RefField.Row,
                            pr.MapLayoutSetting.RefField.Col,
                            pitchF.Row, pitchF.Col, itemValue);
            AT.Logging.Log.Info(this, "WagerLayout", "RefPointX:{0}, RefPointY:{1}, RotateAngle:{2}",
                    pr.SetupParamSetting.ManAlignmentSetting.RefPoint.X,
                    pr.SetupParamSetting.ManAlignmentSetting.RefPoint.Y,
                    pr.SetupParamSetting.ManAlignmentSetting.RotateAngle);

            // Offsets passed to MoveDie are column = clicked Col minus ref Col and row = ref Row
            // minus clicked Row. With ref (row 5, col 3) and a click on (row 7, col 6), the call
            // gets col 3 and row -2. A BRStageConf setup uses the overload that also takes 1 and
            // the manual alignment rotate angle. Any other value moves nothing but still opens the
            // camera window and logs the end.
            switch (itemValue)
            {
                case "Center":
                    if (ws.BRStageConf)
                      m_alignment.MoveDie(1, pr.SetupParamSetting.ManAlignmentSetting.RotateAngle, pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.Center);
                    else
                      m_alignment.MoveDie(pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.Center);
                    break;

                case "LT":
                    if (ws.BRStageConf)
                      m_alignment.MoveDie(1, pr.SetupParamSetting.ManAlignmentSetting.RotateAngle, pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.LeftTop);
                    else
                      m_alignment.MoveDie(pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.LeftTop);
                    break;

                case "RT":
                    if (ws.BRStageConf)
                      m_alignment.MoveDie(1, pr.SetupParamSetting.ManAlignmentSetting.RotateAngle, pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.RightTop);
                    else
                      m_alignment.MoveDie(pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.RightTop);
                    break;

                case "LB":
                    if (ws.BRStageConf)
                      m_alignment.MoveDie(1, pr.SetupParamSetting.ManAlignmentSetting.RotateAngle, pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.LeftBottom);
                    else
                      m_alignment.MoveDie(pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.LeftBottom);
                    break;

                case "RB":
                    if (ws.BRStageConf)
                      m_alignment.MoveDie(1, pr.SetupParamSetting.ManAlignmentSetting.RotateAngle, pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.RightBottom);
                    else
                      m_alignment.MoveDie(pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.RightBottom);
                    break;
                case "Spec":
                    float x = 0;
                    float y = 0;
                    // float.TryParse leaves x or y at 0 when its text box does not hold a number,
                    // so a bad entry moves to the die point with no offset in that axis.
                    float.TryParse(txtOffsetX.Text, out x);
                    float.TryParse(txtOffsetY.Text, out y);
                    if (ws.BRStageConf)
                      m_alignment.MoveDie(1, pr.SetupParamSetting.ManAlignmentSetting.RotateAngle, pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.Spec, x, y);
                    else
                      m_alignment.MoveDie(pitchF.Col - pr.MapLayoutSetting.RefField.Col, pr.MapLayoutSetting.RefField.Row - pitchF.Row, EnumAlignmentMoveDiePosition.Spec, x, y);
                break;
            }
                
            ShowCameraWindow(true);
            AT.Logging.Log.Info(this, "WagerLayout", "Move Die End");
        }

        /// <summary>
        /// The column names and types match the aliases selected by the query in
        /// UpdateWafersSummary, which later replaces this empty table with its result.
        /// </summary>
        void InitWafersSummaryTable()
        {
            this.gridView_WafersResult.Visible = true;
            tbl_WafersSummaryResult = new DataTable();
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("lot_id", typeof(string)));
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("wafer_id", typeof(string)));
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("total_dice", typeof(int)));
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("scanned_dice", typeof(int)));
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("good_dice", typeof(int)));
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("bad_dice", typeof(int)));
            tbl_WafersSummaryResult.Columns.Add(new DataColumn("yield", typeof(float)));
            gridView_WafersResult.DataSource = tbl_WafersSummaryResult;
        }
        /// <summary>
        /// Restores the docking layout from the byte array that CacheDocks stored under
        /// cacheDocksKey; if the key is absent, the current layout stays as it is.
        /// </summary>
        protected void LoadDocksCache()
        {
            try
            {
                if (AT.Kernel.Cache.ContainsKey(this.cacheDocksKey))
                {
                    byte[] bs = (byte[])AT.Kernel.Cache.Get(this.cacheDocksKey);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bs);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    this.docks.LoadFromBinary(ms);
                    ms.Dispose();
                }
            }
            catch (Exception ex)
            {
                // When the cached bytes cannot be loaded, the panes are reset and the reset layout
                // is cached again, so the next load does not hit the same bytes.
                Log.Error(this, ex);
                this.docks.ResetControlPanes();
                CacheDocks();
            }
        }
        /// <summary>
        /// Closing during an inspection asks for confirmation. Cancel keeps the form open by
        /// setting e.Cancel. OK halts the worker and then runs the teardown below.
        /// </summary>
        private void FormInspectWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (currentWorker != null)
                {
                    if (currentWorker.Inspecting)
                    {
                        if (DialogResult.OK != MessageBox.Show(ATX.Globalization.RX.GetString("AT.Workflow.FormInspectWindow.HaltInspecting"),
                            ATX.Globalization.RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            currentWorker.Halt();
                        }
                    }
                }

                // These handlers are removed so the recipe and lens setting events stop calling
                // into this form after it closes.
                AT.Exposure.Data.ProductSetupRecipeDBHelper.RecipeChanged -= RC_RecipeChanged;
                SystemLensSetting.LockedChanged -= SystemLensSetting_LockedChanged;
                SystemLensSetting.CurrentLensChanged -= SystemLensSetting_CurrentLensChanged;
                // The layout is cached last, after the checks above, so a cancelled close leaves
                // the cache untouched.
                CacheDocks();
            }
            catch (Exception ex)
            {
                // Any exception during teardown is shown and logged, but the close is not
                // cancelled.
                MessageBox.Show(ex.Message);
                AT.Logging.Log.Error(this, ex);
            }
        }
        /// <summary>
        /// Serializes the docking layout to bytes and stores them under cacheDocksKey, where
        /// LoadDocksCache reads them back.
        /// </summary>
        private void CacheDocks()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            this.docks.SaveAsBinary(ms);
            AT.Kernel.Cache.Set(this.cacheDocksKey, ms.ToArray(), AT.Kernel.CacheMode.Application_On);
            ms.Dispose();
        }
       

        /// <summary>
        /// BeginInvoke does not wait, so a caller on a worker thread returns before the buttons
        /// change. The re-posted call reads InspectJobState when it runs, not when it was posted.
        /// </summary>
        private void ChangeToolUI()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(ChangeToolUI);
                this.BeginInvoke(method);
            }
            else
            {
                switch (InspectJobState)
                {
                    case InspectJobState.InactiveReady:
                        this.SetReadyState();                        
                        break;
                    case InspectJobState.ActiveInspecting:
                        this.SetInspectingState();
                        break;
                    case InspectJobState.ActivePausing:
                        this.SetPausingState();
                        break;
                    case InspectJobState.InactiveSelectedItem:
                        this.SetPitchsSelected();
                        break;
                    case InspectJobState.InactiveSelectedRecipe:
                        this.SetRecipeSelected();
                        break;
                }
            }
        }
        /// <summary>
        /// In the paused state, Start is enabled so the job can go on and Stop stays enabled. Map
        /// editing buttons are disabled, and the main control pane is locked.
        /// </summary>
        private void SetPausingState()
        {
            btnStart.Enabled = true;
            btnPause.Enabled = false;
            btnStop.Enabled = true;
            btnMarkNormalDIE.Enabled = false;
            btnMarkInspDIE.Enabled = false;
            btnInspectAll.Enabled = false;
            btnCleanAll.Enabled = false;
            btnSaveMap.Enabled = true;
            cmbSaveDefectOpt.Enabled = true;

            // With manual loading, only lot A's button is updated; otherwise both lot A and lot B
            // are updated with the flag true.
            if (m_ucSelectWafer.ManualLoad)
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, false);
            }
            else
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true);
                m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true);
            }
             
            // The colour helpers read btn.Enabled, so they must run after the Enabled flags above
            // are set.
            SetRunButtonState(this.btnStart);
            SetRunButtonState(this.btnPause);
            SetStopButtonState(this.btnStop);
            docks.ControlPanes["MainControl"].Control.Enabled = false;
        }
        /// <summary>
        /// Green with light text marks an enabled run button; dark grey with black text marks a
        /// disabled one.
        /// </summary>
        private void SetRunButtonState(Infragistics.Win.Misc.UltraButton btn)
        {
            if (btn.Enabled)
            {
                btn.Appearance.BackColor = System.Drawing.Color.Green;
                btn.Appearance.ForeColor = System.Drawing.Color.LightGray;
            }
            else
            {
                btn.Appearance.BackColor = System.Drawing.Color.DarkGray;
                btn.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// The stop button keeps the same dark red background in both states; only the text colour
        /// shows whether it is enabled.
        /// </summary>
        private void SetStopButtonState(Infragistics.Win.Misc.UltraButton btn)
        {
            if (btn.Enabled)
            {
                btn.Appearance.BackColor = Color.FromArgb(192, 0, 0);
                btn.Appearance.ForeColor = System.Drawing.Color.LightGray;
            }
            else
            {
                btn.Appearance.BackColor = Color.FromArgb(192, 0, 0);
                btn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            }
        }
        /// <summary>
        /// While inspecting, only Pause and Stop are usable among the run buttons. Unlike the
        /// paused state, lot buttons are changed only for manual loading.
        /// </summary>
        private void SetInspectingState()
        {
            this.btnStart.Enabled = false;
            this.btnPause.Enabled = true;
            this.btnStop.Enabled = true;
            btnMarkNormalDIE.Enabled = false;
            btnMarkInspDIE.Enabled = false;
            btnInspectAll.Enabled = false;
            btnCleanAll.Enabled = false;
            btnSaveMap.Enabled = true;
            cmbSaveDefectOpt.Enabled = true;

            if (m_ucSelectWafer.ManualLoad)
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, false);
            }

            SetRunButtonState(this.btnStart);
            SetRunButtonState(this.btnPause);
            SetStopButtonState(this.btnStop);
            docks.ControlPanes["MainControl"].Control.Enabled = false;
        }

        private void SetPitchsSelected()
        {           
        }

        /// <summary>
        /// Returns the window to an editable state for a loaded recipe. Start is enabled, Pause and
        /// Stop are disabled, map editing is enabled, and the main control pane is unlocked.
        /// </summary>
        private void SetRecipeSelected()
        {
            btnStart.Enabled = true;
            btnPause.Enabled = false;
            btnStop.Enabled = false;
            btnMarkNormalDIE.Enabled = true;
            btnMarkInspDIE.Enabled = true;
            btnInspectAll.Enabled = true;
            btnCleanAll.Enabled = true;
            btnSaveMap.Enabled = true;
            cmbSaveDefectOpt.Enabled = true;

            if (m_ucSelectWafer.ManualLoad)
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true);
            }
            else
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, false);
                m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, false);
            }
            SetRunButtonState(this.btnStart);
            SetRunButtonState(this.btnPause);
            SetStopButtonState(this.btnStop);

            // The layout control is given null and then the recipe before Invalidate and the
            // legend update, so it is bound to currentRecipe again even when currentRecipe is the
            // same object as before.
            if (currentRecipe != null)
            {
                this.txtSelectedJobName.Text = currentRecipe.RecipeName;
                if (currentRecipe is RecipeLayout)
                {
                    controlRecipeLayout.RecipeLayout = null;
                    controlRecipeLayout.RecipeLayout = (RecipeLayout)currentRecipe;
                    controlRecipeLayout.Invalidate();
                    UpdateDieLegend();
                }
            }
            
            // Status panel 3 is hidden and panel 1, where progress messages are written, is
            // cleared.
            statusBar.Panels[3].Visible = false;
            statusBar.Panels[1].Text = "";

            docks.ControlPanes["MainControl"].Control.Enabled = true;
        }

        /// <summary>
        /// Clears the selected recipe and disables every job and map button. The window title
        /// becomes the localized name plus " V" and the file version.
        /// </summary>
        private void SetReadyState()
        {
            txtSelectedJobName.Text = "";
            Text = ATX.Globalization.RX.GetString("AT.Workflow.FormInspecteWindow.InspectWindow.Name") + " V" + Global.GetFileVersion();
            currentRecipe = null;

            btnStart.Enabled = false;
            btnPause.Enabled = false;
            btnStop.Enabled = false;
            btnMarkNormalDIE.Enabled = false;
            btnMarkInspDIE.Enabled = false;
            btnInspectAll.Enabled = false;
            btnCleanAll.Enabled = false;
            btnSaveMap.Enabled = false;
            cmbSaveDefectOpt.Enabled = false;
            if (m_ucSelectWafer.ManualLoad)
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, false);
            }
            else
            {
                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, false);
                m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, false);
            }

            SetRunButtonState(this.btnStart);
            SetRunButtonState(this.btnPause);
            SetStopButtonState(this.btnStop);

            statusBar.Panels[3].Visible = false;
        }
        private void currentWorker_Resumed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Progress lines go to the message grid, the status log and status panel 1. A call from
        /// another thread re-posts itself with the same args.
        /// </summary>
        private void currentWorker_ProgressChanged(ProgressActionEventArgs args)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Workers.Inspect.ProgressChangedDelegate method = new Workers.Inspect.ProgressChangedDelegate(currentWorker_ProgressChanged);
                    this.BeginInvoke(method, args);
                }
                else
                {
                    // SpanString is parsed as a number. When it is zero, the line is labelled with
                    // BeginString. Otherwise the span is put in front of the message, for example
                    // "125" and "Grab done" give "125ms,Grab done", labelled with EndTime as
                    // HH:mm:ss.fff. Text that does not parse throws and ends up in the outer
                    // catch, so nothing is written.
                    if (double.Parse(args.SpanString) == 0d)
                    {
                        string msg = string.Format("{0}", args.Message);
                        messageGridViewer1.WriteMessage(args.BeginString, ref msg);
                        AT.Logging.Log.Status(this, "Message", "{0}:{1}", args.BeginString, msg);
                    }
                    else
                    {
                        string msg = string.Format("{0}ms,{1}", args.SpanString, args.Message);
                        DateTime dt = DTime.ConvertTime(args.EndTime);  //把UTC时间统一转换
                        string time = dt.ToString("HH:mm:ss") + "." + dt.Millisecond.ToString("000");
                        messageGridViewer1.WriteMessage(time, ref msg);
                        AT.Logging.Log.Status(this, "Message", "{0}:{1}", time, msg);
                    }

                    messageGridViewer1.ScrollToEnd();
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        AT.Logging.Log.Error(this, ex);
                    }

                    // Status panel 1 shows the message without the span.
                    this.statusBar.Panels[1].Text = args.Message;
                }
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, ex);
            }
        }
        private void currentWorker_Paused(object sender, EventArgs e)
        {
            this.WriteMessage(ATX.Globalization.RX.GetString("AT.Workflow.FormExpsureWindow.ExposureWindow.User.Paused"));
        }

        /// <summary>
        /// A halt returns the job to the recipe-selected state and tells the wafer selector that
        /// the run failed. In production mode the ready light is switched on.
        /// </summary>
        private void currentWorker_Halted(object sender, EventArgs e)
        {
            InspectJobState = InspectJobState.InactiveSelectedRecipe;
            m_ucSelectWafer.OnFailed();

            if (radioProduction.Checked)
            {
                AlarmCommandHelper.OpenDevice(lightSetting.ReadyLight);
            }

        }
        private void currentWorker_Failed(object sender, EventArgs e)
        {
            // The sender carries a boxed bool. When it is true the failure is ignored and the job
            // state is left unchanged.
            bool sponCancel = (bool)sender;
            if (sponCancel)
                return;
            InspectJobState = InspectJobState.InactiveSelectedRecipe;
            m_ucSelectWafer.OnFailed();
        }
        void WriteMessage(string msg)
        {
            messageGridViewer1.WriteMessage(ref msg);
        }
        private void currentWorker_Error(object sender, ExceptionRaisedEventArgs e)
        {
            AT.Logging.Log.Error(this, e.Exception);
            WriteMessage(e.Exception.Message);
        }

        /// <summary>
        /// The sender's text has the form "number-status". For example, "1-1" locks lot A's UI and
        /// "2-0" unlocks lot B's. Any number other than 1 maps to lot B, and only status 1 means
        /// locked. Empty text or text without a '-' is ignored.
        /// </summary>
        private void currentWorker_LockerChanged(object sender, EventArgs e)
        {
            string str = sender.ToString();
            if (string.IsNullOrEmpty(str)) return;
            string[] values =  str.Split(new char[] { '-' });
            if (values.Length < 2) return;

            int no = int.Parse(values[0]);
            int status = int.Parse(values[1]);

            this.LockUIChanged(no == 1 ? enLotID.A : enLotID.B, status == 1);
        }
        
        /// <summary>
        /// UpdateWafersSummary runs right away on the UI thread, but is only queued from another
        /// thread. So a wafer added below may or may not be in m_dictRecipes during that refresh's
        /// pruning pass.
        /// </summary>
        private void currentWorker_AWaferCompleted(object sender, EventArgs e)
        {
            UpdateWafersSummary();

            lock(syncDictRecipe)
            {
                WaferData wd = sender as WaferData;
                // Only the first completion for a wafer ID stores the result of cloning
                // currentRecipe; later completions with the same ID keep the stored one.
                if (!m_dictRecipes.ContainsKey(wd.WaferID))
                    m_dictRecipes.Add(wd.WaferID, (IAlignmentRecipe)ObjectSerializer.Clone(this.currentRecipe));
            }
        }

        /// <summary>
        /// Ends the whole run: the job goes back to recipe-selected, the inspecting flag is cleared
        /// and pushed to the wafer stage plugin, and the light setting is read fresh into a local.
        /// </summary>
        private void currentWorker_AllWaferCompleted(object sender, EventArgs e)
        {
            this.InspectJobState = InspectJobState.InactiveSelectedRecipe;
            Global.IsInspecting = false;

            IWaferStage waferStage = PluginProvider.QueryPlugin<IWaferStage>();
            waferStage.SetInspectFlag(Global.IsInspecting); 

            AT.Kernel.CustomSetting setting = AT.Misc.SystemSettingsProvider.Query("Light Setting");
            AT.Settings.SystemLightSetting lightSetting = new AT.Settings.SystemLightSetting(setting);

            AT.Products.Devices.ISwitch switchMCU = PluginProvider.QueryPlugin<AT.Products.Devices.ISwitch>();
            // Without a switch plugin, nothing is signalled. With one, the system status is always
            // set to Inactive, and in manual mode BeginInspect is opened with 16 and a callback
            // that switches on the ready light.
            if (switchMCU != null)
            {
                if (radioManual.Checked) //单张   
                {
                    AlarmCommandHelper.OpenDevice(SwitchDevice.BeginInspect, 16, new Action(() =>
                    {
                        AlarmCommandHelper.OpenDevice(lightSetting.ReadyLight);
                    }));
                }

                switchMCU.SetSystemStatus(SystemStatusEnum.Inactive);   //写入Offline状态
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a quoted MySQL literal,
        /// for example A'B\C becomes A''B\\C. Null becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Reloads the wafer summary from the database for the two lots loaded in the wafer
        /// selector. It then drops saved wafer recipes and map defect data for wafers that are no
        /// longer in the result. A call from another thread re-posts itself.
        /// </summary>
        void UpdateWafersSummary()
        {
            if (this.InvokeRequired)
            {
                Action method = new Action(UpdateWafersSummary);
                this.BeginInvoke(method);
            }
            else
            {
                var ds = Storm.DAO.CommonFactory.CreateInstance(Storm.DAO.CommonData.MYSQL, System.Configuration.ConfigurationSettings.AppSettings["ConnStrLibrary"]);
                // A missing data source ends the refresh with the grid unchanged. The finally
                // block below closes the data source on every other path, failed queries included.
                if (ds == null) return;

                string sql = "";

                try
                {
                    string lotids = "'" + EscapeSqlLiteral(m_ucSelectWafer.m_LotDataA.LotID) + "','" + EscapeSqlLiteral(m_ucSelectWafer.m_LotDataB.LotID) + "'";
                    // Only rows with state 1 to 4 and a non-empty lot ID are kept, newest end time
                    // first, so row 0 is the most recently finished wafer.
                    sql = string.Format("select lotid as lot_id,waferid as wafer_id,total_dice,scanned_dice,good_dice,bad_dice, yield from tbl_inspection_task where lotid in ({0}) and state in (1,2,3,4) and lotid <> '' order by  STR_TO_DATE(`endtime`,'%Y-%m-%d %H:%i:%s') desc ", lotids);
                     
                    tbl_WafersSummaryResult = ds.ExeForDtl(sql);
                    gridView_WafersResult.DataSource = tbl_WafersSummaryResult;
                    // The caption uses the lot of the wafer being scanned, not necessarily either
                    // lot in the query.
                    gridView_WafersResult.Text = string.Format("LOT:{0} 检测结果(双击可查看缺陷Map)", m_currScanningWafer.ParentLot.LotID);

                    AT.Workflow.Workers.Inspect.D2DScanningInspectWorker d2dWorker = currentWorker as D2DScanningInspectWorker;
                    // Without braces, the lock covers the whole for loop, so pruning does not
                    // overlap with currentWorker_AWaferCompleted adding entries.
                    lock (syncDictRecipe)
                    for (int i = 0; i < m_dictRecipes.Count; i++)
                    {
                        KeyValuePair<string, IAlignmentRecipe> kvp = m_dictRecipes.ElementAt(i);
                        // The wafer ID is quoted for a DataTable filter expression, where a single
                        // quote is written as two.
                        string c = string.Format("wafer_id='{0}'", kvp.Key.Replace("'", "''"));
                        if (tbl_WafersSummaryResult.Select(c).Length == 0)
                        {
                            m_dictRecipes.Remove(kvp.Key);
                            // Removing an entry moves the following entries down one index, so i
                            // steps back to visit the entry that now sits at the same position.
                            i--;
                            // The call goes through d2dWorker, which is null when the worker is
                            // not a D2DScanningInspectWorker.
                            if (d2dWorker != null)//清除Map图里的资料
                                d2dWorker.DelSpecWaferDefectData(kvp.Key);

                            AT.Logging.Log.Error(this, "UpdateWaferSummary", "UpdateWafersSummary(): Remove Wafer from map, id ={0}", kvp.Key);
                        }
                    }

                    // When the map shows the current recipe, the newest row is selected.
                    // m_bSuppressRowSelChanged is raised only around this selection, so it can be
                    // told apart from a user's click.
                    if (chkShowCurRecipe.Checked)
                    {
                        if (tbl_WafersSummaryResult.Rows.Count > 0)
                        {
                            m_bSuppressRowSelChanged = true;
                            gridView_WafersResult.Rows[0].Selected = true;
                            gridView_WafersResult.ActiveRow = gridView_WafersResult.Rows[0];
                            m_bSuppressRowSelChanged = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The SQL text is logged with the error; if the failure happened before the
                    // query was built, it is empty.
                    AT.Logging.Log.Error(this, "FormInspectWindow", "UpdateWafersSummary() failed. Msg={0}, SQL={1}", ex.Message, sql);
                }
                finally
                {
                    ds.Close();
                 }                 
            }
        }
        #region Producted

        /// <summary>
        /// Does nothing without a recipe. Otherwise it validates the recipe, clears the stored
        /// results, and clears the defect view only when that view shows the current recipe.
        /// </summary>
        void OnCleanPrevResult()
        {
            if(currentRecipe == null) return;

            currentRecipe.CheckValid();
            ((ProductSetupRecipe)currentRecipe).CleanResult();
            if (chkShowCurRecipe.Checked)
                m_ucDefectView.CleanUI();
        }

        #endregion
    }
}
