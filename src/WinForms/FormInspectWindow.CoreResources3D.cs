/*
 * Prepares the native strip-inspection engine and the result display for three scan set-ups: a 3D
 * front scan, a 2D back scan and a 3D scan. The file also picks wafers for a run and handles the
 * inspect window's buttons, grid and full-screen mode. Each set-up method follows the same path.
 * It gets a line camera of the needed type, picks a lens and pixel size, and fills a Die2DiePara
 * from the recipe and the system settings. It hands that parameter block to the
 * StripInspectManagement singleton before calling initialCoreRes, then sizes the UI buffers
 * through Die2DieDataManagement. The methods share currentRecipe and both singletons, and they
 * return 0 on success or -1 after logging a failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using AT.Logging;
using Storm.Die;
using AT.Kernel;
using AT.Exposure;
using AT.Settings;
using AT.Misc;
using AT.ImageBinding;
using AT.WaferStage.Common;
using AT.MachineVision.Common;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Products;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Workflow.Forms;
using AT.Workflow.UserControls;
using AT.Workflow.Workers.Inspect;
using AT.Exposure.Forms;
using AT.Camera.Common;

using Storm.Defect;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinDataSource;
using Picasso.Auto.Device;
using Picasso.Auto.WorkFlow;
using Picasso.General.Model;
using Picasso.General.Setup;
using Picasso.General;
using System.Collections.Concurrent;

namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : FormBase, IOutputViewer
    {
        /// <summary>
        /// Sets up the engine for a 3D front scan. It takes the first lens that supports 3D and
        /// uses that lens's line pixel size with no distortion correction. Unlike the other two
        /// set-up methods, it works out the strip counts itself, sends the parameters through
        /// SetDie2DiePraFront, and takes its golden image from the recipe's measured strips.
        /// Lighting mode stays 0 here.
        /// </summary>
        private int InitCoreResFront3D()
        {

            // The cast throws InvalidCastException if the current recipe is not a
            // ProductSetupRecipe, so every later recipe read depends on it.
            ProductSetupRecipe theSetupRecipe = (ProductSetupRecipe)currentRecipe;


            // Asks the plugin provider for the line camera tagged as the 3D type; the as-cast
            // yields null if the plugin is missing or of another type, and that case is caught
            // next.
            ILineCamera cam = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.ThreeD) as ILineCamera;

            if (cam == null || !cam.Initialized)
            {
                Log.Error(this, "InitCoreResFront3D:no 3d camera device or camera is error. ");
                return -1;
            }

            bool foundsuit = false;

            CustomSetting cs = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lenss = new SystemLensSettings(cs);
            SystemLensSetting lens = null;

            // Takes the first lens, in the enumeration order of the keys, whose Support3D flag is
            // set; any other 3D lenses are ignored.
            foreach (string name in lenss.Keys)
            {
                SystemLensSetting len = lenss[name];
                if (len.Support3D)
                {
                    lens = lenss[name];
                    foundsuit = true;
                    break;
                }
            }

            if (!foundsuit)
            {
                Log.Error(this, "InitCoreResFront3D:no 3d len. ");
                return -1;
            }

            /*<scanning object> */
            double pixelSizeX = 0;
            double pixelSizeY = 0;

            pixelSizeX = lens.PixelX_line;
            pixelSizeY = lens.PixelY_line;


            CustomSetting scanning_settings = SystemSettingsProvider.Query("Scanning Setting");

            ScanningSetting ss = new ScanningSetting(scanning_settings);

            WorkflowSetting ws = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
            int iSmallPicWidth = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicWidth;
            int iSmallPicHeight = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicHeight;
            int iLightMode = 0;
            int iMinRow = 0;
            int iMinCol = 0;
            int iMaxRow = 0;
            int iMaxCol = 0;
            int npitchs = 0;

            // InitPitchs fills the four bounds with the inspected field range; the column span is
            // used below for the strip count and the row span for the scan-row count.
            npitchs = this.InitPitchs(ref iMinRow, ref iMinCol, ref iMaxRow, ref iMaxCol);

            if (npitchs == 0)
            {
                Log.Error(this, "no inspect die");
                return -1;
            }

            Die2DiePara dtp = new Die2DiePara();
            dtp.m_die_factor = Storm.Die.Die2DieDataManagement.GetInstance().DieFactor;    //die factor
            dtp.m_die_thrd = theSetupRecipe.InspectSetupPara.DefectThrd;
            dtp.m_overlay_height = ss.OverlayY;    //overlay height
            dtp.m_overlay_width = ss.OverlayX;     //overlay width for two grab pictures , for resCombination
            dtp.m_small_die_height = iSmallPicHeight / dtp.m_die_factor;       //the height of one small die
            dtp.m_small_die_width = iSmallPicWidth / dtp.m_die_factor;        //the width of one small die    
            
            dtp.m_filter_kernel_factor = theSetupRecipe.InspectSetupPara.FilterKernel;
            dtp.m_filter_batch_num = ws.PicCountInBatch;       //photo number for once reading

            dtp.m_width = cam.CurrentSize.Width;
            dtp.m_height = cam.CurrentSize.Height;
            
            dtp.m_background_gray = 5;        //background gray, if no die in one block , use this grey as background

            dtp.m_pixelSizeX = (float)pixelSizeX;         //pixel size, for defect size output
            dtp.m_pixelSizeY = (float)pixelSizeY;         //pixel size, for defect size output
            dtp.m_Defect_resolution = theSetupRecipe.InspectSetupPara.DefectResolution;
            
            // The number of die columns, inclusive of both ends; for example, columns 2 to 6 give
            // 5.
            int di3Dcol = iMaxCol - iMinCol + 1;
            // If one pitch fits in the width one camera frame covers, each die column needs one
            // strip. For example, camera width 4000 with SizeScanPixel3D.Width 5 covers
            // 4000*5/1000 = 20, and a pitch width of 12 takes this branch.
            if (theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width < cam.CurrentSize.Width * theSetupRecipe.InspectSetupPara.SizeScanPixel3D.Width / 1000)
            {
                dtp.m_strip_count4die = 1;
                dtp.m_strip_count = di3Dcol;
            }
            else
            {
                // The usable width per strip drops by the X overlay. For example, pitch 50, width
                // 4000, overlay 400 and scan pixel 5 give 3600*5/1000 = 18; 50/18 truncates to 2,
                // plus 1 makes 3 strips per die. Five columns would then make 15 strips in all.
                dtp.m_strip_count4die = (int)(theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width /
                ((cam.CurrentSize.Width - ss.OverlayX) * theSetupRecipe.InspectSetupPara.SizeScanPixel3D.Width / 1000)) + 1;
                dtp.m_strip_count = dtp.m_strip_count4die * di3Dcol;
            }
            dtp.m_Lighting_mode = iLightMode;

            // m_isColor is passed as an integer flag, 1 for a colour line camera and 0 otherwise.
            if (Global.IsColor4LineCamera)
            {
                dtp.m_isColor = 1;
            }
            else
            {
                dtp.m_isColor = 0;
            }

            // The parameter block is handed over before initialCoreRes below, the same order the
            // other two set-up methods keep.
            StripInspectManagement.GetInstance().SetDie2DiePraFront(dtp, "", "");
            Log.Info(this, "SquareD2DScanObject", "before initialCoreRes：StagePixelSizeX is :{0}", pixelSizeX);


            // An empty or whitespace data path stops the method with an exception rather than a -1
            // return.
            if (string.IsNullOrWhiteSpace(Global.DataPath)) throw new ArgumentNullException("AT.Global.DataPath");
            List<Image> imgs = new Bach.Job.Measure.Business.MeasureJob().GetStrips(theSetupRecipe);
            // Only the first strip image becomes the golden image, and its bitmap size is passed
            // to initialCoreRes; indexing throws if GetStrips returns an empty list.
            NativeImage goldimg = new NativeImage(imgs[0]);


            int icellWidth = cam.CurrentSize.Width;
            int icellheight = cam.CurrentSize.Height;
            int stripcount = 0;

            stripcount = (iMaxRow - iMinRow + 1);
            double height = stripcount * theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            // The number of scan rows over the inspected rows. For example, 10 rows of pitch
            // height 5 give 50; camera height 1100, Y overlay 100 and scan pixel height 5 cover
            // 1000*5/1000 = 5 per frame, so the ceiling of 50/5 = 10, plus 1, makes 11.
            int row = (int)(Math.Ceiling(height / ((cam.CurrentSize.Height - ss.OverlayY) * theSetupRecipe.InspectSetupPara.SizeScanPixel3D.Height / 1000))) + 1;

            /*modify die2Die to 3 d */

            double odw = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double odh = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double widthOverlap = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double heightOverlap = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            // The die size plus the overlap adds back up to the pitch size, so dw and dh are the
            // pitch width and height.
            double dw = odw + widthOverlap;
            double dh = odh + heightOverlap;
            // Converts the pitch to pixels and rounds half up. For example, pitch 5 with pixel
            // size 2.5 gives 5*1000/2.5 + 0.5 = 2000.5, which truncates to 2000.
            int iPitchPixelW = (int)(dw * 1000 / pixelSizeX + 0.5);
            int iPitchpixelH = (int)(dh * 1000 / pixelSizeY + 0.5);

            // The engine is given one more row than the UI gets below, so with row 11 it receives
            // 12 while InitialUIRes receives 11.
            StripInspectManagement.GetInstance().initialCoreRes(icellWidth, icellheight, row + 1, iPitchPixelW, iPitchpixelH,
                 goldimg.Bitmap.Width, goldimg.Bitmap.Height, Wafer_InspectMode.InspectMode_2DScan);

            Log.Info(this, "SquareD2DScanObject", "after initialCoreRes");


            /*init capture result*/
            Log.Info(this, "SquareD2DScanObject", "begin InitialUIRes, col is {0}", row);

            // Sizes the display buffers with the same cell size and row count used for the engine.
            Die2DieDataManagement.GetInstance().InitialUIRes(icellWidth, icellheight, row);
            Log.Info(this, "SquareD2DScanObject", "end InitialUIRes");

            return 0;
        }

        /// <summary>
        /// Sets up the engine for a 2D back scan. The lens comes from the alignment pattern stored
        /// under m_leftStr, and the golden die image comes from the recipe's golden setting.
        /// Lighting bits, the lens ratio and the minimum die part are added to the parameter block.
        /// The strip counts are left at 0, and the mode is FaStripDieDefect.
        /// </summary>
        private int InitCoreResBack()
        {

            ProductSetupRecipe theSetupRecipe = (ProductSetupRecipe)currentRecipe;


            // Same lookup as in the 3D methods, but for the camera tagged as the 2D type.
            ILineCamera cam = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.TwoD) as ILineCamera;

            if (cam == null || !cam.Initialized)
            {
                Log.Error(this, "InitializePlugins:no linear camera device or camera is error. ");
                return -1;
            }

            // The indexer on the dictionary throws KeyNotFoundException when no pattern is stored
            // under m_leftStr.
            Alignment_Pattern pattern = theSetupRecipe.AlignmentSetting.Dict_align_pattern[m_leftStr];

            CustomSetting cs = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lenss = new SystemLensSettings(cs);
            string maglevel = pattern.Lens;
            SystemLensSetting curLen = lenss[maglevel];
            /*<scanning object> */
            double pixelSizeX = 0;
            double pixelSizeY = 0;

            if (lenss.ContainsKey(maglevel))
            {
                SystemLensSetting lens = lenss[maglevel];
                // The X pixel size is reduced by the lens distortion factor; for example, 5 with a
                // distortion of 0.02 gives 4.9. If the lens is not found, both sizes stay 0.
                pixelSizeX = lens.PixelX_line * (1 - lens.PixelDistort);
                pixelSizeY = lens.PixelY_line;
            }

            string sLen = maglevel.Substring(0, maglevel.Length - 1);
            float fLen = (float)Convert.ToDouble(sLen);
            CustomSetting scanning_settings = SystemSettingsProvider.Query("Scanning Setting");

            ScanningSetting ss = new ScanningSetting(scanning_settings);

            WorkflowSetting ws = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
            int iSmallPicWidth = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicWidth;
            int iSmallPicHeight = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicHeight;
            int iLightMode = 0;
            int iMinRow = 0;           
            int iMaxRow = 0;
            int npitchs = 0;
            // Builds the lighting mask one bit per lamp that has a non-zero brightness: T is bit
            // 0, R bit 1, Ring bit 2 and Dark bit 3. For example, T and Ring lit give 0x5.
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                iLightMode |= 0x1;
            }
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                iLightMode |= 0x2;
            }
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_Ring != 0)
            {
                iLightMode |= 0x4;
            }
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_Dark != 0)
            {
                iLightMode |= 0x8;
            }

            // The minimum die part comes from the "remain_radio" app setting. A missing key makes
            // the indexer return null, so ToString throws; that and a parse failure both fall back
            // to 1.0.
            double minpart = 1.0;
            try
            {
                minpart = double.Parse(System.Configuration.ConfigurationManager.AppSettings["remain_radio"].ToString());
            }
            catch (Exception ex)
            {
                minpart = 1.0;
            }

            Die2DiePara dtp = new Die2DiePara();
            dtp.m_die_factor = Storm.Die.Die2DieDataManagement.GetInstance().DieFactor;    //die factor
            dtp.m_die_thrd = theSetupRecipe.InspectSetupPara.DefectThrd;
            dtp.m_overlay_height = ss.OverlayY;    //overlay height
            dtp.m_overlay_width = ss.OverlayX;     //overlay width for two grab pictures , for resCombination
            dtp.m_small_die_height = iSmallPicHeight / dtp.m_die_factor;       //the height of one small die
            dtp.m_small_die_width = iSmallPicWidth / dtp.m_die_factor;        //the width of one small die    
            
            dtp.m_filter_kernel_factor = theSetupRecipe.InspectSetupPara.FilterKernel;
            dtp.m_filter_batch_num = ws.PicCountInBatch;       //photo number for once reading

            dtp.m_width = cam.CurrentSize.Width;
            dtp.m_height = cam.CurrentSize.Height;
            dtp.m_org_img_width = cam.CurrentSize.Width;
            // Strip counts are 0 here, unlike the 3D front method, which computes them itself.
            dtp.m_strip_count = 0;
            dtp.m_background_gray = 5;        //background gray, if no die in one block , use this grey as background

            dtp.m_pixelSizeX = (float)pixelSizeX;         //pixel size, for defect size output
            dtp.m_pixelSizeY = (float)pixelSizeY;         //pixel size, for defect size output
            dtp.m_Defect_resolution = theSetupRecipe.InspectSetupPara.DefectResolution;
            dtp.m_strip_count4die = 0;

            
            dtp.m_Lighting_mode = iLightMode;
            // The numeric part of the lens name becomes the lens ratio; the 3D method passes 1
            // instead.
            dtp.m_ratio4Lens = fLen;
            dtp.m_min_part4die = (float)minpart;
            if (Global.IsColor4LineCamera)
            {
                dtp.m_isColor = 1;
            }
            else
            {
                dtp.m_isColor = 0;
            }
            // This uses SetDie2DiePra, not the Front variant, and again comes before
            // initialCoreRes.
            StripInspectManagement.GetInstance().SetDie2DiePra(dtp, "", "");
            Log.Info(this, "SquareD2DScanObject", "before initialCoreRes：StagePixelSizeX is :{0}", pixelSizeX);

            NativeImage goldimg = null;

            if (string.IsNullOrWhiteSpace(Global.DataPath)) throw new ArgumentNullException("AT.Global.DataPath");
            // Without a golden die image id the method returns -1 before the pitch grid is read or
            // the engine is set up.
            if (!string.IsNullOrWhiteSpace(theSetupRecipe.GoldenSetting.GolenDieImgId))
            {
                var image = SetupHelper.Instance.GetImage(theSetupRecipe.RecipeName, theSetupRecipe.GoldenSetting.GolenDieImgId);
                goldimg = new NativeImage(image);
            }
            else
            {
                Log.Error(this, "Golden image is NULL");
                return -1;
            }


            int icellWidth = cam.CurrentSize.Width;
            int icellheight = cam.CurrentSize.Height;
            int mincol = 0;
            int maxcol = 0;
            int minrow = 0;
            int maxrow = 0;
            // Here the pitch bounds are read after the golden image is loaded; only the row span
            // is used, copied into iMinRow and iMaxRow.
            npitchs = this.InitPitchs(ref minrow, ref mincol, ref maxrow, ref maxcol);

            if (npitchs == 0)
            {
                Log.Error(this, "no inspect die");
                return -1;
            }



            iMinRow = minrow;
            iMaxRow = maxrow;

            int stripcount = 0;

            stripcount = (iMaxRow - iMinRow + 1);
            double height = stripcount * theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            // Same row formula as the 3D methods, but it scales by the 2D SizeScanPixel height
            // rather than SizeScanPixel3D.
            int row = (int)(Math.Ceiling(height / ((cam.CurrentSize.Height - ss.OverlayY) * theSetupRecipe.InspectSetupPara.SizeScanPixel.Height / 1000))) + 1; ;


            double odw = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double odh = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double widthOverlap = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double heightOverlap = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dw = odw + widthOverlap;
            double dh = odh + heightOverlap;
            int iPitchPixelW = (int)(dw * 1000 / pixelSizeX + 0.5);
            int iPitchpixelH = (int)(dh * 1000 / pixelSizeY + 0.5);


            // Uses the golden die bitmap size and FaStripDieDefect mode, again with one row more
            // than the UI buffer gets.
            StripInspectManagement.GetInstance().initialCoreRes(icellWidth, icellheight, row + 1, iPitchPixelW, iPitchpixelH,
                goldimg.Bitmap.Width, goldimg.Bitmap.Height, Wafer_InspectMode.FaStripDieDefect);

            Log.Info(this, "SquareD2DScanObject", "after initialCoreRes");

            /*init capture result*/
            Log.Info(this, "SquareD2DScanObject", "begin InitialUIRes, col is {0}", row);

            Die2DieDataManagement.GetInstance().InitialUIRes(icellWidth, icellheight, row);
            Log.Info(this, "SquareD2DScanObject", "end InitialUIRes");

            return 0;
        }

        /// <summary>
        /// Sets up the engine for a 3D scan. The camera and lens are chosen as in the 3D front
        /// method, but the X pixel size is distortion-corrected. Lighting bits and the minimum die
        /// part are added, with a lens ratio fixed at 1. The golden die image comes from the
        /// recipe, and the engine runs in FaStripDieDefect mode, as in the back method.
        /// </summary>
        private int InitCoreRes3D()
        {

            ProductSetupRecipe theSetupRecipe = (ProductSetupRecipe)currentRecipe;


            ILineCamera cam = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.ThreeD) as ILineCamera;

            if (cam == null || !cam.Initialized)
            {
                Log.Error(this, "InitializePlugins:no linear camera device or camera is error. ");
                return -1;
            }

            bool foundsuit = false;

            CustomSetting cs = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lenss = new SystemLensSettings(cs);
            SystemLensSetting lens = null;

            // Again the first lens with Support3D wins; without one the method logs and returns
            // -1.
            foreach (string name in lenss.Keys)
            {
                SystemLensSetting len = lenss[name];
                if (len.Support3D)
                {
                    lens = lenss[name];
                    foundsuit = true;
                    break;
                }
            }

            if (!foundsuit)
            {
                Log.Error(this, "InitCoreRes3D no 3D len. ");
                return -1;
            }

            /*<scanning object> */
            double pixelSizeX = 0;
            double pixelSizeY = 0;

            // The distortion correction matches the back method, while the 3D front method uses
            // the raw PixelX_line.
            pixelSizeX = lens.PixelX_line * (1 - lens.PixelDistort);
            pixelSizeY = lens.PixelY_line;


            CustomSetting scanning_settings = SystemSettingsProvider.Query("Scanning Setting");

            ScanningSetting ss = new ScanningSetting(scanning_settings);

            WorkflowSetting ws = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
            int iSmallPicWidth = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicWidth;
            int iSmallPicHeight = Storm.Die.Die2DieDataManagement.GetInstance().SmallPicHeight;
            int iLightMode = 0;


            // Same four-bit lamp mask as the back method.
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                iLightMode |= 0x1;
            }
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                iLightMode |= 0x2;
            }
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_Ring != 0)
            {
                iLightMode |= 0x4;
            }
            if (theSetupRecipe.InspectSetupPara.InspectLampBrightness_Dark != 0)
            {
                iLightMode |= 0x8;
            }

            double minpart = 1.0;
            try
            {
                minpart = double.Parse(System.Configuration.ConfigurationManager.AppSettings["remain_radio"].ToString());
            }
            catch (Exception ex)
            {
                minpart = 1.0;
            }
            Die2DiePara dtp = new Die2DiePara();
            dtp.m_die_factor = Storm.Die.Die2DieDataManagement.GetInstance().DieFactor;    //die factor
            dtp.m_die_thrd = theSetupRecipe.InspectSetupPara.DefectThrd;
            dtp.m_overlay_height = ss.OverlayY;    //overlay height
            dtp.m_overlay_width = ss.OverlayX;     //overlay width for two grab pictures , for resCombination
            dtp.m_small_die_height = iSmallPicHeight / dtp.m_die_factor;       //the height of one small die
            dtp.m_small_die_width = iSmallPicWidth / dtp.m_die_factor;        //the width of one small die    
            
            dtp.m_filter_kernel_factor = theSetupRecipe.InspectSetupPara.FilterKernel;
            dtp.m_filter_batch_num = ws.PicCountInBatch;       //photo number for once reading

            dtp.m_width = cam.CurrentSize.Width;
            dtp.m_height = cam.CurrentSize.Height;
            // Strip counts are 0, and the original image width is the camera width.
            dtp.m_strip_count = 0;
            dtp.m_background_gray = 5;        //background gray, if no die in one block , use this grey as background

            dtp.m_pixelSizeX = (float)pixelSizeX;         //pixel size, for defect size output
            dtp.m_pixelSizeY = (float)pixelSizeY;         //pixel size, for defect size output
            dtp.m_Defect_resolution = theSetupRecipe.InspectSetupPara.DefectResolution;

            dtp.m_strip_count4die = 0;
            dtp.m_org_img_width = dtp.m_width;


            dtp.m_Lighting_mode = iLightMode;
            // The 3D scan has no lens-name ratio, so 1 is used.
            dtp.m_ratio4Lens = 1;
            dtp.m_min_part4die = (float)minpart;
            if (Global.IsColor4LineCamera)
            {
                dtp.m_isColor = 1;
            }
            else
            {
                dtp.m_isColor = 0;
            }

            Log.Info(this, "InitCoreRes3D", "SetDie2DiePra begin");
            StripInspectManagement.GetInstance().SetDie2DiePra(dtp, "", "");
            Log.Info(this, "InitCoreRes3D", "SetDie2DiePra end");


            NativeImage goldimg = null;

            if (string.IsNullOrWhiteSpace(Global.DataPath)) throw new ArgumentNullException("AT.Global.DataPath");
            // A golden die image id is required; without one no engine resources are created.
            if (!string.IsNullOrWhiteSpace(theSetupRecipe.GoldenSetting.GolenDieImgId))
            {
                var image = SetupHelper.Instance.GetImage(theSetupRecipe.RecipeName, theSetupRecipe.GoldenSetting.GolenDieImgId);
                goldimg = new NativeImage(image);
            }
            else
            {
                Log.Error(this, "Golden image is NULL");
                return -1;
            }


            int icellWidth = cam.CurrentSize.Width;
            int icellheight = cam.CurrentSize.Height;
            int mincol = 0;
            int maxcol = 0;
            int minrow = 0;
            int maxrow = 0;

            int npitchs = 0;
            // The pitch grid must have at least one inspected field, or the method returns -1.
            npitchs = this.InitPitchs(ref minrow, ref mincol, ref maxrow, ref maxcol);
            if (npitchs == 0)
            {
                Log.Error(this, "no inspect die");
                return -1;
            }

            int stripcount = 0;

            stripcount = (maxrow - minrow + 1);
            double height = stripcount * theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            // Scan rows use the 3D scan pixel height, the same as the front method. For example,
            // 50 units of pitch height over a frame covering 5 gives 10, plus 1 makes 11.
            int row = (int)(Math.Ceiling(height / ((cam.CurrentSize.Height - ss.OverlayY) * theSetupRecipe.InspectSetupPara.SizeScanPixel3D.Height / 1000))) + 1;

            /*modify die2Die to 3 d */

            double odw = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double odh = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double widthOverlap = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double heightOverlap = theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - theSetupRecipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dw = odw + widthOverlap;
            double dh = odh + heightOverlap;
            // Pitch in pixels with the distortion-corrected X size; a smaller pixel size gives
            // more pixels per pitch.
            int iPitchPixelW = (int)(dw * 1000 / pixelSizeX + 0.5);
            int iPitchpixelH = (int)(dh * 1000 / pixelSizeY + 0.5);

            Log.Info(this, "SquareD2DScanObject", "begin initial3D_CoreRes");
            // The engine receives row + 1 rows, while InitialUIRes below receives row.
            StripInspectManagement.GetInstance().initialCoreRes(icellWidth, icellheight, row + 1, iPitchPixelW, iPitchpixelH,
                goldimg.Bitmap.Width, goldimg.Bitmap.Height, Wafer_InspectMode.FaStripDieDefect);
            Log.Info(this, "SquareD2DScanObject", "end initial3D_CoreRes");

            /*init capture result*/
            Log.Info(this, "SquareD2DScanObject", "begin InitialUIRes, col is {0}", row);

            Die2DieDataManagement.GetInstance().InitialUIRes(icellWidth, icellheight, row);
            Log.Info(this, "SquareD2DScanObject", "end InitialUIRes");

            return 0;
        }

        /// <summary>
        /// Counts the recipe's pitch fields that need inspection and returns the smallest and
        /// largest row and column among them through the ref parameters. If no field needs
        /// inspection it returns 0, and the minimums stay at 65535 while the maximums stay at 0, so
        /// callers check the count before using the bounds.
        /// </summary>
        private int InitPitchs(ref int iMinRow, ref int iMinCol, ref int iMaxRow, ref int iMaxCol)
        {

            ProductSetupRecipe theSetupRecipe = (ProductSetupRecipe)currentRecipe;
            Point pStart = Point.Empty;
            Point pEnd = Point.Empty;

            // Minimums start at UInt16.MaxValue and maximums at 0, so the first inspected field
            // sets all four.
            iMinRow = (int)UInt16.MaxValue;
            iMinCol = (int)UInt16.MaxValue;
            iMaxRow = 0;
            iMaxCol = 0;
            int npitchs = 0;

            //get min row max row and min col maxcol

            foreach (PitchField[] col_field in theSetupRecipe.Pitchs)
            {
                foreach (PitchField field in col_field)
                {
                    // Fields that do not need inspection change neither the count nor the bounds.
                    if (field.InspectRequired)
                    {
                        npitchs = npitchs + 1;

                        if (field.Row > iMaxRow)
                        {
                            iMaxRow = field.Row;
                        }

                        if (field.Col > iMaxCol)
                        {
                            iMaxCol = field.Col;
                        }

                        if (field.Row < iMinRow)
                        {
                            iMinRow = field.Row;
                        }

                        if (field.Col < iMinCol)
                        {
                            iMinCol = field.Col;
                        }
                    }
                }
            }

            return npitchs;

        }

        /// <summary>
        /// Adds the selected wafers of lots A and B to the run builder. The result is 0 when the
        /// wafers are added or the mode is not Manual, 1 when no wafer is selected, and 2 when lot
        /// registration fails. iTotalWafers is set only in Manual mode with at least one wafer.
        /// </summary>
        private int AddWaferToTask(ModelRunOptionBuilder mb, ref int iTotalWafers)
        {
            // With manual loading and lot A not yet registered, the register handler is run first;
            // if no wafer id is registered afterwards, the method stops with 2.
            if (this.m_ucSelectWafer.ManualLoad && this.m_ucSelectWafer.m_LotDataA.UseState != enLotUseState.Registered)
            {
                m_ucSelectWafer.btnReg_Lot1_Click(null, null);
                if (!this.m_ucSelectWafer.bRegisteredWaferID)
                    return 2;
            }
            // The current worker's manual-load list is cleared first so it holds only this run's
            // wafers; the cast throws InvalidCastException if the worker is another type.
            List<WaferData> wafers = new List<WaferData>();
            ((D2DScanningInspectWorker)this.currentWorker).m_list4ManualLoad.Clear();

            // Only the Manual inspect mode collects wafers; in any other mode the builder is left
            // as it is and 0 is returned.
            if (WaferInspector.Instance.InspectMode == enInspectMode.Manual)
            {
                LotData[] lots = new LotData[] { m_ucSelectWafer.m_LotDataA, m_ucSelectWafer.m_LotDataB };
                //添加Wafer
                foreach (LotData lot in lots)
                {
                    foreach (WaferData wd in lot.Wafers.Values)
                    {
                        if (wd.Selected == true)
                        {
                            wafers.Add(wd);
                            // Each selected wafer is also queued on the worker when the worker
                            // loads manually.
                            if (this.currentWorker.IsManualLoad)
                            {
                                ((D2DScanningInspectWorker)this.currentWorker).m_list4ManualLoad.Add(wd);
                            }
                        }
                    }
                }

                // With nothing selected the run is refused with 1, before the builder or the lots
                // are touched.
                if (wafers.Count == 0)
                {
                    Log.Error(this, "No wafers to scan, exit");                   
                    return 1;
                }
                iTotalWafers = wafers.Count;

                    // The wafer size is taken from the first selected wafer's lot and applied to
                    // the whole run.
                    mb.WithData(wafers)
              .WithWaferSize(wafers[0].ParentLot.WaferSize);
                // Both lots are registered for manual mode after the builder has its data.
                m_ucSelectWafer.OnRegLot4ManualMode(enLotID.A);
                m_ucSelectWafer.OnRegLot4ManualMode(enLotID.B);

            }
            return 0;
        }

        /// <summary>
        /// Stops inspection through HaltInspecting and logs the button press.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Log.Info(this, "btnStop_Click");

            HaltInspecting();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            Pause();
        }

        /// <summary>
        /// Flips the Output pane between closed and open on each click.
        /// </summary>
        private void btnLogView_Click(object sender, EventArgs e)
        {
            this.docks.ControlPanes["Output"].Closed = !this.docks.ControlPanes["Output"].Closed;
        }

        private void ultraComboEditorZoom_ValueChanged(object sender, EventArgs e)
        {
            Zoom();
        }
        private void btnCamera_Click(object sender, EventArgs e)
        {
            this.docks.ControlPanes["Camera"].Closed = !this.docks.ControlPanes["Camera"].Closed;
        }
        /// <summary>
        /// Sets the Camera pane's visibility directly, whereas the camera button flips it.
        /// </summary>
        public void ShowCameraWindow(bool bShow)
        {
            if (bShow)
            {
                this.docks.ControlPanes["Camera"].Closed = false;
            }
            else
            {
                this.docks.ControlPanes["Camera"].Closed = true;
            }
        }
        /// <summary>
        /// Shows the defect map of the wafer double-clicked in the results grid. It does this when
        /// a recipe is stored for that wafer id, and in any case unchecks "show current recipe" and
        /// shows the id. Any exception is logged rather than thrown.
        /// </summary>
        private void gridView_WafersResult_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // A null cell value makes ToString throw, and the catch below handles it.
                string waferid = e.Row.GetCellValue("wafer_id").ToString();
                IAlignmentRecipe recipe = null;
                // Wafers without a stored recipe leave the layout as it is but still get their id
                // shown.
                if (m_dictRecipes.TryGetValue(waferid, out recipe))
                {
                    this.controlRecipeLayout.RecipeLayout = (RecipeLayout)recipe;
                    this.UpdateSpecWaferDefect(waferid , recipe);
                    this.controlRecipeLayout.Invalidate();
                    this.ckPhysicalName.Checked = ((ProductSetupRecipe)recipe).MapLayoutSetting.ShowFieldName;
                }

                // Unchecking runs the CheckedChanged handler, which does nothing while the box is
                // unchecked.
                this.chkShowCurRecipe.Checked = false;
                this.lblCurShownWaferID.Text = waferid;
            }
            catch (Exception ex)
            {
                Log.Error(this, "ultraGridDefectImage_AfterSelectChange failed. Msg={0}", ex.Message);
            }
        }
        /// <summary>
        /// When checked, switches the layout back to the current recipe and the current wafer's
        /// defects; unchecking changes nothing.
        /// </summary>
        private void chkShowCurRecipe_CheckedChanged(object sender, EventArgs e)
        {
            // Needs the layout control and a current recipe, so it does nothing before a recipe is
            // loaded.
            if (chkShowCurRecipe.Checked && this.controlRecipeLayout != null && this.currentRecipe != null)
            {
                this.controlRecipeLayout.RecipeLayout = (RecipeLayout)currentRecipe;
                WaferDefectData wdata = this.GetCurWaferDefectData();
                this.m_ucDefectView.SetDefectData(wdata);
                this.controlRecipeLayout.Invalidate();
                this.ckPhysicalName.Checked = ((ProductSetupRecipe)currentRecipe).MapLayoutSetting.ShowFieldName;
                // The wafer id and total defect count labels change only while a wafer is being
                // scanned.
                if (m_currScanningWafer != null)
                {
                    this.lblCurShownWaferID.Text = m_currScanningWafer.WaferID;
                    this.lblCurTotalDefect.Text = wdata.TotalDefectCount.ToString();
                }
            }
        }

        /// <summary>
        /// Holds the work area saved by the last switch to full screen; until one happens it is
        /// Rectangle.Empty.
        /// </summary>
        private Rectangle oldMonitor = Rectangle.Empty;

        /// <summary>
        /// Switches full screen on or off by hiding or showing the taskbar and changing the desktop
        /// work area. It returns false, changing nothing, if the taskbar window is not found.
        /// </summary>
        public bool SetFormFullScreen(bool fullscreen)
        {
            int hwnd = 0;
            // The taskbar window is found by its Win32 class name; 0 means no window.
            hwnd = FindWindow("Shell_TrayWnd", null);
            if (hwnd == 0) return false;

            if (fullscreen)
            {
                // Hides the taskbar, saves the current work area, and then widens it to the whole
                // primary screen.
                ShowWindow(hwnd, 0);
                SystemParametersInfo(SPI_GETWORKAREA, 0, ref oldMonitor, 1);
                Rectangle newMonitor = Screen.PrimaryScreen.Bounds;

                SystemParametersInfo(SPI_SETWORKAREA, 0, ref newMonitor, 1);
            }
            else
            {
                // Shows the taskbar again and restores the work area saved when full screen was
                // turned on.
                ShowWindow(hwnd, 5);
                SystemParametersInfo(SPI_SETWORKAREA, 0, ref oldMonitor, 1);
            }
            return true;
        }

        /// <summary>
        /// Adds an extended style to every window handle this form creates.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this style, Windows paints the form and its child controls double-buffered,
                // which cuts flicker when the many docked panes redraw.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
    }
}
