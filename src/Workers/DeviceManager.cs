/*
 * Gathers the wafer-exposure hardware plugins behind one object and adds small helpers around
 * them: stage, focus sensors, lamps, camera, alignment and machine vision. Initialize must run
 * first. It queries the plugins, hooks the machine-vision match events, starts camera snapping and
 * switches the focus devices and exposure lamp to the recipe's lens. Refresh, OutofWafer and the
 * focus helpers rely on the recipe and plugins it stores. Motion calls return PluginResetEvent
 * handles that callers pass to WaitDone to block until the hardware finishes. The matchingPtn
 * flag, set and cleared by the vision event handlers, lets SkipMV wait out a pattern match in
 * progress.
 */
using System;
using System.Drawing;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Workflow.Data;
using AT.Exposure.Data;
using AT.Settings;
using AT.Misc;
using AT.Kernel;

namespace AT.Workflow.Workers
{
    /// <summary>
    /// 仪器管理
    /// </summary>
    public class DeviceManager
    {
        private IEnvironmentController environment; //温度控制
        private IExposureLamp exposureLamp;//曝光灯开关
        private IAlarm alarm;//安全锁
        private IAutoAlignment alignment; //对准
        private IPassiveFocus passiveFocus;//自动对焦
        private IHardwareFocus hardFocus;//高度传感器对焦
        private IWaferStage stage;//平台
        private ISingleExposureRecipe m_recipe;//配方
        private bool debug;//调试模式
        private IluminationLamp lamp; //光源控制
        private ICamera camera; //camera
        private IMachineVision mv; //image process

        public ICamera Camera
        {
            get
            {
                return camera;
            }
        }
        public bool Debug
        {
            get { return debug; }
        }
        public IEnvironmentController Environment
        {
            get { return environment; }
        }
        public IExposureLamp ExposureLamp
        {
            get { return exposureLamp; }
        }
        public IAlarm Alarm
        {
            get { return alarm; }
        }
        public IAutoAlignment Alignment
        {
            get { return alignment; }
        }
        public IPassiveFocus AutoFocus
        {
            get { return passiveFocus; }
        }
        public IWaferStage WaferStage
        {
            get
            {
                return stage;
            }
            set
            {
                stage = value;
            }
        }
        /// <summary>
        /// Reads the passive focus device's "activeMove" status, so it is valid only after
        /// Initialize has set passiveFocus.
        /// </summary>
        public bool FocusActiveMove
        {
            get
            {
                return passiveFocus.GetStatus("activeMove");
            }
        }

        /// <summary>
        /// Blocks until the given handle is signalled; a null handle, as PrepareObject returns,
        /// makes it return at once.
        /// </summary>
        public void WaitDone(PluginResetEvent resetEvent)
        {
            if (resetEvent == null)
                return;
            resetEvent.WaitOne();
        }

        /// <summary>
        /// Waits on each handle in array order and skips null entries, so it returns only once
        /// every non-null handle has been signalled.
        /// </summary>
        public void WaitDone(PluginResetEvent[] handles)
        {
            if (handles == null || handles.Length == 0)
                return;
            foreach (PluginResetEvent ev in handles)
            {
                if (ev == null)
                    continue;
                ev.WaitOne();
            }
        }


        public void Initialize(WorkflowSetting workflowSetting, ISingleExposureRecipe recipe)
        {

            // Debug mode is copied from the global setting once per Initialize, not read live.
            debug = Global.Debug;
            {
                exposureLamp = PluginProvider.QueryPlugin(typeof(IExposureLamp)) as IExposureLamp;                
                environment = PluginProvider.QueryPlugin(typeof(IEnvironmentController)) as IEnvironmentController;
                alarm = PluginProvider.QueryPlugin(typeof(IAlarm)) as IAlarm;
                stage = PluginProvider.QueryPlugin(typeof(IWaferStage)) as IWaferStage;
                alignment = PluginProvider.QueryPlugin(typeof(IAutoAlignment)) as IAutoAlignment;
                camera = PluginProvider.QueryPlugin(typeof(ICamera)) as ICamera;
                lamp = PluginProvider.QueryPlugin(typeof(IluminationLamp)) as IluminationLamp;
                mv = PluginProvider.QueryPlugin(typeof(IMachineVision)) as IMachineVision;
                // Handlers are removed before being added, so calling Initialize again does not
                // attach them twice and run each one more than once per event.
                mv.MatchingPattern -= MatchingPattern;
                mv.MatchedPattern -= MatchedPattern;
                mv.MatchingPattern += new MatchingPatternEventHandler(this.MatchingPattern);

                mv.MatchedPattern += new MatchedPatternEventHandler(this.MatchedPattern);
                m_recipe = recipe;
                // Snapping starts here, so the camera is live before any alignment or matching
                // uses it.
                camera.StartSnap();
            }

            passiveFocus = PluginProvider.QueryPlugin(typeof(IPassiveFocus)) as IPassiveFocus;
            hardFocus = PluginProvider.QueryPlugin(typeof(IHardwareFocus)) as IHardwareFocus;
            // Both focus devices and the exposure lamp are switched to the recipe's lens, so their
            // settings match the objective in use.
            passiveFocus.SwitchLens(recipe.LensName);
            hardFocus.SwitchLens(recipe.LensName);
            exposureLamp.LensName = recipe.LensName;
            exposureLamp.ConstClose();
            // The alignment plugin named in the workflow settings replaces the one queried by type
            // above; if the named query returns null, the plugin found by type is used again.
            IPlugin plugin = PluginProvider.QueryPlugin(workflowSetting.AutoAlignment, true) ?? PluginProvider.QueryPlugin(typeof(IAutoAlignment));
            alignment = plugin as IAutoAlignment;
        }

