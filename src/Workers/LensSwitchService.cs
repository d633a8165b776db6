/*
 * Reacts to microscope lens changes by reapplying per-lens settings from the "System Lens"
 * section. InitializeService subscribes LensChanged to the microscope once, guarded by m_bInit,
 * and UnloadService unsubscribes; both raise their events on every call. On each change the
 * handler sets the camera exposure time, shifts the stage to cancel the offset between the old and
 * new lens, sets lamp brightness and switches the alignment device's lens, in that order. Any
 * exception shows an error message and skips the remaining steps.
 */
using System;
using AT.Misc;
using AT.Products.Devices;
using AT.Logging;
using AT.Settings;
using AT.Products.Arithmetic;
using AT.Kernel;

namespace AT.Workflow.Workers
{
    /// <summary>
    /// 镜头切换相关服务
    /// </summary>
    public class LensSwitchService : IService
    {
        #region Singleton
        private static LensSwitchService instance;
        /// <summary>
        /// Creates the single instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static LensSwitchService GetInstance()
        {
            if (instance == null)
            {
                if (instance == null)
                {
                    instance = new LensSwitchService();
                }
            }
            return instance;
        }
        #endregion

        //标记初始化是否执行
        private bool m_bInit = false;


        /// <summary>
        /// 初始化
        /// </summary>
        public void InitializeService()
        {
            // The flag keeps repeated calls from subscribing LensChanged twice. It is set even
            // when no microscope is found, and UnloadService clears it only when it finds one.
            if (!m_bInit)
            {
                Log.Info(this, "LensSwitchService", "Initialize Lens Switch Service");

                IMicroscope m = PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope;
                if (m != null)
                    m.LensChanged += new LensChangedHandler(LensChanged);
                else
                {
                    Log.Info(this, "LensSwitchService", "Not install Microscope ");
                }
                m_bInit = true;  //初始化执行标记
            }
            // Raised on every call, including calls that skip setup because the service is already
            // initialised.
            Initialize?.Invoke(this, EventArgs.Empty);



        }

