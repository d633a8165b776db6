/*
 * Brings up the inspection window's devices and settings when it loads, then maps user actions
 * onto the current recipe, the die layout and the running inspection worker. On load, each plugin
 * is queried in its own try block, and every NotFoundException message is appended to
 * errorMessage. The lens setting is then applied, and if any message was collected the form shows
 * it and closes. Choosing a recipe checks it, updates the UI and job state, and switches the
 * microscope lens when the recipe needs a different one. Die selection works both ways, and
 * handlers called from other threads re-post themselves to the UI thread with BeginInvoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Picasso.General;
using Picasso.General.Model;
using Picasso.General.Setup;
using AT.Workflow.Workers;
using AT.Products.Devices;
using AT.Products.Devices.AutoWindow;
using AT.Products.Recipes;
using AT.Kernel;
using AT.Misc;
using AT.Logging;
using AT.Exposure.Recipes;
using AT.Settings;
using AT.Exposure.Data;
using AT.Exposure.Pitchs;
using AT.Exposure.Forms;
using AT.Camera.Common;
using AT.WaferStage.Common;
using Infragistics.Win.UltraWinToolbars;
using System.Diagnostics;
using System.Xml.Serialization;
using Storm.Defect;
using ATX.Globalization;
using System.Windows.Forms;
using Picasso.Auto.Device;
using NImage = AT.ImageBinding.NImage;
using System.Data.SqlClient;
using Infragistics.Win.Misc;
using AT.Products.Arithmetic;
using AT.Workflow.Workers.Inspect;
using Storm.Command.Common.AutoWindow;
using Storm;
using WpfControlLibrary;

namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : AT.Workflow.WinForms.FormBase, AT.Logging.IOutputViewer
    {
        /// <summary>
        /// Only the Stoped state does any work: it reads the "Light Setting" system setting and,
        /// when an ISwitch plugin is present, opens the light device and sets the system status to
        /// Normal; every other state leaves everything as it is.
        /// </summary>
        private void WaferInspectorStatuseChanged(Vinci.Auto.Enum.FlowLaunchStates states)
        {
            SystemLightSetting lightSetting;
            switch (states)
            {
                case Vinci.Auto.Enum.FlowLaunchStates.Interrupted:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Owner:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Owning:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Starting:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Started:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Paused:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Pausing:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Stoping:
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Stoped:
                    ISwitch isIn = PluginProvider.QueryPlugin<ISwitch>();
                    CustomSetting cs5 = SystemSettingsProvider.Query("Light Setting");
                    // The lambda below captures this local rather than the form's lightSetting
                    // field, so the ready light comes from the setting just read here.
                    lightSetting = new SystemLightSetting(cs5);
                    if (isIn != null)
                    {
                        // Opening the ready light is passed as a callback, so it runs only if and
                        // when AlarmCommandHelper.OpenDevice invokes it.
                        AlarmCommandHelper.OpenDevice(SwitchDevice.Light, 16, () =>
                        {
                            AlarmCommandHelper.OpenDevice(lightSetting.ReadyLight); //绿灯
                        });                       
                        isIn.SetSystemStatus(SystemStatusEnum.Normal);  //正常
                    }
                    break;
                case global::Vinci.Auto.Enum.FlowLaunchStates.Stop:
                    break;

            }
        }
        /// <summary>
        /// Turns the ready light back on through the switch plugin, using the form's lightSetting
        /// field. The plugin is looked up once and cached in m_switcher. If none is found the
        /// handler returns without doing anything, and any exception is logged instead of being
        /// raised to the event source.
        /// </summary>
        private void ErrorCommandClosedEvent(object sender, EventArgs e)
        {
            try
            {
                if (m_switcher == null)
                    m_switcher = AT.Kernel.PluginProvider.QueryPlugin<ISwitch>();
                if (m_switcher == null)
                    return;
                m_switcher.Open(this.lightSetting.ReadyLight);
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, "LotFinishedCommandClosedEvent Error", ex);
            }
        }

        /// <summary>
        /// Each plugin is queried only while its field is still null, so a second call keeps the
        /// instances it already has. A NotFoundException from one query adds its message to
        /// errorMessage and the next query still runs. Other exception types leave this method and
        /// are caught by FormInspectWindow_Load. At the end it decides whether robot loading is
        /// available and sets the load-mode controls to match.
        /// </summary>
        private void InitializePlugins()
        {
            try
            {
                if (alarm == null)
                {
                    alarm = PluginProvider.QueryPlugin(typeof(IAlarm), false) as IAlarm;
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }
            try
            {
                if (currentStage == null)
                {
                    currentStage = PluginProvider.QueryPlugin(typeof(IWaferStage), false) as IWaferStage;
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }

            try
            {

                if (m_lampReflex == null)
                {
                    //反射灯
                    m_lampReflex = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", LuminationType.Reflection_Lamp) as IluminationLamp;
                    // OnStateChanged is called once, right after a lamp is found, and only on the
                    // call that found it.
                    if (m_lampReflex != null)
                    {
                        m_lampReflex.OnStateChanged();
                    }
                
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }

            try
            {
                if (m_lampTrans == null)
                {
                    //透射灯
                    m_lampTrans = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", LuminationType.Trans_Lamp) as IluminationLamp;
                    // The transmission lamp gets the same one-time OnStateChanged call as the
                    // reflection lamp above.
                    if (m_lampTrans != null)
                    {
                        m_lampTrans.OnStateChanged();
                    }

                }

            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }

            try
            {
                // The auto window is queried only when the device manager reports one; otherwise
                // autoWindow stays null and SetAutoWindowDisabled does nothing.
                if (Workers.DeviceManager.HaveAutoWindow)
                {
                    if (autoWindow == null)
                    {
                        autoWindow = PluginProvider.QueryPlugin(typeof(IAutoWindow), false) as IAutoWindow;
                    }
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }

            try
            {
                if (m_hardwareFocus == null)
                {
                    m_hardwareFocus = PluginProvider.QueryPlugin<IActiveFocus>();
                }

                if (m_hardwareFocus != null)
                {
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }

            try
            {
                if (m_alignment == null)
                {
                    m_alignment = PluginProvider.QueryPlugin(typeof(IAutoAlignment), true) as IAutoAlignment;
                }
            }
            catch (NotFoundException ex)
            {
                errorMessage += ex.Message + Environment.NewLine;
            }

            // Under simulation, robot loading always counts as available; on real hardware it
            // depends on whether the CleanLoader exists.
            if (Picasso.General.Global.IsSimulate)
            {
                m_bRobotAvailable = true;  //仿真环境下可以使用自动运片
            }
            else
            {
                m_bRobotAvailable = Picasso.Auto.Device.WaferInspector.Instance.CleanLoader != null;
            }
            // Without a robot, the wafer selector uses manual load, the manual radio is checked,
            // and both radios are disabled so the mode cannot change. With a robot, both radios
            // are enabled and the current check is kept.
            m_ucSelectWafer.ManualLoad = !m_bRobotAvailable;    
            if(!m_bRobotAvailable)
                radioManual.Checked = true;
            radioManual.Enabled = m_bRobotAvailable;
            radioProduction.Enabled = m_bRobotAvailable;
        }

        /// <summary>
        /// Called from another thread, it re-posts itself with BeginInvoke and returns at once, so
        /// the lamp's event source does not wait. On the UI thread, the branches on lamp type and
        /// field type have empty bodies, so the handler changes nothing.
        /// </summary>
        void lamp_LightChanged(object sender, LightStateChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                Action<object, LightStateChangedEventArgs> act = lamp_LightChanged;
                this.BeginInvoke(act, sender, e);
            }
            else
            {
                switch (e.type)
                {
                    case LuminationType.Reflection_Lamp:
                        if (e.State == Lamp530State.Open)
                        {
                        }
                        else
                        {
                        }
                        break;
                    case LuminationType.Trans_Lamp:
                        if (e.State == Lamp530State.Open)
                        {
                        }
                        else
                        {
                        }
                        break;
                    default:
                        break;
                }
                if (e.Reflection_FieldType == Reflection_FieldType.BrightField)
                {
                }
                else if (e.Reflection_FieldType == Reflection_FieldType.DarkField)
                {
                }

            }
        }

        /// <summary>
        /// Releases the camera viewer first, then closes the form; ReleaseResources handles nothing
        /// besides the viewer.
        /// </summary>
        private void Exit()
        {
            this.ReleaseResources();
            this.Close();
        }
        private void ReleaseResources()
        {
            ucCameraViewer.Release();
        }
        private void SetAutoWindowDisabled()
        {
            if (autoWindow != null)
            {
                autoWindow.SetWindowDisabled();
            }
        }

        /// <summary>
        /// Lock changes may arrive from a worker thread. The call is marshalled with BeginInvoke
        /// before the wafer selector's locker UI for that lot position is updated.
        /// </summary>
        private void LockUIChanged(enLotID lotPos, bool bLocked)
        {
            if (this.InvokeRequired)
            {
                System.Action<enLotID, bool> act = LockUIChanged;
                this.BeginInvoke(act, lotPos, bLocked);
            }
            else
            {
                m_ucSelectWafer.UpdateLockerUI(lotPos, bLocked);
            }
        }

        /// <summary>
        /// Reacts only when a recipe is selected and the changed recipe has the same ID. While the
        /// job is ActiveInspecting or ActivePausing it throws a localized exception and leaves
        /// currentRecipe as it is. Otherwise it takes the new value, refreshes the recipe UI and
        /// drops the state back to InactiveSelectedRecipe.
        /// </summary>
        private void RC_RecipeChanged(ProductSetupRecipeChangedEventArgs e)
        {
            if (currentRecipe == null)
                return;
            if (currentRecipe.ID == e.ID)
            {
                if (this.InspectJobState == InspectJobState.ActiveInspecting || this.InspectJobState == InspectJobState.ActivePausing)
                {
                    throw new Exception(RX.GetString("AT.Workflow.FormExposureWindow.ERRORRECIPEISUSING", currentRecipe.RecipeName));
                }
                else
                {
                    currentRecipe = e.Value;
                    this.SetCurrentRecipeUI();
                    this.InspectJobState = InspectJobState.InactiveSelectedRecipe;
                }
            }
        }

        private void FormInspectWindow_Load(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that only failures from this load reach PluginErrorProcess at
                // the end.
                errorMessage = "";
                chkJumpAutoLoader.Visible = false;
                this.InitializePlugins();
                this.InitializeSystemLens();

                // If the form was disposed while plugins and lens were being set up, the rest of
                // the setup is skipped.
                if (this.IsDisposed)
                    return;

                this.InspectJobState = InspectJobState.InactiveReady;

                this.InitializeUI();

                // Switches to CurrentLens again after the UI is built, passing whatever it holds
                // at that point.
                AT.Settings.SystemLensSetting.TrySwitch(AT.Settings.SystemLensSetting.CurrentLens);

                // Any collected plugin error shows a message and closes the form, after the UI has
                // already been initialized.
                if (errorMessage != "")
                    this.PluginErrorProcess(errorMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }

        /// <summary>
        /// Reads the "System Lens" setting, or an empty CustomSetting if it is missing, and lists
        /// its keys, each used as both value and text. The list only supplies a fallback lens. A
        /// lens already in CurrentLens is switched to; otherwise the first key becomes current and
        /// is switched to; with no keys the lens stays unset.
        /// </summary>
        private void InitializeSystemLens()
        {
            CustomSetting cs = SystemSettingsProvider.Query("System Lens");
            if (cs == null)
            {
                cs = new CustomSetting();
            }
            SystemLensSettings lensSettings = new SystemLensSettings(cs);
            ValueList list = new ValueList();
            foreach (string key in lensSettings.KeyList)
            {
                list.ValueListItems.Add(key, key);
            }
            // These are static events on SystemLensSetting, so each call to this method attaches
            // another pair of handlers to the type itself.
            SystemLensSetting.LockedChanged += SystemLensSetting_LockedChanged;
            SystemLensSetting.CurrentLensChanged += SystemLensSetting_CurrentLensChanged;
            if (!string.IsNullOrEmpty(SystemLensSetting.CurrentLens))
            {
                SystemLensSetting.TrySwitch(SystemLensSetting.CurrentLens);
            }
            else
            {
                if (list.ValueListItems.Count > 0)
                {
                    SystemLensSetting.CurrentLens = list.ValueListItems[0].DataValue.ToString();
                    SystemLensSetting.TrySwitch(SystemLensSetting.CurrentLens);
                }
            }
        }
        /// <summary>
        /// Re-posts itself to the UI thread when needed. On the UI thread it does nothing further,
        /// and an exception from BeginInvoke is logged.
        /// </summary>
        private void SystemLensSetting_CurrentLensChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    EventHandler act = SystemLensSetting_CurrentLensChanged;
                    this.BeginInvoke(act, sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, ex);
            }
        }
        /// <summary>
        /// Follows the same marshal-then-return pattern as the current-lens handler, with the same
        /// logging of exceptions.
        /// </summary>
        private void SystemLensSetting_LockedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    EventHandler act = SystemLensSetting_LockedChanged;
                    this.BeginInvoke(act, sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, ex);
            }
        }

        /// <summary>
        /// Returns the defect data only when the current worker is a D2DScanningInspectWorker; with
        /// no worker or another worker type it returns null.
        /// </summary>
        public WaferDefectData GetCurWaferDefectData()
        {
            D2DScanningInspectWorker toolKit = (currentWorker as D2DScanningInspectWorker)  ;
            if (toolKit != null)
            {
                return toolKit.m_Cur_defectData;
            }
            return null;
        }

        /// <summary>
        /// The runtime flag stays true for the whole handler and is cleared in finally, even after
        /// the early return. selectedFields is stored before the empty check, so an empty selection
        /// also reaches OnDefineDie as empty.
        /// </summary>
        public void recipeLayoutControl_SelectedChanged(object sender, PitchSelectedChangedEventArgs e)
        {
            runtime = true;
            try
            {
                selectedFields = e.Fields;
                if (e.Fields == null || e.Fields.Length == 0)
                {
                    return;
                }
                // Sorts the event's own array in place, in row-major order using Row*10000+Col,
                // which assumes columns stay below 10000. Example: [2,3] gives 20003 and sorts
                // before [3,0], which gives 30000.
                Array.Sort<PitchField>(selectedFields, (p1, p2) =>
                {
                    int id1 = p1.Row * 10000 + p1.Col;
                    int id2 = p2.Row * 10000 + p2.Col;
                    return id1 - id2;
                });
                // The label lists at most the first five dies, each followed by a comma, with a
                // leading space. The last comma is removed, and if there are more dies, "...," and
                // the last die are added. Example with seven dies: "
                // [0,1],[0,2],[0,3],[0,4],[0,5]...,[1,9]".
                int num = 5;
                string content = " ";
                for (int i = 0, len = selectedFields.Length; i < num; i++)
                {
                    if (i < selectedFields.Length)
                    {
                        content += string.Format("[{0},{1}],", selectedFields[i].Row, selectedFields[i].Col);
                    }
                }
                content = content.Substring(0, content.Length - 1);
                if (selectedFields.Length > num)
                {
                    content += "...,";
                    content += string.Format("[{0},{1}]", selectedFields.Last().Row, selectedFields.Last().Col);
                }
                lblSelectedDies.Text = content;
                // The defect view is told only when a worker exists and the change did not come
                // from SelectThisDies, which sets m_bIgnoreDieSelectEvt.
                if (currentWorker != null && !m_bIgnoreDieSelectEvt)
                {
                    m_ucDefectView.OnSelectedThisDefects(selectedFields);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
            finally
            {
                runtime = false;
            }

        }
        /// <summary>
        /// Needs a non-null currentRecipe that is a ProductSetupRecipe; any other type makes the
        /// cast throw. Both branches on the backside inspect mode have empty bodies.
        /// </summary>
        private void SetCurrentRecipeUI()
        {
            this.txtSelectedJobName.Text = currentRecipe.RecipeName;

            var setting = ((ProductSetupRecipe)currentRecipe).SetupParamSetting;
            if(setting.WaferSetting.WaferInspectMode == Wafer_InspectMode.Backside)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Leaving a toolbar tool commits its value through AcceptValueChanged, just like pressing
        /// Return in tools_ToolKeyUp.
        /// </summary>
        private void tools_AfterToolDeactivate(object sender, ToolEventArgs e)
        {
            try
            {
                AcceptValueChanged(e.Tool.Key);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }
        /// <summary>
        /// Acts only when a recipe is selected and toolStates marks the key as changed. The flag is
        /// cleared first, so pressing Return and then leaving the tool accepts the same edit only
        /// once. The per-key cases have empty bodies.
        /// </summary>
        private void AcceptValueChanged(string key)
        {
            if (currentRecipe == null)
                return;
            if (toolStates.ContainsKey(key) && toolStates[key])
            {
                toolStates[key] = false;
                switch (key)
                {
                    case "textRecipePower":
                        break;
                    case "textRecipeImages":
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only the Return key commits the tool's value; other keys are ignored here.
        /// </summary>
        private void tools_ToolKeyUp(object sender, ToolKeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    AcceptValueChanged(e.Tool.Key);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Log.Error(this, ex);
            }
        }

        /// <summary>
        /// Shows all collected plugin messages in one localized error box and then closes the form.
        /// </summary>
        private void PluginErrorProcess(string message)
        {
            MessageBox.Show(RX.GetString("AT.Workflow.PluginErrors", message), RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.Close();
        }

        /// <summary>
        /// Returns true only when the user confirms with OK; Cancel or closing the box returns
        /// false.
        /// </summary>
        private bool StageMoveWarning()
        {
            if (MessageBox.Show(this, RX.GetString("AT.Workflow.MoveStageWarning"), RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void Zoom()
        {
            string value = ultraComboEditorZoom.Text.Replace("%", "");
            if (string.IsNullOrEmpty(value))
                return;
            double zoom = Convert.ToDouble(value) / 100;
            if (zoom < 0.3)
            {
                controlRecipeLayout.RegionScale = 0.3;
            }
            else if (zoom > 20)
            {
                controlRecipeLayout.RegionScale = 20;
            }
            else
            {
                controlRecipeLayout.RegionScale = zoom;
            }
        }
        /// <summary>
        /// Steps down by 0.1. A result of 0 or less jumps to 0.5 instead of stopping at the
        /// smallest step. Example: 0.1 becomes 0.0, which becomes 0.5. The combo text is then
        /// rewritten as a percentage.
        /// </summary>
        private void ZoomOut()
        {
            double value = controlRecipeLayout.RegionScale;
            value -= 0.1;
            if (value <= 0)
            {
                value = 0.5;
            }
            controlRecipeLayout.RegionScale = value;
            this.ultraComboEditorZoom.Text = ((value * 100).ToString()) + "%";
        }
        /// <summary>
        /// Steps up by 0.1 and caps the scale at 16, then writes it back as a percentage. Example:
        /// 15.95 would become 16.05, which is capped to 16.
        /// </summary>
        private void ZoomIn()
        {
            double value = controlRecipeLayout.RegionScale;
            value += 0.1;
            if (value > 16)
            {
                value = 16;
            }
            controlRecipeLayout.RegionScale = value;
            this.ultraComboEditorZoom.Text = ((value * 100).ToString()) + "%";
        }

        private void backgroundColor_ColorChanged(object sender, EventArgs e)
        {
  
            // Ignored without a recipe; otherwise the chosen color is written into the recipe's
            // BackColor and the die legend is redrawn.
            if (currentRecipe == null)
                return;
            ((ProductSetupRecipe)currentRecipe).BackColor = this.backgroundColor.Color;
            UpdateDieLegend();
        }

        private void ultraComboEditorZoom_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Only the "zoomin" and "zoomout" button keys do anything; any other key is ignored.
            switch (e.Button.Key)
            {
                case "zoomin":
                    this.ZoomIn();
                    break;
                case "zoomout":
                    this.ZoomOut();
                    break;
            }
        }
        /// <summary>
        /// Selects dies chosen elsewhere. m_bIgnoreDieSelectEvt stays set during the update, so the
        /// change raised by OnSelectedChanged does not send the selection back into the defect
        /// view. Redraws are held off with CanUpdate until the whole selection is applied.
        /// </summary>
        public void SelectThisDies(Storm.Grid[] _arrDies)
        {
            m_bIgnoreDieSelectEvt = true;
            // With no pitch grid loaded, the flag is reset before returning so later user
            // selections still reach the defect view.
            if (controlRecipeLayout.RecipeLayout.Pitchs == null)
            {
                m_bIgnoreDieSelectEvt = false;
                return;
            }
            controlRecipeLayout.CanUpdate = false;
            controlRecipeLayout.ClearAllSelection();
            foreach (var grid in _arrDies)
            {
                // Only the upper bounds are checked, so a grid at or beyond TotalRow or TotalCol
                // is skipped.
                if (grid.Rows < controlRecipeLayout.RecipeLayout.Pitchs.TotalRow && grid.Cols < controlRecipeLayout.RecipeLayout.Pitchs.TotalCol)
                {
                    controlRecipeLayout.RecipeLayout.Pitchs[grid.Rows, grid.Cols].Selected = true;
                }
            }
            controlRecipeLayout.OnSelectedChanged();

            controlRecipeLayout.CanUpdate = true;
            m_bIgnoreDieSelectEvt = false;
        }

        private void OnDefineDie(object sender, EventArgs e)
        {
            // Needs a selection made through recipeLayoutControl_SelectedChanged; the sender's Tag
            // picks the action, and a missing or unknown tag does nothing.
            if (selectedFields == null || selectedFields.Length == 0)
                return;

            Infragistics.Win.Misc.UltraButton button=sender as Infragistics.Win.Misc.UltraButton ;
            if(button.Tag == null)
                return;
            switch(button.Tag.ToString())
            {
                // Marks a pitch for inspection only when it has no stand style and is neither
                // Broken nor Nonuse, and clears any earlier result. Every selected pitch is then
                // deselected, whether or not it was marked.
                case "inspect":
                    foreach (AlignmentPitch pitch in selectedFields)
                    {
                        if (pitch.Stand == StandStyle.None && pitch.FieldType != FieldType.Broken && pitch.FieldType !=FieldType.Nonuse)
                        {
                            pitch.InspectRequired = true;
                            pitch.IsFine = false;
                            pitch.DefectData = null;
                        }
                        pitch.Selected = false;
                    }
                    break;
                // Unmarks only pitches currently marked for inspection and clears their result;
                // all selected pitches are deselected as well.
                case "normal":
                    foreach (AlignmentPitch pitch in selectedFields)
                    {
                        if (pitch.InspectRequired)
                        {
                            pitch.InspectRequired = false;
                            pitch.IsFine = false;
                            pitch.DefectData = null;
                        }
                        pitch.Selected = false;
                    }
                    break;
            }

        }

        /// <summary>
        /// Each tick adds one second to the elapsed time, so the elapsed time equals the number of
        /// ticks. Once more than 2% is inspected, the remaining time is estimated as elapsed /
        /// percent × (100 − percent). Example: 60 s at 20% gives 60/20×80 = 240 s. At 2% or less,
        /// the earlier remaining value is kept.
        /// </summary>
        private void timer_UpdateStatInfo_Tick(object sender, EventArgs e)
        {
            D2DScanningInspectWorker toolKit = (currentWorker as D2DScanningInspectWorker)  ;
            WaferDefectData defects=toolKit.m_Cur_defectData;
            if (defects == null)
                return;
            defects.timeSpanInspected = defects.timeSpanInspected.Add(new TimeSpan(0, 0, 1));

            float percent = defects.GetInspecedPercent();
            if (percent>2.0)
            {
                double second = defects.timeSpanInspected.TotalSeconds / percent * (100f - percent);
                defects.timeSpanRemain = TimeSpan.FromSeconds(second);
            }

        }

        /// <summary>
        /// Opens a modal 330×550 window titled with the button text, placed at the form's client
        /// origin on screen. Its PropertyGrid edits recipe.InspectSetupPara directly, so changes go
        /// into the live recipe object. Without a recipe nothing opens.
        /// </summary>
        private void ultraBtnInspPara_Click(object sender, EventArgs e)
        {
            var but = sender as Infragistics.Win.Misc.UltraButton;
            ProductSetupRecipe recipe = (ProductSetupRecipe)currentRecipe;
            if(recipe!=null)
            {
                var frm = new System.Windows.Forms.Form();
                frm.Size = new System.Drawing.Size(330, 550);
                frm.Text = but.Text;
                Point pt = new Point();
                pt = this.PointToScreen(pt);
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = pt;

                var ppg = new PropertyGrid();
                ppg.Dock = DockStyle.Fill;
                ppg.SelectedObject = recipe.InspectSetupPara;
                frm.Controls.Add(ppg);
                frm.ShowDialog();
            }
        }

        private void btnScanCST_1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 选择程式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectJob_Click(object sender, EventArgs e)
        {
            // Changing the recipe is refused while Global.IsInspecting is set; the message tells
            // the user to stop first.
            if (Global.IsInspecting)
            {
                AT.Misc.MessageService.ShowMessage("当前检测状态为运行态,不能切换程式。\r\n请先点击停止后再更改程式。", "提示");
            }
            else
            {
                var frm = new FormJobSelect();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The chosen recipe's setup parameters and name are also put into the static
                    // GoldenParamSetting.SetupParam, which the golden-image view reads.
                    currentRecipe = frm.SelectedRecipe;
                    ProductSetupRecipe recipe = (ProductSetupRecipe)currentRecipe;
                    WpfControlLibrary.GoldenInspectImage.GoldenParamSetting.SetupParam = recipe.SetupParamSetting;
                    WpfControlLibrary.GoldenInspectImage.GoldenParamSetting.SetupParam.RecipeName = recipe.RecipeName;
                    // RecipeVerify may show an error about a missing golden image; the steps below
                    // run whatever it returns.
                    RecipeVerify(recipe);

                    SetCurrentRecipeUI();
                    this.InspectJobState = InspectJobState.InactiveSelectedRecipe;


                    PrevLoadModel(recipe);
#region 切换镜头
                    // The lens named by the recipe's InspectLen is looked up in the "System Lens"
                    // settings. The microscope is switched only when that lens differs from
                    // CurrentLens.
                    CustomSetting cs = SystemSettingsProvider.Query("System Lens");
                    SystemLensSettings settings = new SystemLensSettings(cs);
                    SystemLensSetting lens = settings[recipe.InspectSetupPara.InspectLen];

                    IMicroscope currentMircroscope = PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope;
                    if (AT.Settings.SystemLensSetting.CurrentLens != recipe.InspectSetupPara.InspectLen)
                    {
                        AT.Logging.Log.Info(this, "SelectJob", "开始切换镜头");
                        bool ret;
                        ret = currentMircroscope.Switch(new AT.Products.Devices.SwitchSetting(lens.Name, lens.SwitchPosition));
                        // If the switch fails, the method returns. The recipe, UI and job state
                        // are already updated, but CurrentLens and the alignment lens stay as they
                        // were.
                        if (ret == false)
                        {
                            return;
                        }
                        // The alignment plugin is switched after the hardware switch succeeds, and
                        // only then is CurrentLens recorded.
                        m_alignment.SwitchLens(recipe.InspectSetupPara.InspectLen);
                        AT.Settings.SystemLensSetting.CurrentLens = recipe.InspectSetupPara.InspectLen;
                        AT.Logging.Log.Info(this, "GlobalAlignment", "切换镜头结束");
                    }
#endregion
                }
            }
        }

        /// <summary>
        /// Only for a non-backside recipe with InspectCraft.Under does it need a golden image id
        /// that is non-empty and loadable through SetupHelper. If either check fails it shows an
        /// error and returns false; every other recipe returns true.
        /// </summary>
        private bool RecipeVerify(ProductSetupRecipe tmpRecipe)
        {
            if (tmpRecipe.SetupParamSetting.WaferSetting.WaferInspectMode != Wafer_InspectMode.Backside)
            {
                if (tmpRecipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.Under)
                {
                    if (string.IsNullOrEmpty(tmpRecipe.GoldenSetting.GolenDieImgId)|| SetupHelper.Instance.GetImage(tmpRecipe.RecipeName,tmpRecipe.GoldenSetting.GolenDieImgId) == null)
                    {
                        MessageBox.Show("当前程式为后道程式，缺少GOLDEN图，请确认", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
