/*
 * Sets the register-button state of the wafer-selection control for lots A and B, from either the
 * modeling helper's current flow actor or its launch state, and marks `Global.IsInspecting` for
 * some actors. Errors are shown to the user and logged through one helper, and core resource setup
 * is reached through a thin wrapper.
 */
using AT.Alignment;
using AT.Exposure;
using AT.Kernel;
using AT.Logging;
using AT.MachineVision.Common;
using AT.Misc;
using AT.Products;
using AT.Settings;
using AT.WaferStage.Common;
using AT.Workflow.UserControls;
using Bach.Job.FineAlign_Mark_NoDB;
using Bach.Job.Measure;
using Bach.Job.PassiveFocus;
using Newtonsoft.Json;
using Picasso.Auto.WorkFlow;
using Picasso.General.Model;
using Picasso.UI.Winform;
using Picasso.UI.WPF;
using Picasso.UI.WPF.Map;
using Storm.Command.Common;
using Storm.Die;
using SubstrateMapping;
using System;
using System.Drawing;
using System.Windows.Forms;
using Vinci.Auto;
using Vinci.Auto.Enum;
using Vinci.Data;
using Vinci.FileSaver;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;


namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : FormBase, IOutputViewer
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of the form.
        /// </summary>
        static object thisLock = new object();

        /// <summary>
        /// Unwraps the exception with `GetRealException` first, so both the message box and the log
        /// get that result rather than the exception passed in.
        /// </summary>
        private void ShowException(Exception ex)
        {
            ex = WP.inssl.Source.ExceptionHelper.GetRealException(ex);
            AT.Misc.MessageService.ShowError(ex.Message);
            AT.Logging.Log.Error(this, ex);
        }
        #region UpdateRegButtonState
        /// <summary>
        /// Only the operator and maintenance actors change anything here: both update both lots and
        /// set `Global.IsInspecting`, differing only in the third argument.
        /// </summary>
        private void UpdateRegButtonStateByActor()
        {
            switch (WP.inssl.Source.ModelingHelper.Instance.CurrentActor)
            {
                case FlowActor.MachineOP:
                    Log.Error(this,
              "FromInspectWindows",
              "InspectRecipe():Call HandlerBeforeRun,Enabled Register button.");
                    // The operator gets the register button enabled for both lots, so both lot A
                    // and lot B get the same call.
                    m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, true);
                    m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, true);
                    Global.IsInspecting = true;
                    break;
                case FlowActor.MachineMaintenance:
                    Log.Error(this,
              "FromInspectWindows",
              "InspectRecipe():Call HandlerBeforeRun,Disable Register button.");
                    // Maintenance passes false as the third argument for both lots, which the log
                    // line above reports as disabling the register button.
                    m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, false);
                    m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, false);
                    Global.IsInspecting = true;
                    break;
                // The engineer and system-health actors leave the buttons and
                // `Global.IsInspecting` as they were.
                case FlowActor.EngineerAccessNoRecipe:
                   break;
                case FlowActor.EngineerAccessWithRecipe:
                    break;
                case FlowActor.SystemHealthProtection:
                   break;
                case FlowActor.SystemHealthCheck:
                    break; 
            }
        }
        /// <summary>
        /// Every launch-state case is empty, so whatever the state, both lots end with the same
        /// (true, false) call.
        /// </summary>
        private void UpdateRegButtonStateByLaunchState()
        {
            switch (WP.inssl.Source.ModelingHelper.Instance.LaunchState)
            {
                case FlowLaunchStates.Init:
                    break;
                case FlowLaunchStates.Start:
                    break;
                case FlowLaunchStates.Stop:
                    break;
            }
            m_ucSelectWafer.UpdateRegButtonState(enLotID.A, true, false);
            m_ucSelectWafer.UpdateRegButtonState(enLotID.B, true, false);
        }
        #endregion
        /// <summary>
        /// Calls `InitCoreRes` with no added steps.
        /// </summary>
        private void InitializeCoreRes()
        {
            InitCoreRes();
        }
        public delegate void WriteLineDelegate(string format, Color color);
    }
}