        public void UnloadService()
        {
            Log.Info(this, "LensSwitchService", "Unload Lens Switch Service");
            // Exceptions during unsubscribing are swallowed so the Unload event is still raised.
            try
            {
                IMicroscope m = PluginProvider.QueryPlugin(typeof(IMicroscope)) as IMicroscope;
                if (m != null)
                {
                    m.LensChanged -= new LensChangedHandler(LensChanged);
                    m_bInit = false;  //取消初始化执行标记
                }
            }
            catch (Exception)
            {
            }
            Unload?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Initialize;

        public event EventHandler Unload;

        /// <summary>
        /// 镜头切换处理中心
        /// <para>1. 照相机参数切换，包括曝光时间</para>
        /// <para>2. 镜头切换补偿，包括：载台XYZ位置信息</para>
        /// <para>3. 镜头切换设备配置，包括：光源亮度与对准设备镜头</para>
        /// </summary>
        /// <param name="microscope">镜头切换硬件</param>
        /// <param name="args">镜头切换参数，包括：新镜头，老镜头信息</param>
        private void LensChanged(IMicroscope microscope, LensChangeArgs args)
        {
            try
            {
                // A missing settings section is replaced by an empty one, so the
                // SystemLensSettings wrapper can still be built.
                CustomSetting c = SystemSettingsProvider.Query("System Lens");
                if (c == null)
                {
                    c = new CustomSetting();
                }
                SystemLensSettings lenses = new SystemLensSettings(c);
                // Settings of the new lens, used below for exposure, compensation and brightness.
                SystemLensSetting lens = lenses[args.NewItem.LensName];
                ICamera cam = PluginProvider.QueryPlugin<ICamera>();
                if (cam != null)
                {          
                    Log.Info(this, "LensSwitchService", "Changing ExposureTime ");
                    IluminationLamp Lamp_1 = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", 0) as IluminationLamp;
                    bool IsLamp1NotExsit = false;
                    bool IsLamp2NotExsit = false;
                    // Lamp 1 is checked before lamp 2, so when both are in the MV_THORLAB state,
                    // lamp 2's field decides the final exposure time.
                    if (Lamp_1 != null)
                    {
                        if (Lamp_1.GetLampState() == Lamp530State.MV_THORLAB)
                        {
                            if (Lamp_1.QueryCurField() == Reflection_FieldType.BF)
                            {
                                cam.ExposureTime = lens.Exposure_BF;
                            }
                            else
                            {
                                cam.ExposureTime = lens.Exposure_DF;
                            }
                        }
                        else
                        {
                            IsLamp1NotExsit = true;
                        }
                    }


                    IluminationLamp Lamp_2 = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", 1) as IluminationLamp;

                    if (Lamp_2 != null)
                    {
                        if (Lamp_2.GetLampState() == Lamp530State.MV_THORLAB)
                        {
                            if (Lamp_2.QueryCurField() == Reflection_FieldType.BF)
                            {
                                cam.ExposureTime = lens.Exposure_BF;
                            }
                            else
                            {
                                cam.ExposureTime = lens.Exposure_DF;
                            }
                        }
                        else
                        {
                            IsLamp2NotExsit = true;
                        }
                    }

                    // Each flag stays false for a lamp that is not installed. This fallback
                    // therefore runs only when both lamps exist and neither is in the MV_THORLAB
                    // state, and lamp 1's field then chooses between the bright-field and
                    // dark-field exposure.
                    if (IsLamp2NotExsit && IsLamp1NotExsit)
                    {
                        if (Lamp_1.QueryCurField() == Reflection_FieldType.BF)
                        {
                            cam.ExposureTime = lens.Exposure_BF;    
                        }
                        else
                        {
                            cam.ExposureTime = lens.Exposure_DF;
                        }
                    }
                        

                }

                #region 切换镜头位置补偿
                IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
                if (stage != null && args.OldItem != null && args.NewItem != null)
                {
                    // Compensation runs only when both the old and the new lens enable it and
                    // neither lens supports 3D.
                    if (lens.EnableLensChangedCompensate && lenses[args.OldItem.LensName].EnableLensChangedCompensate
                        && !lens.Support3D && !lenses[args.OldItem.LensName].Support3D)
                    {
                        // The Z shift is the new lens's Z offset minus the old one's, so offsets
                        // 1.2 and 0.5 move Z up by 0.7 from its current position; the shift is
                        // skipped when the stage uses a proxy Z axis.
                        if (!stage.UseProxyZ())
                        {
                            float zdeviation = lenses[args.NewItem.LensName].SwitchOffsetZ - lenses[args.OldItem.LensName].SwitchOffsetZ;
                            stage.MoveA("Z", new double[] { stage.GetCurrentPosition("Z") + zdeviation });
                        }


                        // X and Y get the same kind of offset difference added to their current
                        // positions and move together, after any Z move.
                        PointD point = new PointD();
                        point.X = stage.GetCurrentPosition("X") + lenses[args.NewItem.LensName].SwitchOffsetX - lenses[args.OldItem.LensName].SwitchOffsetX;
                        point.Y = stage.GetCurrentPosition("Y") + lenses[args.NewItem.LensName].SwitchOffsetY - lenses[args.OldItem.LensName].SwitchOffsetY;

                        stage.VectorA(point);
                    }
                }
                #endregion

                #region 切换镜头亮度补偿
                IluminationLamp Lamp1 = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", 0) as IluminationLamp;
                // Brightness is set only for lamps that are initialised and in the MV_THORLAB
                // state; lamp 1 picks its reflected bright-field or dark-field value by its own
                // field.
                if (Lamp1 != null && Lamp1.Initialized)
                {
                    if (Lamp1.GetLampState() == Lamp530State.MV_THORLAB)
                    {
                        if (Lamp1.QueryCurField() == Reflection_FieldType.BF)
                        {
                            Lamp1.SetBrightness(lenses[args.NewItem.LensName].Brightness_Ref_BF);
                        }
                        else
                        {
                            Lamp1.SetBrightness(lenses[args.NewItem.LensName].Brightness_Ref_DF);
                        }
                    }
                }

                IluminationLamp Lamp2 = PluginProvider.QueryPlugin(typeof(IluminationLamp), true, "#lluminationType", 1) as IluminationLamp;
                if (Lamp2 != null && Lamp2.Initialized)
                {
                    if (Lamp2.GetLampState() == Lamp530State.MV_THORLAB)
                    {
                        // Lamp 2 chooses its transmitted value from lamp 1's current field, so it
                        // follows the reflected lamp's bright or dark field setting, or its own
                        // field when lamp 1 is not installed.
                        if ((Lamp1 ?? Lamp2).QueryCurField() == Reflection_FieldType.BF)
                        {
                            Lamp2.SetBrightness(lenses[args.NewItem.LensName].Brightness_Trans_BF);
                        }
                        else
                        {
                            Lamp2.SetBrightness(lenses[args.NewItem.LensName].Brightness_Trans_DF);
                        }
                    }
                }
                #endregion


                #region 切换镜头对准设备镜头
                IAutoAlignment alignment = (IAutoAlignment)PluginProvider.QueryPlugin(typeof(IAutoAlignment), true);
                // The alignment device follows the new lens only when it is present and
                // initialised.
                if (alignment != null && alignment.Initialized)
                {
                    alignment.SwitchLens(args.NewItem.LensName);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors from any step are shown to the user rather than thrown back to the
                // microscope's event source.
                MessageService.ShowError(ex.Message);
            }
        }
    }
}