        public void Refresh()
        {
            ResetAutoFocus();
            ResetDMD();
        }

        private void ResetDMD()
        {
        }

        /// <summary>
        /// Sends the recipe's wafer size, boundary and shape to the passive focus as text commands
        /// before Reset, so the reset uses the current wafer geometry; call only after Initialize,
        /// which sets m_recipe and passiveFocus.
        /// </summary>
        private void ResetAutoFocus()
        {
            passiveFocus.Execute("WSZ:" + m_recipe.WaferSize);
            passiveFocus.Execute("WBD:" + m_recipe.Boundary);
            passiveFocus.Execute("SHAPE:" + m_recipe.WaferShape);
            passiveFocus.Reset();
        }

        /// <summary>
        /// 确认曝光点是否在晶圆的允许范围之内
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool OutofWafer(PointD p)
        {
            // Half the wafer size is the radius and the boundary is a margin subtracted from it;
            // any shape other than Square or Circle counts as out of the wafer.
            switch (m_recipe.WaferShape)
            {
                case WaferShape.Square:
                    return OutOfSquare(m_recipe.WaferSize / 2, m_recipe.Boundary, p);
                case WaferShape.Circle:
                    return OutOfCircle(m_recipe.WaferSize / 2, m_recipe.Boundary, p);
            }
            return true;
        }

        private static bool OutOfCircle(double radius, double boundary, PointD point)
        {

            double len = Math.Sqrt(point.X * point.X + point.Y * point.Y);
            // A point exactly on the allowed radius counts as out: with size 100 and boundary 5
            // the limit is 45, and (27, 36) has length 45, so 45 > 45 is false and the result is
            // true.
            return !((radius - boundary) > len);
        }

        private static bool OutOfSquare(double radius, double boundary, PointD point)
        {
            // Unlike the circle test, the edge counts as inside: with radius 50 and boundary 5
            // each coordinate may lie in [-45, 45], so X = 45 passes and X = 45.1 is out.
            double allowRadius = radius - boundary;
            double notallowRadius = -radius + boundary;
            if (point.X > allowRadius || point.X < notallowRadius)
                return true;
            if (point.Y > allowRadius || point.Y < notallowRadius)
                return true;
            return false;
        }

        public void LocalMatch(PointD point, Image image)
        {
            alignment.LocalMatch(point, image);
        }

        public double Focus(double offset, PointD point)
        {
            return passiveFocus.Focus(offset, point);
        }

        public double FocusActive(double offset, PointD point)
        {
            // The hardware sensor focuses relative to the passive focus device's "initialPlane"
            // property, which must hold a boxed double or the cast throws.
            return hardFocus.Focus(offset, (double)passiveFocus.GetProperty("initialPlane"));
        }

        public PluginResetEvent BeginMoveA(string axes, double position)
        {
            // The single position is wrapped in an array for the stage's multi-axis call; pass the
            // returned handle to WaitDone to block until the move ends.
            return stage.BeginMoveA(axes, new double[] { position });
        }
        public void VectorA(PointD point)
        {
            stage.VectorA(point);
        }

        public PluginResetEvent PrepareObject(string fileName, PrepareObjectQueueCallback callback, ExposureImage image)
        {
            return null;
        }

        public void CacheDMDObject(DMDObject obj)
        {
        }


        public void MergeSpring(string fileName, bool renew)
        {
        }

        public static bool HaveValve
        {
            get
            {
                // Each of these static flags builds a new SystemSetting from the "System Settings"
                // section on every read instead of keeping one.
                SystemSetting setting = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
                return setting.HaveValve;
            }
        }

        public static bool HaveFMark
        {
            get
            {
                SystemSetting setting = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
                return setting.HaveFMark;
            }
        }

        public static bool HaveLock
        {
            get
            {
                SystemSetting setting = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
                return setting.HaveLock;
            }
        }


        public static bool HaveAutoWindow
        {
            get
            {
                SystemSetting setting = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
                return setting.HaveAutoWindow;
            }
        }


        public IluminationLamp Lamp
        {
            get
            {
                return lamp;
            }
        }

        /// <summary>
        /// True from a MatchingPattern event until the next MatchedPattern event.
        /// </summary>
        private bool matchingPtn = false;


        //MatchingPattern
        public void MatchingPattern(MatchingPatternEventArgs args)
        {
            this.matchingPtn = true;
        }

        //MatchedPattern
        public void MatchedPattern(MatchedPatternEventArgs args)
        {            
            this.matchingPtn = false;
        }

        /// <summary>
        /// Polls the flag every millisecond and stops after 5000 polls. It therefore returns either
        /// when matching ends or after at least about five seconds, and does not report which.
        /// </summary>
        public void SkipMV()
        {
            int count = 0;
            while (matchingPtn)
            {
                count++;
                System.Threading.Thread.Sleep(1);
                if (count > 5000)
                {
                    return;
                }
            }
        }
    }
}
