/*
 * Prepares the inspect window for a run. PrevLoadModel turns the recipe's alignment pattern images
 * into Halcon NCC models and stores their IDs and enable flags in the shared HalconModelPreload
 * fields. The UI handlers switch the docked control pane, open the lot loader dialog, toggle
 * manual or automatic inspect mode and start inspection. InitCoreRes clears currentWorker's result
 * flag and event, then picks one initializer by inspect craft and wafer mode. The unpatterned and
 * front-picture initializers read lens, scanning and workflow settings, fill a Die2DiePara, hand
 * it to StripInspectManagement and then size the core and UI buffers.
 */
using Bach.Job.FineAlign_Mark_NoDB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing.Drawing2D;
using Picasso.UI.WPF;
using Picasso.Auto.Device;
using Picasso.UI.Winform;
using AT.Products.Recipes;
using AT.Exposure.Recipes;
using AT.Products.Devices;
using AT.Logging;
using AT.Settings;
using Storm.Die;
using AT.Kernel;
using HalconDotNet;
using AT.MachineVision;
using AT.Alignment;
using AT.Misc;
using AT.Workflow.Workers.Inspect;

namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : FormBase, IOutputViewer
    {
        /// <summary>
        /// 预加载模板
        /// </summary>
        private void PrevLoadModel(ProductSetupRecipe recipe)
        {
            if (Global.IsSimulate)
                return;

            // Models are built only when the wafer mode is not Line_Picture. In Line_Picture mode
            // this block is skipped, but the stage step at the end still runs, because only
            // simulation returns early.
            if (recipe.SetupParamSetting.WaferSetting.WaferInspectMode != Wafer_InspectMode.Line_Picture)
            {
                // The "left" key is indexed directly, so a recipe without it throws
                // KeyNotFoundException. If its Pattern is null, no left model is created and
                // LeftEnabled keeps its previous value.
                Image lImg = recipe.AlignmentSetting.Dict_align_pattern["left"].Pattern;
                HImage LImageH = lImg != null ? ImageProcessor.Bitmap8toHImage((Bitmap)lImg) : null;
                HObject elements, matrix;
                HTuple maxContrast = 20;//最大对比度
                HTuple minContrast = 10;//最小对比度
                if (lImg != null)
                    HOperatorSet.InspectShapeModel(LImageH, out elements, out matrix, minContrast, maxContrast);

                // Enabled is set to true before any model exists, so it is true even when both the
                // left and right images are null.
                HalconModelPreload.Enabled = true;

                // Despite their names, these two values fill the AngleStart and AngleExtent
                // arguments of Halcon's create_ncc_model. The extent is 0.39 - (-0.2) = 0.59, so
                // templates are searched from -0.2 to 0.39 radians.
                double minScore = -0.2;
                double maxScore = 0.39;
                if (lImg != null)
                {
                    // "auto" lets Halcon choose the pyramid levels and the angle step.
                    // "use_polarity" only matches objects with the same light/dark contrast as the
                    // template. The new handle is written straight into the shared LeftModelID
                    // field.
                    HOperatorSet.CreateNccModel(LImageH, "auto", minScore, maxScore - minScore, "auto", "use_polarity", out HalconModelPreload.LeftModelID);
                    HalconModelPreload.LeftEnabled = true;
                    Log.Info(this, "PrevLoadModel", "LeftHash");
                }

                // The right pattern is also indexed without a key check. It reuses the LImageH
                // variable, which still holds the left image until this point.
                Image rImg = recipe.AlignmentSetting.Dict_align_pattern["right"].Pattern;
                if (rImg != null)
                {
                    LImageH = ImageProcessor.Bitmap8toHImage((Bitmap)rImg);
                    HOperatorSet.CreateNccModel(LImageH, "auto", minScore, maxScore - minScore, "auto", "use_polarity", out HalconModelPreload.RightModelID);
                    HalconModelPreload.RightEnabled = true;
                    Log.Info(this, "PrevLoadModel", "RightHash");
                }

                // The coarse patterns are optional, so each one is looked up only after
                // ContainsKey confirms it is there.
                if (recipe.AlignmentSetting.Dict_align_pattern.ContainsKey("left_coarse"))
                {
                    Image lCoarseImg = recipe.AlignmentSetting.Dict_align_pattern["left_coarse"].Pattern;
                    if (lCoarseImg != null)
                    {
                        LImageH = ImageProcessor.Bitmap8toHImage((Bitmap)lCoarseImg);
                        HOperatorSet.CreateNccModel(LImageH, "auto", minScore, maxScore - minScore, "auto", "use_polarity", out HalconModelPreload.LeftCoarseModelID);
                        HalconModelPreload.LeftCoarseEnabled = true;
                        Log.Info(this, "PrevLoadModel", "LeftCoarseHash");
                    }
                }

                if (recipe.AlignmentSetting.Dict_align_pattern.ContainsKey("right_coarse"))
                {
                    Image rCoarseImg = recipe.AlignmentSetting.Dict_align_pattern["right_coarse"].Pattern;
                    if (rCoarseImg != null)
                    {
                        LImageH = ImageProcessor.Bitmap8toHImage((Bitmap)rCoarseImg);
                        HOperatorSet.CreateNccModel(LImageH, "auto", minScore, maxScore - minScore, "auto", "use_polarity", out HalconModelPreload.RightCoarseModelID);
                        HalconModelPreload.RightCoarseEnabled = true;
                        Log.Info(this, "PrevLoadModel", "RightCoarseHash");
                    }
                }

                Log.Info(this, "PrevLoadModel", "modelid");
            }

            // Whenever the stage exists and is initialized, axis "R" gets MoveA with a one-element
            // array whose single value is the default 0.0.
            if (currentStage != null && currentStage.Initialized)
            {
                currentStage.MoveA("R", new double[1]);
            }
        }

        #region UI event
        private void btnSelectWafer_Click(object sender, EventArgs e)
        {
            
        }

        private void btnCtrlPad_Click(object sender, EventArgs e)
        {
            // Each click flips the Closed state of the "MainControl" pane, so it closes if open
            // and opens if closed.
            docks.ControlPanes["MainControl"].Closed = !docks.ControlPanes["MainControl"].Closed;
        }

        private void btnLotSet_Click(object sender, EventArgs e)
        {
            // The debug panel is closed before the modal loader test form opens. That form
            // receives the same m_ucSelectWafer control the window uses.
            panelDebugContainer.Close();
            UserControls.FormWaferLoaderTest frm = new UserControls.FormWaferLoaderTest(m_ucSelectWafer);
            frm.ShowDialog();
        }

        private void radioManual_CheckedChanged(object sender, EventArgs e)
        {
            // The else branch runs whenever this event fires with radioManual unchecked, which is
            // treated as production (Auto) mode. The orange back color marks the active mode.
            if (radioManual.Checked)
            {
                // In manual mode, the register buttons of lot A and lot B depend on whether the
                // wafer is loaded by hand.
                WaferInspector.Instance.InspectMode = Picasso.General.Model.enInspectMode.Manual;
                radioManual.BackColor = Color.FromArgb(255, 128, 0);
                radioProduction.BackColor = Color.DarkGray;
                chkJumpAutoLoader.Visible = true;
                // With manual load, lot A gets (true, true) and lot B gets (false, false).
                // Otherwise both lots get (true, false).
                if (m_ucSelectWafer.ManualLoad)
                {
                    m_ucSelectWafer.UpdateRegButtonState(Picasso.General.Model.enLotID.A, true, true);
                    m_ucSelectWafer.UpdateRegButtonState(Picasso.General.Model.enLotID.B, false, false);
                }
                else
                {
                    m_ucSelectWafer.UpdateRegButtonState(Picasso.General.Model.enLotID.A, true, false);
                    m_ucSelectWafer.UpdateRegButtonState(Picasso.General.Model.enLotID.B, true, false);
                }
            }
            else
            {
                WaferInspector.Instance.InspectMode = Picasso.General.Model.enInspectMode.Auto;
                radioProduction.BackColor = Color.FromArgb(255, 128, 0);
                radioManual.BackColor = Color.DarkGray;
                // The jump option is unchecked before it is hidden, so it cannot stay on in Auto
                // mode.
                chkJumpAutoLoader.Checked = false;
                chkJumpAutoLoader.Visible = false;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            InspectRecipe();
        }

        private int InitCoreRes()
        {
            // The flag is cleared and the event reset before any work. A waiter on InitCoreEvent
            // therefore blocks until this call succeeds. On a non-zero return or an exception, the
            // flag stays false and the event stays unset.
            currentWorker.InitCoreResult = false;
            currentWorker.InitCoreEvent.Reset();

            int ret = 0;
            ProductSetupRecipe recipe = (ProductSetupRecipe)currentRecipe;

            // The checks run in order. PreFilmCriticallyDim takes precedence over wafer mode.
            // Next, Line_Picture goes to the unpatterned path. Then PreFilmDim goes to the front
            // path, and every other craft goes to the back path.
            if (recipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.PreFilmCriticallyDim)
            {
                //双面匹配的3D产品//
                ret = InitCoreRes3D();
            }
            else
            {
                if (recipe.SetupParamSetting.WaferSetting.WaferInspectMode == Wafer_InspectMode.Line_Picture)
                {
                    //无图形产品//
                    ret = InitCoreResUnpattern();
                }
                else
                {
                    //正面产品、背面产品//
                    if (recipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.PreFilmDim)
                    {
                        ret = InitCoreResFront();
                    }
                    else
                    {
                        ret = InitCoreResBack();
                    }
                }
            }
            // Only a return of 0 publishes success. Any other code is passed to the caller with
            // the event still reset.
            if (ret == 0)
            {
                currentWorker.InitCoreResult = true;
                currentWorker.InitCoreEvent.Set();
            }

            return ret;
        }

        private int InitCoreResFront()
        {
            // The front path currently has only the picture-based variant.
            return InitCoreResFrontPicture();
        }

        private int InitCoreResUnpattern()
        {
            ProductSetupRecipe recipe = (ProductSetupRecipe)currentRecipe;
            //globle parameter settings
            ILineCamera linecam = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.Frontcam) as ILineCamera;
            // This path needs an initialized front line camera. Without one it logs an error and
            // returns -1 before any settings are read.
            if (linecam == null || !linecam.Initialized)
            {
                Log.Error(this, "InitializePlugins:no linear camera device or camera is error. ");
                return -1;
            }

            CustomSetting parameter_system_len;
            parameter_system_len = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings system_length = new SystemLensSettings(parameter_system_len);

            //当前线扫的物镜倍数//
            string obj_length = recipe.InspectSetupPara.InspectLen;
            SystemLensSetting lensSetting = system_length[obj_length];

            //当前线扫相机的象元尺寸//
            double linecam_eachpixelsizex = 0.0;
            double linecam_eachpixelsizey = 0.0;
            //去除畸变的X轴象元尺寸//
            if (system_length.ContainsKey(obj_length))
            {
                // The X pixel size is reduced by the lens distortion factor. For example,
                // PixelX_line 5.0 with PixelDistort 0.02 gives 5.0 × 0.98 = 4.9. If the lens name
                // is not in the settings, both sizes stay 0.0.
                SystemLensSetting lens_setting = system_length[obj_length];
                linecam_eachpixelsizex = lens_setting.PixelX_line * (1.0 - lens_setting.PixelDistort);//微米//
                linecam_eachpixelsizey = lens_setting.PixelY_line;//微米//
            }

            // The last character of the lens name is dropped and the rest is parsed, so "10X"
            // becomes "10" and then 10.0f. A non-numeric remainder throws FormatException.
            string ss = obj_length.Substring(0, obj_length.Length - 1);//不带单位的镜头倍数值//
            float coefLens = (float)Convert.ToDouble(ss);

            //获取扫描重叠大小参数//
            CustomSetting parameter_scanning;
            parameter_scanning = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting scanning_parameter = new ScanningSetting(parameter_scanning);

            WorkflowSetting workflow_setting1 = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));

            int die2diesmallpicwidth = Die2DieDataManagement.GetInstance().SmallPicWidth;
            int die2diesmallpicheight = Die2DieDataManagement.GetInstance().SmallPicHeight;

            // lightmode is a bit mask with one bit per lamp that has non-zero brightness: T=0x01,
            // R=0x02, Ring=0x04, Dark=0x08. For example, T and Dark lit gives 0x09.
            int lightmode = 0;
            if (recipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                lightmode |= 0x01;
            }
            if (recipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                lightmode |= 0x02;
            }
            if (recipe.InspectSetupPara.InspectLampBrightness_Ring != 0)
            {
                lightmode |= 0x04;
            }
            if (recipe.InspectSetupPara.InspectLampBrightness_Dark != 0)
            {
                lightmode |= 0x08;
            }

            int minrow, maxrow, mincol, maxcol;
            minrow = maxrow = mincol = maxcol = 0;
            // InitPitchs fills the inclusive row and column bounds. A return of 0 is treated as no
            // die to inspect and aborts with -1.
            int flag = InitPitchs(ref minrow, ref mincol, ref maxrow, ref maxcol);
            if (flag == 0)
            {
                Log.Error(this, "no inspect die");
                return -1;
            }

            Die2DiePara d2d_pra = new Die2DiePara();
            //globle parameter settings
            d2d_pra.m_die_factor = Die2DieDataManagement.GetInstance().DieFactor;

            d2d_pra.m_die_thrd = recipe.InspectSetupPara.DefectThrd;
            d2d_pra.m_overlay_height = scanning_parameter.OverlayY;
            d2d_pra.m_overlay_width = scanning_parameter.OverlayX;
            // The small-picture sizes from Die2DieDataManagement are scaled down by the same
            // DieFactor stored just above.
            d2d_pra.m_small_die_height = die2diesmallpicheight / d2d_pra.m_die_factor;
            d2d_pra.m_small_die_width = die2diesmallpicwidth / d2d_pra.m_die_factor;
            d2d_pra.m_filter_kernel_factor = recipe.InspectSetupPara.FilterKernel;
            d2d_pra.m_filter_batch_num = workflow_setting1.PicCountInBatch;
            d2d_pra.m_width = linecam.CurrentSize.Width;
            d2d_pra.m_height = linecam.CurrentSize.Height;
            d2d_pra.m_org_img_width = linecam.CurrentSize.Width;
            d2d_pra.m_background_gray = recipe.InspectSetupPara.BackGroundGray;
            d2d_pra.m_pixelSizeX = (float)linecam_eachpixelsizex;
            d2d_pra.m_pixelSizeY = (float)linecam_eachpixelsizey;
            d2d_pra.m_Defect_resolution = recipe.InspectSetupPara.DefectResolution;
            // The column count is inclusive: mincol 2 and maxcol 5 give 4 columns.
            int col = maxcol - mincol + 1;
            // If one camera frame spans the die pitch, each die column needs one strip. Otherwise
            // strips per die = (int)(pitch / usable width) + 1, where usable width excludes
            // OverlayX. For example, width 8192, overlay 192 and scan pixel 5 give 8000×5/1000 =
            // 40, so pitch 100 gives (int)2.5 + 1 = 3 strips per column and 3×col strips in total.
            if (recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width < linecam.CurrentSize.Width * recipe.InspectSetupPara.SizeScanPixel.Width / 1000)
            {
                d2d_pra.m_strip_count4die = 1;
                d2d_pra.m_strip_count = col;
            }
            else
            {
                d2d_pra.m_strip_count4die = (int)(recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width
                    / ((linecam.CurrentSize.Width - scanning_parameter.OverlayX) * recipe.InspectSetupPara.SizeScanPixel.Width / 1000)) + 1;
                d2d_pra.m_strip_count = d2d_pra.m_strip_count4die * col;
            }
            d2d_pra.m_Lighting_mode = lightmode;
            if (Global.IsColor4LineCamera)
            {//前置彩色相机//
                d2d_pra.m_isColor = 1;
            }
            else
            {//黑白相机//
                d2d_pra.m_isColor = 0;
            }
            Log.Info(this,
                "InitCoreResUnpattern",
                "background_gray:{0}, Defect_resolution:{1}, m_die_thrd:{2}",
                d2d_pra.m_background_gray,
                d2d_pra.m_Defect_resolution,
                d2d_pra.m_die_thrd);
            // Both string arguments are passed as empty strings here.
            StripInspectManagement.GetInstance().SetDie2DiePraFront(d2d_pra, "", "");

            int PCDwidth = linecam.CurrentSize.Width;
            int PCDheight = linecam.CurrentSize.Height;
            int row = 0;
            row = maxrow - minrow + 1;
            double colHeight = row * recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            // Scan count = ceiling of the column height over the usable frame height, plus one.
            // For example, 10 rows × pitch 5 = 50, and (1024 - 24)×5/1000 = 5, so 50/5 = 10,
            // giving 10 + 1 = 11.
            int camCount = (int)Math.Ceiling(colHeight
            / ((linecam.CurrentSize.Height - scanning_parameter.OverlayY) * recipe.InspectSetupPara.SizeScanPixel.Height / 1000)) + 1;
            double dieSizeX = recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dieSizeY = recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            // The gap is pitch minus die size, so adding it back makes dieSizeWhole equal to the
            // pitch size.
            double dieDsizeX = recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dieDsizeY = recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dieSizeWholeX = dieSizeX + dieDsizeX;
            double dieSizeWholeY = dieSizeY + dieDsizeY;
            // The pitch is converted to pixels with ×1000 / pixel size, and +0.5 before truncation
            // rounds to the nearest pixel. For example, 5.0 × 1000 / 4.9 = 1020.4 gives 1020.
            int dsizePixelX = (int)(dieSizeWholeX * 1000.0 / linecam_eachpixelsizex + 0.5);
            int dsizePixelY = (int)(dieSizeWholeY * 1000.0 / linecam_eachpixelsizey + 0.5);

            // The core buffers get camCount + 1 scans while the UI below gets camCount. In this
            // unpatterned path, the pitch pixel sizes are passed a second time where the front
            // path passes strip dimensions.
            StripInspectManagement.GetInstance().initialCoreRes(PCDwidth, PCDheight, camCount+1, dsizePixelX, dsizePixelY, dsizePixelX, dsizePixelY, Wafer_InspectMode.Line_Picture);
            Log.Info(this, "SquareD2DScanObject", "after initialCoreRes");
            Log.Info(this, "SquareD2DScanObject", "begin InitialUIRes, col is {0}", camCount);
            Die2DieDataManagement.GetInstance().InitialUIRes(PCDwidth, PCDheight, camCount);
            Log.Info(this, "SquareD2DScanObject", "end InitialUIRes");
            return 0;
        }

        /// <summary>
        /// 初始化正面CoreRes
        /// </summary>
        /// <returns></returns>
        private int InitCoreResFrontPicture()
        {
            ProductSetupRecipe recipe = (ProductSetupRecipe)currentRecipe;
            ILineCamera linecam = PluginProvider.QueryPlugin(typeof(ILineCamera), true, "#camType", CamType.Frontcam) as ILineCamera;
            if (linecam == null || !linecam.Initialized)
            {
                Log.Error(this, "InitializePlugins:no linear camera device or camera is error. ");
                return -1;
            }

            // The lens is taken from the pattern stored under m_leftStr, not from
            // InspectSetupPara.InspectLen as in the unpatterned path. A missing key throws.
            Alignment_Pattern Pattern = recipe.AlignmentSetting.Dict_align_pattern[m_leftStr];
            #region 参数设置
            CustomSetting parameter_system_len;
            parameter_system_len = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings system_length = new SystemLensSettings(parameter_system_len);
            string obj_length = Pattern.Lens;
            double linecam_eachpixelsizex = 0.0;
            double linecam_eachpixelsizey = 0.0;
            if (system_length.ContainsKey(obj_length))
            {
                SystemLensSetting lens_setting = system_length[obj_length];
                linecam_eachpixelsizex = lens_setting.PixelX_line * (1.0 - lens_setting.PixelDistort);
                linecam_eachpixelsizey = lens_setting.PixelY_line;
            }
            string ss = obj_length.Substring(0, obj_length.Length - 1);
            // The lens name is parsed the same way as in the unpatterned path, dropping its last
            // character, but it is converted straight to float.
            float coefLens = Convert.ToSingle(ss);
            CustomSetting parameter_scanning;
            parameter_scanning = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting scanning_parameter = new ScanningSetting(parameter_scanning); 
            WorkflowSetting workflow_setting1 = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));

            int die2diesmallpicwidth = Die2DieDataManagement.GetInstance().SmallPicWidth;
            int die2diesmallpicheight = Die2DieDataManagement.GetInstance().SmallPicHeight;

            int lightmode = 0;
            if (recipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                lightmode |= 0x01;
            }
            if (recipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                lightmode |= 0x02;
            }
            if (recipe.InspectSetupPara.InspectLampBrightness_Ring != 0)
            {
                lightmode |= 0x04;
            }
            if (recipe.InspectSetupPara.InspectLampBrightness_Dark != 0)
            {
                lightmode |= 0x08;
            }

            int minrow, maxrow, mincol, maxcol;
            minrow = maxrow = mincol = maxcol = 0;
            int flag = InitPitchs(ref minrow, ref mincol, ref maxrow, ref maxcol);
            if (flag == 0)
            {
                Log.Error(this, "no inspect die");
                return -1;
            }
            #endregion
            #region SquareD2DScanObject
            Die2DiePara d2d_pra = new Die2DiePara();

            //globle parameter settings
            d2d_pra.m_die_factor = Die2DieDataManagement.GetInstance().DieFactor;

            d2d_pra.m_die_thrd = recipe.InspectSetupPara.DefectThrd;
            d2d_pra.m_overlay_height = scanning_parameter.OverlayY;
            d2d_pra.m_overlay_width = scanning_parameter.OverlayX;
            d2d_pra.m_small_die_height = die2diesmallpicheight / d2d_pra.m_die_factor;
            d2d_pra.m_small_die_width = die2diesmallpicwidth / d2d_pra.m_die_factor;
            // The filter kernel factor is fixed at 0 here, while the unpatterned path reads
            // FilterKernel from the recipe.
            d2d_pra.m_filter_kernel_factor = 0;
            d2d_pra.m_filter_batch_num = workflow_setting1.PicCountInBatch;
            d2d_pra.m_width = linecam.CurrentSize.Width;
            d2d_pra.m_height = linecam.CurrentSize.Height;
            d2d_pra.m_org_img_width = linecam.CurrentSize.Width;
            d2d_pra.m_background_gray = recipe.InspectSetupPara.BackGroundGray;
            d2d_pra.m_pixelSizeX = (float)linecam_eachpixelsizex;
            d2d_pra.m_pixelSizeY = (float)linecam_eachpixelsizey;
            d2d_pra.m_Defect_resolution = recipe.InspectSetupPara.DefectResolution;
            int col = maxcol - mincol + 1;
            if (recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width < linecam.CurrentSize.Width * recipe.InspectSetupPara.SizeScanPixel.Width / 1000)
            {
                d2d_pra.m_strip_count4die = 1;
                d2d_pra.m_strip_count = col;
            }
            else
            {
                // This uses the same strips-per-die rule as the unpatterned path: one strip if the
                // pitch fits in a frame, otherwise (int)(pitch / usable width) + 1.
                d2d_pra.m_strip_count4die = (int)((recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width
                    / ((linecam.CurrentSize.Width - scanning_parameter.OverlayX) * recipe.InspectSetupPara.SizeScanPixel.Width / 1000)) + 1);
                d2d_pra.m_strip_count = d2d_pra.m_strip_count4die * col;
            }
            d2d_pra.m_Lighting_mode = lightmode;
            if (Global.IsColor4LineCamera)
            {//前置彩色相机//
                d2d_pra.m_isColor = 1;
            }
            else
            {//黑白相机//
                d2d_pra.m_isColor = 0;
            }
            Log.Info(this,
                "SquareD2DScanObject",
                "before initialCoreRes：StagePixelSizeX is :{0}",
                linecam_eachpixelsizex);
            StripInspectManagement.GetInstance().SetDie2DiePraFront(d2d_pra, "", "");
            #endregion
            #region 正面条带开启读取
            //利用条带合成大图，获得图片大小
            if (string.IsNullOrWhiteSpace(Global.DataPath))
            {
                throw new ArgumentNullException("AT.Global.DataPath");
            }
            // The strips come from a new MeasureJob for this recipe. Index 0 is read at once, so
            // an empty list throws ArgumentOutOfRangeException.
            List<System.Drawing.Image> inspectStrips = new Bach.Job.Measure.Business.MeasureJob().GetStrips(recipe);
            NativeImage firstStrip = new NativeImage(inspectStrips[0]);

            //PCD大图尺寸就是第一条条带尺寸//
            int PCDwidth = firstStrip.Bitmap.Width;
            int PCDheight = firstStrip.Bitmap.Height;
            int row = 0;
            #endregion
            row = maxrow - minrow + 1;
            double colHeight = row * recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height;
            // The ×1000 is applied to the numerator instead of dividing the denominator, which
            // gives the same ratio. The earlier example still yields 50×1000 / (1000×5) = 10, so
            // camCount is 11.
            int camCount = (int)Math.Ceiling(colHeight * 1000
                / ((linecam.CurrentSize.Height - scanning_parameter.OverlayY) * recipe.InspectSetupPara.SizeScanPixel.Height)) + 1;
            double dieSizeX = recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dieSizeY = recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dieDsizeX = recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dieDsizeY = recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dieSizeWholeX = dieSizeX + dieDsizeX;
            double dieSizeWholeY = dieSizeY + dieDsizeY;
            int dsizePixelX = (int)(dieSizeWholeX * 1000.0 / linecam_eachpixelsizex + 0.5);
            int dsizePixelY = (int)(dieSizeWholeY * 1000.0 / linecam_eachpixelsizey + 0.5);
            // Unlike the unpatterned path, the last size pair is the first strip's width and
            // height rather than the pitch in pixels.
            StripInspectManagement.GetInstance().initialCoreRes(PCDwidth, PCDheight, camCount + 1, dsizePixelX, dsizePixelY, firstStrip.Bitmap.Width, firstStrip.Bitmap.Height, Wafer_InspectMode.Line_Picture);
            Log.Info(this, "SquareD2DScanObject", "after initialCoreRes");
            Log.Info(this, "SquareD2DScanObject", "begin InitialUIRes, col is {0}", camCount);
            // As in the unpatterned path, the UI receives camCount while the core buffers were
            // sized for camCount + 1.
            Die2DieDataManagement.GetInstance().InitialUIRes(PCDwidth, PCDheight, camCount);
            Log.Info(this, "SquareD2DScanObject", "end InitialUIRes");
            return 0;
        }
        #endregion
    }
}
