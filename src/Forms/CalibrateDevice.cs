/*
 * Gathers the calibration hardware into one shared object: the alignment, wafer stage, active
 * focus, machine vision, camera, lamp and DMD plugins, plus exposure settings kept in a cache.
 * GetInstance builds it once. The constructor looks up each plugin in its own try block, so a
 * missing plugin leaves only its field null and adds a line to ErrorMessage. The other methods are
 * thin wrappers around those devices. The lamp and DMD wrappers catch failures and show them in a
 * dialog. The stage, alignment and vision calls pass straight through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AT.Exposure;
using AT.Logging;
using AT.Misc;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Settings;
using ATX.Globalization;
using Infragistics.Win.UltraWinEditors;
using Storm.Command.Common.Move;
using System.Threading;
using Storm.Command.Common;
using Storm.Die;
using AT.Kernel;
using Storm.Command.Common.AutoWindow;
using System.IO;
namespace AT.Workflow.Forms
{
    public class CalibrateDevice 
    {
        readonly IAutoAlignment alignment = null;
        readonly IWaferStage stage;
        readonly IActiveFocus focus;
        readonly IMachineVision m_Vision;
        ICamera ccd = null;
        readonly IluminationLamp lamp530;
        readonly IDMD dmd;
        /// <summary>
        /// Starts true and is cleared only as the constructor's last step. Because
        /// NotFoundException is caught for every plugin, Initialized reports that construction
        /// finished; ErrorMessage says which devices were not found.
        /// </summary>
        bool bFailed = true;
        /// <summary>
        /// Holds one line per plugin lookup that threw NotFoundException, each ending in
        /// Environment.NewLine.
        /// </summary>
        string errorMessage = "";
        /// <summary>
        /// Keeps this fresh ExposureArgs when the cached value cannot be read.
        /// </summary>
        readonly ExposureArgs runtime = new ExposureArgs();
        public event CalibrateMessageEventHandler CalibrateMsg;
        /// <summary>
        /// The single shared instance, created lazily by GetInstance.
        /// </summary>
        static CalibrateDevice calibreate;

        public static CalibrateDevice GetInstance()
        {
            // Only the first call runs the constructor, which queries the plugins and starts the
            // camera. Later calls get the same object, so ErrorMessage always describes that first
            // construction.
            if (calibreate == null)
                calibreate = new CalibrateDevice();
            return calibreate;
        }

        private CalibrateDevice()
        {
            errorMessage = "";
            try
            {
                // The plugin lookups are independent. One missing device does not stop the
                // remaining lookups.
                alignment = (IAutoAlignment)PluginProvider.QueryPlugin(typeof(IAutoAlignment), false);
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }
            try
            {
                stage = (IWaferStage)PluginProvider.QueryPlugin(typeof(IWaferStage), false);
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }

            try
            {
                focus = (IActiveFocus)PluginProvider.QueryPlugin(typeof(IActiveFocus), false);
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }
            try
            {
                m_Vision = (IMachineVision)PluginProvider.QueryPlugin(typeof(IMachineVision), false);
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }
            try
            {
                ccd = (ICamera)PluginProvider.QueryPlugin(typeof(ICamera), false);
                // Snapping starts as soon as the camera is found, so CaptureImage and the pattern
                // searches read CurrentNativeImage from a running camera.
                ccd.StartSnap();
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }
            try
            {
                lamp530 = (IluminationLamp)PluginProvider.QueryPlugin(typeof(IluminationLamp), false);
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }
            try
            {
                dmd = (IDMD)PluginProvider.QueryPlugin(typeof(IDMD), false);
            }
            catch (NotFoundException nofound)
            {
                errorMessage += nofound.Message + Environment.NewLine;
            }

            try
            {
                // If the cached object is not an ExposureArgs, the cast throws. The catch then
                // clears the cache entry, and runtime keeps the default from its initializer.
                runtime = (ExposureArgs)Cache.Get(exposureCacheKey, new ExposureArgs());
            }
            catch
            {
                Cache.Set(exposureCacheKey, null);
            }

            bFailed = false;
        }

        public bool Initialized
        {
            get { return !bFailed; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        /// <summary>
        /// Cache key under which the exposure arguments are stored and read back.
        /// </summary>
        const string exposureCacheKey = "{57CE0C27-EA1E-4e42-B347-E33B393E28D5}";

        public IAutoAlignment Alignment
        {
            get { return alignment; }
        }

        public IWaferStage Stage
        {
            get { return stage; }
        }

        public IActiveFocus Focus
        {
            get { return focus; }
        }

        public IluminationLamp Lamp530
        {
            get { return lamp530; }
        }

        /// <summary>
        /// Null when the DMD plugin is not found; the DMD methods that test for null then do
        /// nothing.
        /// </summary>
        public IDMD DMD
        {
            get { return dmd; }
        }
        /// <summary>
        /// Setting this replaces the camera used by CaptureImage, PatternPosition and
        /// MultiplePatternPosition.
        /// </summary>
        public ICamera CCD
        {
            get { return ccd; }
            set { ccd = value; }
        }
        public IMachineVision M_Vision
        {
            get { return m_Vision; }
        }
        public ExposureArgs Runtime
        {
            get { return runtime; }
        }

        /// <summary>
        /// Lets the user pick a bitmap file, shows it on the DMD and waits for the display to
        /// finish. Any exception, including one from the DMD itself, ends in the exception box.
        /// </summary>
        public void LoadImage()
        {
            OpenFileDialog OBJFolder = new OpenFileDialog();
            OBJFolder.Filter = "bmp File(*.bmp)|*.bmp|All Files(*.*)|*.*";
            OBJFolder.RestoreDirectory = true;
            try
            {
                if (OBJFolder.ShowDialog() == DialogResult.OK)
                {
                    DMD.WaitDone(DMD.Display(OBJFolder.FileName));
                }
            }
            catch (Exception e)
            {
                ExceptionBox.Show(e);
            }
        }
        public void LoadShutter()
        {
            try
            {
                if (DMD != null)
                {
                    DMD.Shutter();
                }
            }
            catch (Exception e)
            {
                Log.Trace(this, e);
                ExceptionBox.Show(e);
            }
        }
        public void CloseDMD()
        {
            try
            {
                if (DMD != null)
                {
                    DMD.Close();
                }
            }
            catch (Exception e)
            {
                ExceptionBox.Show(e);
            }
        }
        public void OpenDMD()
        {
            try
            {
                if (DMD != null)
                {
                    DMD.Open();
                }
            }
            catch (Exception e)
            {
                ExceptionBox.Show(e);
            }
        }
        public void ReleaseDMD()
        {
            try
            {
                // Releases the DMD through its IPlugin interface. The field stays set afterwards.
                if (DMD != null) ((IPlugin)DMD).Release();
            }
            catch (Exception e)
            {
                ExceptionBox.Show(e);
            }
        }
        /// <summary>
        /// Lamp530 and lamp530 are the same object, so this starts the lamp at the given level and
        /// waits on that same device. Failures appear as a message box with the localized error
        /// caption.
        /// </summary>
        public void OpenLamp(int light)
        {
            try
            {
                lamp530.WaitDone(Lamp530.OpenLamp(light));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }
        public void OpenLamp()
        {
            try
            {
                lamp530.WaitDone(Lamp530.OpenLamp());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unlike the open methods, this does not wait for the lamp to finish.
        /// </summary>
        public void CloseLamp()
        {
            try
            {
                lamp530.CloseLamp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Does nothing unless Runtime.CaptureImage is set. The 2 s sleep runs before the frame is
        /// read, so the capture reflects the state after that pause.
        /// </summary>
        public void CaptureImage(PointD point, double value)
        {
            if (Runtime.CaptureImage)
            {
                Thread.Sleep(2000);
                NativeImage current = ccd.CurrentNativeImage;
                Image image = NativeImageUtil.ConvertFrom(current.Image, current.Size);
                // The file name is ticks, point and value joined by commas. For example, value 1.5
                // becomes "1.500000" through the N6 format. The Captured folder under the startup
                // path must already exist, because Image.Save does not create directories.
                image.Save(String.Format(@"{0}\Captured\{1},{2},{3}.png", Global.StartupPath, DateTime.Now.Ticks, point, value.ToString("N6")),
                    System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public void VectorA(PointD point)
        {
            stage.VectorA(point);
        }
        /// <summary>
        /// Wraps the single target position in a one-element array for the stage's multi-value
        /// MoveA.
        /// </summary>
        public void MoveA(string axis,double position)
        {
            stage.MoveA(axis, new double[] { position});
        }
        public double GetCurrentPosition(string axis)
        {
            return stage.GetCurrentPosition(axis);
        }
        public AlignmentResult SearchMatchPosition(AlignmentPoint initialPoint)
        {
            AlignmentResult res = alignment.SearchMatchPosition(initialPoint);
            return res;
        }

        /// <summary>
        /// Searches for the pattern in the camera's current frame, converted to a Bitmap at the
        /// time of the call.
        /// </summary>
        public PointD PatternPosition(Image patternImage)
        {
            return m_Vision.PatternPosition(patternImage, ccd.CurrentNativeImage.ToBitmap());
        }

        /// <summary>
        /// Same search as PatternPosition, but returns every match the vision plugin finds in the
        /// current frame.
        /// </summary>
        public List<PointD> MultiplePatternPosition(Image patternImage)
        {
            return m_Vision.MultiplePatternPosition(patternImage, ccd.CurrentNativeImage.ToBitmap());
        }

        /// <summary>
        /// Uses the dmd field directly and blocks until the display call reports done.
        /// </summary>
        public void DMDDisplay(Image image)
        {
            dmd.WaitDone(dmd.Display(image));
        }
        /// <summary>
        /// Focuses at the current position with the active focus of the current lens and waits
        /// until it is done. Does nothing without a focus device.
        /// </summary>
        public void FocusHere(bool suspending)
        {
            if (focus == null) return;
            focus.SetParameter(focus.GetFocusParameter(SystemLensSetting.CurrentLens));
            focus.StartFocus();
            // Polls every 50 ms and blocks the calling thread until IsFocus turns false.
            while (focus.IsFocus())
                Thread.Sleep(50);
        }

        public void EncloseStage()
        {

            // This local stage is a StageBack command. It hides the stage field inside this
            // method.
            StageBack stage = new StageBack();
            stage.IsSyn = false;
            stage.Run();
            
            // System settings are read fresh on each call, so a change to AutoManage_AutoWindow
            // takes effect on the next enclose. The window close runs only after the stage command
            // has been started.
            SystemSetting your = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
     
            if (your.AutoManage_AutoWindow)
            {
                WindowCommand_Close windowClose = new WindowCommand_Close();
                windowClose.Run();
            }
        }
        /// <summary>
        /// Mirror of EncloseStage: runs StageOut instead of StageBack and opens the window rather
        /// than closing it, under the same AutoManage_AutoWindow setting.
        /// </summary>
        public void EjectStage()
        {
           
            StageOut stage = new StageOut();
            stage.IsSyn = false;
            stage.Run();

            SystemSetting your = new SystemSetting(SystemSettingsProvider.Query("System Settings"));
            if (your.AutoManage_AutoWindow)
            {
                WindowCommand_Open windowOpen = new WindowCommand_Open();
                windowOpen.Run();
            }
        }
    }
}
