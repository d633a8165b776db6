/*
 * Starts, pauses, resumes and halts the inspection window's scanning job, and mirrors the worker's
 * per-die results onto the recipe map. InspectRecipe either resumes a paused job or calls
 * InitializeWorker to build a fresh D2DScanningInspectWorker. It then maps the recipe's wafer
 * style to a size, configures a run option, starts the loader workflow when a robot is used, and
 * finally calls the worker's Inspect. Worker events arrive off the UI thread and are re-posted
 * with BeginInvoke before they touch controls. UpdateUI and UpdateSpecWaferDefect copy DieData
 * results into the recipe's AlignmentPitch grid so the map redraws. The device helpers switch the
 * lamp field, apply lens brightness and exposure, and move or halt the stage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using ATX;
using ATX.Globalization;

using Vinci.Auto.Enum;
using Vinci.Localization;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;

using AT.Camera.Common;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Logging;
using AT.Misc;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Settings;
using AT.WaferStage.Common;


using AT.Workflow.Workers.Inspect;

using Picasso.Auto.Device;
using Picasso.Auto.WorkFlow;
using Picasso.General.Model;
using Picasso.UI.WPF.Map;

using Storm.Command.Common;
using Storm.Command.Common.AutoWindow;
using Storm.Defect;
using WP.inssl.Source;

using Storm.Die;

namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : FormBase, IOutputViewer
    {
        #region InitializeWorker

        /// <summary>
        /// 初始化当前任务状态
        /// </summary>
        private void InitializeWorker()
        {
            // Throws before any UI or worker state is touched, so a missing recipe leaves the
            // previous worker and view untouched.
            if (currentRecipe == null)
                throw new NullReferenceException(nameof(currentRecipe));

            // The recipe is validated and its old results are cleared before it is handed to the
            // defect view and to the new worker below.
            currentRecipe.CheckValid();
            ((ProductSetupRecipe)currentRecipe).CleanResult();

            #region Modify Recipe

           ((ProductSetupRecipe)currentRecipe).InspectSetupPara.SaveOKDieImage = (cmbSaveDefectOpt.SelectedIndex == 2 || cmbSaveDefectOpt.SelectedIndex == 3)?1:0;

            // The save option index selects which die images are saved: 0 saves none, 1 saves bad
            // dies only, 2 saves both, and 3 saves OK dies only. This matches SaveOKDieImage
            // above, which is 1 only for indices 2 and 3. Any other index, such as -1 when nothing
            // is selected, sends no soft parameters, so earlier values stay in effect.
            int iSelectOption = cmbSaveDefectOpt.SelectedIndex;
            if (iSelectOption == 0)
            {
                // Every option sends both flags, so a setting from an earlier run cannot carry
                // over into this one.
                StripInspectManagement.GetInstance().SetSoftPara("save baddie:0;");
                StripInspectManagement.GetInstance().SetSoftPara("save okdie:0;");
            }
            else if (iSelectOption == 1)
            {
                StripInspectManagement.GetInstance().SetSoftPara("save baddie:1;");
                StripInspectManagement.GetInstance().SetSoftPara("save okdie:0;");
            }
            else if(iSelectOption == 2)
            {
                StripInspectManagement.GetInstance().SetSoftPara("save baddie:1;");
                StripInspectManagement.GetInstance().SetSoftPara("save okdie:1;");
            }
            else if (iSelectOption == 3)
            {
                StripInspectManagement.GetInstance().SetSoftPara("save baddie:0;");
                StripInspectManagement.GetInstance().SetSoftPara("save okdie:1;");
            }


            // The running defect count is blanked here; UpdateUI fills it again once the first
            // results arrive.
            this.lblCurTotalDefect.Text = "";
            //清空控件
            m_ucDefectView.CleanUI();

            // The view is given the same recipe object whose Pitchs grid UpdateUI later writes
            // fine and defect states into.
            m_ucDefectView.SetRecipe((ProductSetupRecipe)currentRecipe);


            if (currentWorker != null)
            {
                // The old worker's results are cleared before it is force-exited and replaced a
                // few lines below.
                currentWorker.Clear();
            }

            //FTP MAP
            MapFTP ftp = null;

            // The map FTP object reaches the worker only when the map option is checked and a map
            // name is entered; otherwise the worker is built with null.
            if (cbxMap.Checked && !string.IsNullOrEmpty(txtMap.Text))
            {
                ftp = mapFTP;
            }

            // Assumes any existing worker is a D2DScanningInspectWorker. Its thread is stopped
            // before the field is overwritten, so two workers do not run at once.
            if (currentWorker != null) (currentWorker as D2DScanningInspectWorker).ForceExitThread();
            // Reset here and set again at the end of this method from the worker's IsManualLoad.
            m_ucSelectWafer.ManualLoad = false;
            // OCR strings are passed only when the wafer selector has an OCR layer; otherwise an
            // empty dictionary is passed, so the worker never receives null.
            currentWorker = new D2DScanningInspectWorker(currentRecipe, ftp, m_ucSelectWafer.hasOCRLayer ? m_ucSelectWafer.lotOCRString : new Dictionary<string, string[]>());
            #endregion

            // Format joins the strings directly, so DataPath is expected to end in a separator.
            // For example, "D:\\Data\\" gives "D:\\Data\\Inspect_log\\".
            currentWorker.InspectLogPath = string.Format("{0}Inspect_log\\", Global.DataPath);

            // These handlers are attached only to the new worker. StartingOne and UpdateUI re-post
            // themselves to the UI thread before touching controls.
            currentWorker.LockerStateChanged += new EventHandler(currentWorker_LockerChanged);
            currentWorker.StartingOne +=new EventHandler(currentWorker_StartingOne);
            currentWorker.FinishedOne += new EventHandler(currentWorker_AWaferCompleted);
            currentWorker.FinishedAll += new EventHandler(currentWorker_AllWaferCompleted);
            currentWorker.RaisedException += new ExceptionRaisedEventHandler(currentWorker_Error);
            currentWorker.Failed += new EventHandler(currentWorker_Failed);
            currentWorker.Halted += new EventHandler(currentWorker_Halted);
            currentWorker.Paused += new EventHandler(currentWorker_Paused);
            currentWorker.ProgressChanged += new Workers.Inspect.ProgressChangedDelegate(currentWorker_ProgressChanged);
            currentWorker.Resumed += new EventHandler(currentWorker_Resumed);
            currentWorker.LocalMatched += new LocalAlignmentEventHandler(currentWorker_LocalMatched);
            currentWorker.UpdateUI += new UpdateUIHandle(currentWorker_UpdateUI);

            #region build Job
            ProductSetupRecipe recipe = (ProductSetupRecipe)currentRecipe;

            // The measure job takes the recipe and pushes its parameters into the algorithm. The
            // job object itself is not kept after this method returns.
            var measureJob = new Bach.Job.Measure.Business.MeasureJob();

            measureJob.AddRecipe(recipe);

            measureJob.SetParametersIntoAlgorithm();
            #endregion

            #region Set Device

            // Production mode runs Auto and always loads automatically. Manual mode switches to
            // manual loading only when the auto-loader skip is checked or no robot is available;
            // otherwise IsManualLoad keeps the value the new worker was built with.
            if (radioProduction.Checked)
            {
                WaferInspector.Instance.InspectMode = enInspectMode.Auto;
                currentWorker.IsManualLoad = false;
            }
            else
            {
                WaferInspector.Instance.InspectMode = enInspectMode.Manual;
                if (chkJumpAutoLoader.Checked || !m_bRobotAvailable)
                {
                    currentWorker.IsManualLoad = true;
                }
            }

            // The wafer selector follows the worker's load mode so its controls match how wafers
            // will arrive.
            m_ucSelectWafer.ManualLoad = currentWorker.IsManualLoad;

            #endregion
        }

        /// <summary>
        /// Raised by the worker when a wafer starts, with that wafer's WaferData as sender. On a
        /// worker thread the call is re-posted with BeginInvoke, which does not wait, and the same
        /// method runs again on the UI thread.
        /// </summary>
        void currentWorker_StartingOne(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Action<object, EventArgs> actionDelegate = currentWorker_StartingOne;
                this.BeginInvoke(actionDelegate, sender, e);
            }
            else
            {
                // Earlier results are cleared first. The wafer ID label changes only when
                // show-current is checked and the sender really is a WaferData.
                OnCleanPrevResult();
                m_currScanningWafer = sender as WaferData;
                if (this.chkShowCurRecipe.Checked)
                {
                    if (m_currScanningWafer != null)
                    {
                        this.lblCurShownWaferID.Text = m_currScanningWafer.WaferID;
                        this.lblCurTotalDefect.Text = "";
                    }
                }

            }

            
        }

        /// <summary>
        /// The checkbox Tag picks which name overlay to toggle on the recipe's map layout:
        /// "PhysicalName" or "LogicalName". Any other tag is ignored. The layout object is cast as
        /// IAlignmentRecipe, ProductSetupRecipe and RecipeLayout, so it must be all three. A null
        /// Tag would throw on ToString.
        /// </summary>
        private void OnShowDieIDCheckChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null) return;
            IAlignmentRecipe recipe = (IAlignmentRecipe)controlRecipeLayout.RecipeLayout;
            if (recipe == null) return;

            switch (checkBox.Tag.ToString())
            {
                case "PhysicalName":
                    ((ProductSetupRecipe)recipe).MapLayoutSetting.ShowFieldName = checkBox.Checked;
                    // Invalidate makes the hosting control repaint so the new name setting shows
                    // at once. It is skipped when the layout has no parent control.
                    if (((RecipeLayout)((IAlignmentRecipe)recipe)).ParentControl != null) ((RecipeLayout)((IAlignmentRecipe)recipe)).ParentControl.Invalidate();
                    break;
                case "LogicalName":
                    ((ProductSetupRecipe)recipe).MapLayoutSetting.ShowFieldName_Logical = checkBox.Checked;
                    if (((RecipeLayout)((IAlignmentRecipe)recipe)).ParentControl != null) ((RecipeLayout)((IAlignmentRecipe)recipe)).ParentControl.Invalidate();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Raised by the worker with a WaferDefectData sender and re-posted to the UI thread like
        /// StartingOne. Each visited die sets the matching AlignmentPitch at the same [r, c] in the
        /// recipe, so the recipe grid must be at least as large as the defect data.
        /// </summary>
        void currentWorker_UpdateUI(object sender, bool bUpdateListview)
        {
            if (this.InvokeRequired)
            {
                Action<object, bool> actionDelegate = currentWorker_UpdateUI;
                this.BeginInvoke(actionDelegate, sender, bUpdateListview);
            }
            else
            {
                bool bUpdateListviewStatus = bUpdateListview;
                WaferDefectData _waferDefectData = sender as WaferDefectData;
                if (_waferDefectData == null) return;

                D2DScanningInspectWorker worker = currentWorker as D2DScanningInspectWorker;
                if (worker == null) return;
                ProductSetupRecipe _recipe = (ProductSetupRecipe)currentWorker.InspectRecipe;
                if (_recipe == null || _recipe.Pitchs == null) return;

                // With show-current unchecked nothing is copied and neither the view nor the count
                // label changes.
                if (this.chkShowCurRecipe.Checked == false) return;

                WaferDefectData _curWaferDefectData;

                if (worker.InspectScanMode == AT.Workflow.Workers.Inspect.D2DScanningInspectWorker.enScanMode.RowScan)
                {
                    // Row scan mode visits only rows whose ModifyFlagRow is set, across every
                    // column. Row flags are left as they are here, while column mode below clears
                    // its flags after each column.
                    for (int r = 0; r < _waferDefectData.ModifyFlagRow.Length; r++)
                    {
                        if (_waferDefectData.ModifyFlagRow[r] == false) continue;
                        for (int c = 0; c < _waferDefectData.FieldCols; c++)
                        {
                            DieData _dieData = _waferDefectData[r, c];
                            if (_dieData == null || _dieData.IsInspectDie == false) continue;
                            // A fine die marks its pitch fine only after at least one picture has
                            // arrived, so a fine die with zero pictures leaves the pitch
                            // unchanged. A failed die marks the pitch not fine and attaches its
                            // DieData so the map can show the defects.
                            if (_dieData.IsFine && _dieData.ReceivedPicCount > 0)
                            {
                                ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = true;
                            }
                            else if (_dieData.IsFine == false)
                            {
                                ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = false;
                                
                                ((AlignmentPitch)_recipe.Pitchs[r, c]).DefectData = _dieData;
                            }

                        }
                    }
                   
                }
                else
                {
                    int ProcFieldColMax = _waferDefectData.CurrentProcFieldColMax;
                    // Column scan mode visits only columns whose ModifyFlagCol is set, through
                    // every row, using the same per-die rule as row mode.
                    for (int c = 0; c < _waferDefectData.ModifyFlagCol.Length; c++)
                    {
                        if (_waferDefectData.ModifyFlagCol[c] == false) continue;
                        for (int r = 0; r < _waferDefectData.FieldRows; r++)
                        {
                            DieData _dieData = _waferDefectData[r, c];
                            if (_dieData == null || _dieData.IsInspectDie == false) continue;
                            if (_dieData.IsFine && _dieData.ReceivedPicCount > 0)
                            {
                                ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = true;
                            }
                            else if (_dieData.IsFine == false)
                            {
                                ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = false;

                                ((AlignmentPitch)_recipe.Pitchs[r, c]).DefectData = _dieData;
                            }
                        }
                        // Clearing the flag after its column is copied means the next event only
                        // revisits columns changed since then.
                        _waferDefectData.ModifyFlagCol[c] = false;
                    }
                }


                _curWaferDefectData = GetCurWaferDefectData();

                //更新WaferSummery
                
                m_ucDefectView.SetDefectData(_waferDefectData);

                // The list view is refreshed only when the worker passes false.
                // m_bUpdatingListView is held true for the whole refresh and reset afterwards.
                if (bUpdateListviewStatus == false)
                {
                    m_bUpdatingListView = true;
                    m_ucDefectView.RefreshResultViewByCondtion();
                    m_bUpdatingListView = false;
                }
                //显示当前片总数
                this.lblCurTotalDefect.Text = _waferDefectData.TotalDefectCount.ToString();
            }
        }
        //有些时候需要刷新已经扫描的wafer Defect图
        private void UpdateSpecWaferDefect(string strWaferID, IAlignmentRecipe _pararecipe)
        {
            // Redraws an already scanned wafer: its results are fetched by ID from the worker and
            // every die of the given recipe's grid is rewritten, not only flagged rows or columns.
            // The method returns without change if there is no D2D worker, no data for that ID, or
            // no pitch grid.
            D2DScanningInspectWorker worker = currentWorker as D2DScanningInspectWorker;
            if (worker == null) return;

            WaferDefectData _waferDefectData = worker.GetSpecWaferDefectData(strWaferID);

            if (_waferDefectData == null)return;

            ProductSetupRecipe _recipe = (ProductSetupRecipe)_pararecipe;
            if (_recipe == null || _recipe.Pitchs == null) return;

            //显示当前片总数
            m_ucDefectView.SetDefectData(_waferDefectData);

            this.lblCurTotalDefect.Text = _waferDefectData.TotalDefectCount.ToString();

            // The defect list is refreshed before the grid is rewritten, so the list and the count
            // already show the requested wafer.
            m_ucDefectView.RefreshResultView("", true);

            // Both branches apply the same per-die rule as UpdateUI; only the order of traversal
            // differs.
            if (worker.InspectScanMode == AT.Workflow.Workers.Inspect.D2DScanningInspectWorker.enScanMode.RowScan)
            {
                for (int r = 0; r < _waferDefectData.FieldRows; r++)
                {
                    for (int c = 0; c < _waferDefectData.FieldCols; c++)
                    {
                        DieData _dieData = _waferDefectData[r, c];
                        if (_dieData == null || _dieData.IsInspectDie == false) continue;
                        if (_dieData.IsFine && _dieData.ReceivedPicCount > 0)
                        {
                            ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = true;
                        }
                        else if (_dieData.IsFine == false)
                        {
                            ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = false;

                            ((AlignmentPitch)_recipe.Pitchs[r, c]).DefectData = _dieData;
                        }
                    }
                }

            }
            else
            {
                for (int c = 0; c < _waferDefectData.FieldCols; c++)
                {
                    for (int r = 0; r < _waferDefectData.FieldRows; r++)
                    {
                        DieData _dieData = _waferDefectData[r, c];
                        if (_dieData == null || _dieData.IsInspectDie == false) continue;
                        if (_dieData.IsFine && _dieData.ReceivedPicCount > 0)
                        {
                            ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = true;
                        }
                        else if (_dieData.IsFine == false)
                        {
                            ((AlignmentPitch)_recipe.Pitchs[r, c]).IsFine = false;

                            ((AlignmentPitch)_recipe.Pitchs[r, c]).DefectData = _dieData;
                        }
                    }
                }
            }
        }




        #endregion

        public void WriteLine(string message, System.Drawing.Color color)
        {

        }

        void currentWorker_LocalMatched(string message)
        {
            // Alignment messages from the worker go straight to the message grid.
            messageGridViewer1.WriteMessage(ref message);
        }

        /// <summary>
        /// Reads the current lens from the "System Lens" settings and applies bright-field or
        /// dark-field exposure to the camera and brightness to each lamp. A lamp is set only when
        /// it exists and reports OK. If a lamp is null its error flag stays false, so the fallback
        /// below runs only when both lamps exist and both fail. Example: with no reflex lamp and a
        /// faulty transmitted lamp, no exposure is set at all.
        /// </summary>
        private void OnSetBrightnessAndExposure(Reflection_FieldType _lamptype)
        {
            bool bReflexStateError, bTransStateError;
            bReflexStateError = false;
            bTransStateError = false;
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            if (camera == null || !camera.Initialized)
            {
                // Without an initialized camera the method stops here, before any lamp is touched.
                MessageBox.Show("未找到可用相机或未初始化", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CustomSetting setting = SystemSettingsProvider.Query("System Lens");
            if (setting == null)
            {
                // If the lens settings are missing, an empty setting object is used in their
                // place, so the lens lookup below still runs.
                setting = new CustomSetting();
            }
            SystemLensSettings lensSettings = new SystemLensSettings(setting);
            SystemLensSetting lens = lensSettings[SystemLensSetting.CurrentLens];

            if (m_lampReflex != null)
            {
                if (m_lampReflex.GetLampState() == Lamp530State.OK)
                {
                    // Both lamp branches write the same exposure value for a given field, so the
                    // order in which the lamps are handled does not change the camera result.
                    if (_lamptype == Reflection_FieldType.BrightField)
                    {
                        camera.ExposureTime = lens.Exposure_BF;
                        m_lampReflex.SetBrightness(lens.Brightness_Ref_BF);
                    }
                    else
                    {
                        camera.ExposureTime = lens.Exposure_DF;
                        m_lampReflex.SetBrightness(lens.Brightness_Ref_DF);
                    }

                }
                else
                    bReflexStateError = true;
            }

            if (m_lampTrans != null)
            {
                if (m_lampTrans.GetLampState() == Lamp530State.OK)
                {
                    if (_lamptype == Reflection_FieldType.BrightField)
                    {
                        camera.ExposureTime = lens.Exposure_BF;
                        m_lampTrans.SetBrightness(lens.Brightness_Trans_BF);
                    }
                    else
                    {
                        camera.ExposureTime = lens.Exposure_DF;
                        m_lampTrans.SetBrightness(lens.Brightness_Trans_DF);
                    }
                }
                else
                    bTransStateError = true;
            }

            //两个灯都不正常
            if (bTransStateError && bReflexStateError)
            {
                // With both lamps faulty, the exposure is still set so the camera matches the
                // requested field.
                if (_lamptype == Reflection_FieldType.BrightField)
                {
                    camera.ExposureTime = lens.Exposure_BF;
                }
                else
                {
                    camera.ExposureTime = lens.Exposure_DF;
                }
            }
        }

        /// <summary>
        /// Does nothing when the reflex lamp is missing or uninitialized, or already in the
        /// requested field. Otherwise a running hardware autofocus is stopped for the switch and
        /// restarted afterwards, and only then are brightness and exposure applied. Exposure is
        /// therefore reapplied only on a real field change.
        /// </summary>
        private void OnSwitchRefField(Reflection_FieldType _lamptype)
        {
            if (m_lampReflex == null || !m_lampReflex.Initialized) return;

            if (m_lampReflex.QueryCurField() == _lamptype)
            {
                return;
            }
            else
            {
                bool bNeedRestartFocus = false;
                if (m_hardwareFocus != null && m_hardwareFocus.Initialized)
                {
                    if (m_hardwareFocus.IsFocus())
                    {
                        m_hardwareFocus.Stop();
                        bNeedRestartFocus = true;
                    }
                }
                m_lampReflex.SwitchRefField(_lamptype, true);

                if (bNeedRestartFocus)
                {
                    m_hardwareFocus.StartFocus();
                }
                OnSetBrightnessAndExposure(_lamptype);
            }
        }


        private void OnAlarmReset()
        {

            // Picks the tower light after an alarm reset: the runtime light while the worker is
            // inspecting, otherwise the ready light.
            if (currentWorker != null && currentWorker.Inspecting)
            {
                AlarmCommandHelper.OpenDevice(lightSetting.RuntimeLight);
            }
            else
            {
                AlarmCommandHelper.OpenDevice(lightSetting.ReadyLight);
            }

        }

        /// <summary>
        /// 锁定防爆阀
        /// </summary>
        private void ValveLock()
        {
            if (alarm == null)
            {
                this.InitializePlugins();
            }

            if (alarm == null)
            {
                return;
            }
        }

        private void UnlockCabinet(WorkflowSetting setting)
        {
            try
            {
                if (setting == null || setting.LockCabinet)
                {
                }
            }
            catch (Exception _ex)
            {
                string tip = _ex.Message + "\r\n" + _ex.StackTrace;
                messageGridViewer1.WriteMessage(ref tip);
            }
        }

        private void LockCabinet(WorkflowSetting setting)
        {
            try
            {
                if (setting == null || setting.LockCabinet)
                {
                }
            }
            catch (Exception _ex)
            {
                string tip = _ex.Message + "\r\n" + _ex.StackTrace;
                messageGridViewer1.WriteMessage(ref tip);
            }
        }

        private void LockOn()
        {
            if (alarm == null)
            {
                this.InitializePlugins();
            }

            if (alarm == null)
            {
                return;
            }

            if (exposureJobState == InspectJobState.ActiveInspecting ||
                exposureJobState == InspectJobState.ActivePausing) {
            }

            CustomSetting customSetting = SystemSettingsProvider.Query("Workflow Setting");
            WorkflowSetting workflowSetting = new WorkflowSetting(customSetting);
            if (alarm != null && alarm.Initialized)
            {
            }
        }

        private void ResetDevices()
        {
            // Halts all four axes, X, Y, Z and R, but only on a stage that exists and is
            // initialized.
            if (currentStage != null && currentStage.Initialized)
            {
                currentStage.Halt("XYZR");
            }
        }

        /// <summary>
        /// Only runs after StageMoveWarning returns true. Plugins are loaded when no stage is held
        /// yet, then an XY move to the enclosed position from "Workflow Setting" is started.
        /// </summary>
        private void ShrinkStage()
        {
            if (!StageMoveWarning())
                return;

            if (currentStage == null)
            {
                this.InitializePlugins();
            }

            if (currentStage != null && currentStage.Initialized)
            {
                CustomSetting customSetting = SystemSettingsProvider.Query("Workflow Setting");
                WorkflowSetting workflowSetting = new WorkflowSetting(customSetting);
                PointV position = workflowSetting.EnclosedPosition;
                currentStage.BeginMoveA("XY", position.X, position.Y);
            }
        }

        /// <summary>
        /// Confirmed and initialized like ShrinkStage. The Z axis is commanded to the ejected
        /// height with MoveA before the XY move is started.
        /// </summary>
        private void EjectStage()
        {
            if (!StageMoveWarning())
                return;

            if (currentStage == null)
            {
                this.InitializePlugins();
            }

            if (currentStage != null && currentStage.Initialized)
            {
                CustomSetting customSetting = SystemSettingsProvider.Query("Workflow Setting");
                WorkflowSetting workflowSetting = new WorkflowSetting(customSetting);
                PointV position = workflowSetting.EjectedPosition;
                currentStage.MoveA("Z", position.Z);
                currentStage.BeginMoveA("XY", position.X, position.Y);
            }
        }
      

        #region Static Function

        /// <summary>
        /// The title is the localized window name plus " V" and the file version. Each dock pane is
        /// translated from its key in lower case inside brackets: key "Camera" gives "[camera]".
        /// The MainControl and Camera panes are then overridden before the base translation runs.
        /// </summary>
        protected override void TranslateUI()
        {
            //窗体Text
            this.Text = RX.GetString("AT.Workflow.FormInspecteWindow.InspectWindow.Name") + @" V" + Global.GetFileVersion();

            //窗体停靠栏
            foreach (DockableControlPane pane in this.docks.ControlPanes)
            {
                pane.Text = LanguageHelper.Translate(@"[" + pane.Key.ToLower() + @"]");
            }
            this.docks.ControlPanes[@"MainControl"].Text = LanguageHelper.Translate(@"[ControlPad]");

            //停靠面板特殊处理
            this.docks.ControlPanes[@"Camera"].Text = "相机";

            //其他
            base.TranslateUI();
        }

        /// <summary>
        /// 中断作业
        /// </summary>
        private void HaltInspecting()
        {
            // A confirmation is asked only while inspecting, and Cancel returns without halting.
            // An idle worker is halted without asking. currentWorker must not be null here.
            if (currentWorker.Inspecting)
            {
                if (DialogResult.OK != MessageBox.Show(RX.GetString("AT.Workflow.FormInspectWindow.HaltInspecting"), RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
            }
            c = 200;
            currentWorker.Halt();
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        private void Pause()
        {
            // The state is set before the worker pauses. InspectRecipe reads it to choose resume
            // over a fresh start.
            InspectJobState = InspectJobState.ActivePausing;
            currentWorker.Pause();
        }

        /// <summary>
        /// 扫描配方
        /// </summary>
        private void InspectRecipe()
        {
            // Holding thisLock keeps a start and a resume from running at the same time.
            lock (thisLock)
            {
                //暂停指令
                if (InspectJobState == InspectJobState.ActivePausing)
                {
                    // Resuming skips plugin and worker setup, so the worker, options and load mode
                    // from the original start stay in use.
                    InspectJobState = InspectJobState.ActiveInspecting;
                    currentWorker.Resume();
                }

                else//开始执行任务
                {
                    try
                    {
                        // Plugins are loaded before the worker is built, because the later steps
                        // use currentStage and WaferInspector.
                        InitializePlugins();
                        
                        InitializeWorker();

                        D2DScanningInspectWorker worker = currentWorker as D2DScanningInspectWorker;
                        // With no dies to inspect the method warns and returns. The new worker
                        // from InitializeWorker remains in place, but no stage move or job is
                        // started.
                        if (worker != null && worker.TotalNeedToInspectDie<1)
                        {
                            //检测区域为0
                            MessageService.ShowWarning("未设置检测区域");
                            return;
                        }


                        //切刀轴到0度
                        currentStage.MoveA("R", 0);

                        #region WaferScan
                      
                        // The default is 200 mm. Wafer3 and Wafer5 break without assigning, so
                        // they keep it. Wafer_4 maps to 100 mm. Any style not listed throws, and
                        // the catch below shows the error.
                        WaferSize waferSize = WaferSize.size200mm;

                        switch (((ProductSetupRecipe)currentRecipe as ProductSetupRecipe).SetupParamSetting.WaferSetting.WaferStyle)
                        {
                            case WaferStyle.Wafer2:
                                waferSize = Picasso.General.Model.WaferSize.size50mm;
                                break;
                            case WaferStyle.Wafer3:
                                break;
                            case WaferStyle.Wafer_4:
                                waferSize = Picasso.General.Model.WaferSize.size100mm;
                                break;
                            case WaferStyle.Wafer5:
                                break;
                            case WaferStyle.Wafer6:
                                waferSize = Picasso.General.Model.WaferSize.size150mm;
                                break;
                            case WaferStyle.Wafer8:
                                waferSize = Picasso.General.Model.WaferSize.size200mm;
                                break;
                            case WaferStyle.Wafer12:
                                waferSize = Picasso.General.Model.WaferSize.size300mm;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("wafersize not match");
                        }
                         
                        // The run option reports state changes through
                        // WaferInspectorStatuseChanged and carries the wafer size chosen above.
                        var option = new ModelRunOptionBuilder().StateChangedCallBack(
                            WaferInspectorStatuseChanged).WithWaferSize(waferSize);

                        int iValidWaferCnts = 0;
                        CustomSetting customSetting = SystemSettingsProvider.Query("Workflow Setting");
                        WorkflowSetting workflowSetting = new WorkflowSetting(customSetting);
                        // An ID scan is requested only when the recipe asks for it. The action
                        // taken on a failed ID read comes from the workflow setting.
                        if (((ProductSetupRecipe)currentRecipe as ProductSetupRecipe).SetupParamSetting.WaferSetting.ScanWaferId)
                        {
                            option.NeedsScanID(workflowSetting.ActionWhileWaferIDScanFailed);
                        }

                        //上预对准轴
                        if (((ProductSetupRecipe)currentRecipe as ProductSetupRecipe).SetupParamSetting.WaferSetting.Pre_Calibration)
                        {
                            option.NeedPrealign();
                        }

                        // AddWaferToTask also counts the valid wafers used in the prompt below.
                        // Status 1 means nothing was selected and shows a message; status 2
                        // returns silently.
                        var status = AddWaferToTask(option, ref iValidWaferCnts);
                        if (status == 1)
                        {
                            MessageService.ShowMessage("未选择待扫描的 Wafer");
                            return;
                        }
                        if (status == 2)
                        {
                            return;
                        }
                        #endregion

                        string strMsg = "";
                        // The prompt depends on the mode. Auto asks the operator to register the
                        // lot. Manual with the loader skipped scans the wafer on the stage
                        // iValidWaferCnts times and hides OK dies in the view even if the operator
                        // then declines. Other Manual runs inspect that many wafers once.
                        if (WaferInspector.Instance.InspectMode == enInspectMode.Auto)
                        {
                            strMsg = string.Format("当前为连续检测模式,任务启动后,请登记LOT后,系统将开始检测,\r\n" +
                                "确认执行该操作?");
                        }
                        else if (WaferInspector.Instance.InspectMode == enInspectMode.Manual)
                        {
                            if (chkJumpAutoLoader.Checked == true)
                            {
                                m_ucDefectView.ShowOKDie = false;
                                strMsg = string.Format("当前为直接扫描模式,不执行上下片操作,直接扫描平台上样片{0}次后,该任务将自动结束\r\n" +
                                "确认执行该操作?",iValidWaferCnts);
                            }
                            else
                            {
                                strMsg = string.Format("当前为单次检测模式,本次任务共检测{0}片样片,检测完成后,该任务将自动结束\r\n" +
                                "确认执行该操作?",iValidWaferCnts);
                            }
                        }

                        // Declining stops here, before any workflow task or worker inspection
                        // starts.
                        if (!MessageService.AskQuestion(strMsg, "确认"))
                            return;

                        if(WaferInspector.Instance.InspectMode==enInspectMode.Manual)
                            m_ucSelectWafer.ShowOCRSetting();

                        // When the loader-failure policy is Nothing, a failed cassette pick moves
                        // on to the next wafer. The error handler unwraps the real exception,
                        // shows its message and logs it.
                        option.GetNextAfterGetFromCassetteFail(workflowSetting.LoaderGetWaferFailed == HandlerOnLoaderTakingWaferFailed.Nothing ? true : false)
                            .ErrorHandler(ex => {  ex = WP.inssl.Source.ExceptionHelper.GetRealException(ex);  MessageService.ShowError(ex.Message); AT.Logging.Log.Error(this, ex);});
                        
                        option.NeedsInspect().HandlerBeforeRun(() =>
                            {
                                // Before each run step, CassetteRead enables the register buttons
                                // for lots A and B, and ContinuesInspect disables them; both mark
                                // Global.IsInspecting. The other actors change nothing.
                                switch (ModelingHelper.Instance.CurrentActor)
                                {
                                    case FlowActor.CassetteRead:
                                        AT.Logging.Log.Error(this, "FromInspectWindows", "InspectRecipe():Call HandlerBeforeRun,Enabled Register button.");
                                        m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, true);
                                        m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, true);
                                        Global.IsInspecting = true;
                                        break;
                                    case FlowActor.ContinuesInspect:
                                        AT.Logging.Log.Error(this, "FromInspectWindows", "InspectRecipe():Call HandlerBeforeRun,Disable Register button.");
                                        m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, false);
                                        m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, false);
                                        Global.IsInspecting = true;
                                        break;

                                    case FlowActor.OnAligner: break;
                                    case FlowActor.PreAlignOCRFocus: break;
                                    case FlowActor.WaferIDFront: break;
                                    case FlowActor.WaferIDBack: break;
                                }
                            })
                            .HandlerBeforeEnd(() =>
                            {
                                switch (ModelingHelper.Instance.LaunchState)
                                {
                                    case FlowLaunchStates.Finish://扫描子任务完成.
                                        break;
                                }

                                //Cassette莫名奇妙使用CompleteMode启动. 需要重置.
                                m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, false);
                                // Both register buttons are disabled at the end whatever the
                                // launch state, so they never stay enabled after the flow.
                                m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, false);
                            })
                            .ContinueAfterInspectError(workflowSetting.InspectOrLoadOnStageFailed == HandlerInspectOrLoadOnStageFailed.Nothing ? true : false);

                        Task jobTask = null;
                        // With the loader skipped or no robot available, no workflow task is
                        // started and the worker scans the wafer already on the stage.
                        if (this.chkJumpAutoLoader.Checked || !m_bRobotAvailable)
                        {
                            currentWorker.IsManualLoad = true;
                        }
                        else
                        {
                            currentWorker.IsManualLoad = false;
                            // The wafer workflow registered by JobRegister runs the loader.
                            IWaferWorkFlow wf = Vinci.Auto.Job.GetMainJob(JobRegister.WaferJobKey) as IWaferWorkFlow;
                            jobTask = null;

                            // Auto mode starts the flow at CassetteRead and Manual at
                            // ContinuesInspect; robot mode starts nothing. The returned task is
                            // not awaited.
                            switch (WaferInspector.Instance.InspectMode)
                            {
                                case enInspectMode.Auto:
                                    jobTask = wf.RunAsync(FlowActor.CassetteRead, option);
                                    break;
                                case enInspectMode.Manual:
                                    jobTask = wf.RunAsync(FlowActor.ContinuesInspect, option);
                                    break;
                                case enInspectMode.robot:
                                    break;    
                            }
                        }

                        // The wafer selector is synced to the load mode finally chosen here, which
                        // can differ from the one set in InitializeWorker.
                        m_ucSelectWafer.ManualLoad = currentWorker.IsManualLoad;

                        // InitCoreRes runs on the thread pool alongside the worker. Inspect is
                        // called without waiting for it.
                        Task initResTask = Task.Factory.StartNew(() => { InitCoreRes(); });
                        currentWorker.Inspect();
                        // The job counts as active only after Inspect returns, so a throw from
                        // Inspect leaves the previous state in place.
                        InspectJobState = InspectJobState.ActiveInspecting;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the start path is shown in a box. The lock is released
                        // and no job state is changed here.
                        ExceptionBox.Show(ex);
                    }
                }

            }//lock
        }
        #endregion

    }
}
