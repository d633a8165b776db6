/*
 * Prepares a die-to-die scanning inspection run from the recipe. InitScanPitchs reduces the
 * inspect-required pitch fields to a bounding box of rows and columns and checks that those rows
 * and columns are continuous. It then builds a row span for each column and passes a zone mask to
 * the native StormInspectEx core. InitScanParams takes either the image path or the 3D path; each
 * path selects a lens, sets or turns off the lamps, builds the scan object stored on the
 * Die2DieDataManagement singleton, copies the inspect grid size onto both grids, sets the start
 * point and finishes with PrevScanProc. A lens problem returns 1; otherwise the result is whatever
 * PrevScanProc returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using AT.Alignment;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.ImageBinding;
using AT.Kernel;
using AT.Logging;
using AT.MachineVision.Common;
using AT.Products;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using AT.Products.Recipes;
using AT.Settings;
using Microsoft.Win32;
using Newtonsoft.Json;
using Picasso.Auto;
using Picasso.General;
using Picasso.UI.WPF;
using static AT.Misc.SystemSettingsProvider;
using AT.Misc;
using AT.Exposure;
using Media3D = System.Windows.Media.Media3D;

namespace AT.Workflow.Workers.Inspect
{
    internal partial class D2DScanningInspectWorker : IInspectWorker
    {
        /// <summary>
        /// Reads every field of recipe.Pitchs whose InspectRequired flag is set. It throws if no
        /// field is set, or if any row or column inside the bounding box has no such field. Results
        /// go to _listScanField (one [min, max] pair), m_minRow, m_minCol and, for UM wafer shapes,
        /// ListScanFieldCircle, and the zone mask is sent to the native core.
        /// </summary>
        private unsafe void InitScanPitchs()
        {
            ProductSetupRecipe recipe = this.recipe;
            Point point = Point.Empty;
            Point point2 = Point.Empty;
            // 65535 seeds the minima so the first inspected field always replaces them. The maxima
            // start at 0, so negative row or column indices would leave them at 0.
            int num = 65535;
            int num2 = 65535;
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            // First pass: counts the inspected fields and tracks the minimum and maximum row (num,
            // num3) and column (num2, num4).
            foreach (PitchField[] array in recipe.Pitchs)
            {
                foreach (PitchField pitchField in array)
                {
                    if (((AlignmentPitch)pitchField).InspectRequired)
                    {
                        num5++;
                        if (pitchField.Row > num3)
                        {
                            num3 = pitchField.Row;
                        }
                        if (pitchField.Col > num4)
                        {
                            num4 = pitchField.Col;
                        }
                        if (pitchField.Row < num)
                        {
                            num = pitchField.Row;
                        }
                        if (pitchField.Col < num2)
                        {
                            num2 = pitchField.Col;
                        }
                    }
                }
            }
            // An empty selection is rejected; the message says that no inspection area was
            // selected.
            if (num5 == 0)
            {
                throw new Exception("未选择检测区域");
            }
            // Only the interior columns are checked, because minCol and maxCol each hold at least
            // one inspected field by construction. Example: if only columns 2 and 4 are inspected,
            // column 3 counts zero and this throws.
            for (int i = num2 + 1; i < num4; i++)
            {
                num5 = 0;
                foreach (PitchField[] array3 in recipe.Pitchs)
                {
                    foreach (PitchField pitchField2 in array3)
                    {
                        if (((AlignmentPitch)pitchField2).InspectRequired)
                        {
                            if (i == pitchField2.Col)
                            {
                                num5++;
                            }
                        }
                    }
                }
                if (num5 == 0)
                {
                    throw new Exception("Inspect die error(col must be continuous)");
                }
            }
            // The same continuity rule is applied to every row strictly between minRow and maxRow.
            for (int j = num + 1; j < num3; j++)
            {
                num5 = 0;
                foreach (PitchField[] array5 in recipe.Pitchs)
                {
                    foreach (PitchField pitchField3 in array5)
                    {
                        if (((AlignmentPitch)pitchField3).InspectRequired)
                        {
                            if (j == pitchField3.Row)
                            {
                                num5++;
                            }
                        }
                    }
                }
                if (num5 == 0)
                {
                    throw new Exception("Inspect die error(row must be continuous)");
                }
            }
            // Each Point is built as (row, col), so point.X is the minimum row and point.Y the
            // minimum column; point2 holds the maximum row and column.
            point = new Point(num, num2);
            point2 = new Point(num3, num4);
            // Cleared first so that after each call _listScanField holds exactly one bounding box.
            this._listScanField.Clear();
            this._listScanField.Add(new Point[]
            {
                    point,
                    point2
            });
            this.m_minRow = num;
            this.m_minCol = num2;
            // Maps each inspected column to a Point3D of (col, lowest row, highest row) over its
            // inspected fields. A new column starts with Y = Z = its first row; after that Y can
            // only decrease and Z can only increase.
            Dictionary<int, Media3D.Point3D> dictionary = new Dictionary<int, Media3D.Point3D>();
            foreach (PitchField[] array7 in recipe.Pitchs)
            {
                foreach (PitchField pitchField4 in array7)
                {
                    if (((AlignmentPitch)pitchField4).InspectRequired)
                    {
                        if (!dictionary.ContainsKey(pitchField4.Col))
                        {
                            dictionary[pitchField4.Col] = new Media3D.Point3D((double)pitchField4.Col, (double)pitchField4.Row, (double)pitchField4.Row);
                        }
                        else
                        {
                            if (pitchField4.Row < dictionary[pitchField4.Col].Y)
                            {
                                dictionary[pitchField4.Col] = new Media3D.Point3D((double)pitchField4.Col, (double)pitchField4.Row, dictionary[pitchField4.Col].Z);
                            }
                            else if (pitchField4.Row > dictionary[pitchField4.Col].Z)
                            {
                                dictionary[pitchField4.Col] = new Media3D.Point3D((double)pitchField4.Col, dictionary[pitchField4.Col].Y, (double)pitchField4.Row);
                            }
                        }
                    }
                }
            }
            // For UM and UM99 shapes the circle list gets one slot per distinct inspected column.
            if (WaferShape.UMShape == recipe.SetupParamSetting.WaferSetting.WaferShape || WaferShape.UMShape99 == recipe.SetupParamSetting.WaferSetting.WaferShape)
            {
                this.ListScanFieldCircle = new Media3D.Point3D[dictionary.Keys.Count];
            }
            // Columns are walked in ascending order from minCol to maxCol, so ListScanFieldCircle
            // ends up sorted by column.
            int k = num2;
            int num6 = 0;
            while (k <= num4)
            {
                if (dictionary.ContainsKey(k))
                {
                    if (WaferShape.UMShape == recipe.SetupParamSetting.WaferSetting.WaferShape || WaferShape.UMShape99 == recipe.SetupParamSetting.WaferSetting.WaferShape)
                    {
                        this.ListScanFieldCircle[num6++] = dictionary[k];
                    }
                    if (Wafer_InspectMode.PerStrip == recipe.SetupParamSetting.WaferSetting.WaferInspectMode && dictionary[k].Z - dictionary[k].Y < 0.0)
                    {
                        throw new Exception("Need at less one die in one strip.");
                    }
                }
                k++;
            }
            // num7 is the column count and num8 the row count of the bounding box. num9 is the
            // first column and num10 the first row; the log reports them as x, y, width and height
            // in that order.
            int num7 = point2.Y - point.Y + 1;
            int num8 = point2.X - point.X + 1;
            int num9 = point.Y;
            int num10 = point.X;
            Log.Info(this, "InitScanPitchs", "begin_die_idx_x :{0}, begin_die_idx_y:{1}, width:{2}, height:{3}", new object[]
            {
                    num9,
                    num10,
                    num7,
                    num8
            });
            // array9 is a byte mask with one entry per cell of the box. array10 holds, for each
            // column, where its span ends, counted from minRow. Example: the box covers rows 4..7
            // and column 2 spans rows 5..6; then num11 = 1, num12 = 2, array10 = 3, and mask rows
            // 0..3 of that column get 3, 1, 1, 0.
            byte[] array9 = new byte[num7 * num8];
            int[] array10 = new int[num7];
            byte b = 0;
            for (int l = 0; l < num7; l++)
            {
                // dictionary[num9 + l] always exists here, because every column from minCol to
                // maxCol passed the continuity check.
                int num11 = (int)(dictionary[num9 + l].Y - (double)point.X);
                int num12 = (int)(dictionary[num9 + l].Z - dictionary[num9 + l].Y + 1.0);
                array10[l] = num11 + num12;
                // Index m * num7 + l lays the mask out row by row, with num7 entries per row. 3
                // marks rows above the column's span, 1 marks rows inside it, and rows below it
                // keep the array default of 0.
                for (int m = 0; m < num8; m++)
                {
                    if (m < num11)
                    {
                        b = 3;
                        array9[m * num7 + l] = b;
                    }
                    else if (m < num11 + num12)
                    {
                        b = 1;
                        array9[m * num7 + l] = b;
                    }
                }
            }
            StormCore.StormInspectEx stormInspectEx = new StormCore.StormInspectEx();
            if (stormInspectEx == null)
            {
                Log.Error(this, "InitScanPitchs", "StormInspectEx error: {0}", new object[] { "Core is null." });
                return;
            }
            // The native call takes raw pointers, so both arrays are copied into unmanaged memory:
            // num7 * num8 bytes for the mask and num7 * 4 bytes for the int spans.
            IntPtr zero = IntPtr.Zero;
            IntPtr zero2 = IntPtr.Zero;
            zero = Marshal.AllocHGlobal(num7 * num8);
            zero2 = Marshal.AllocHGlobal(num7 * 4);
            Marshal.Copy(array9, 0, zero, num7 * num8);
            Marshal.Copy(array10, 0, zero2, num7);
            // Arguments are the mask, the spans, column count, row count, first column and first
            // row, in the same order as the log above.
            stormInspectEx.SetInspectZone((byte*)(void*)zero, (int*)(void*)zero2, num7, num8, num9, num10);
            // Both unmanaged buffers are freed as soon as SetInspectZone returns.
            Marshal.FreeHGlobal(zero);
            Marshal.FreeHGlobal(zero2);
        }

        /// <summary>
        /// Returns 0 at once in simulation. Otherwise it dispatches on InspectCraft: D2D_3D takes
        /// the 3D path and every other craft takes the image path.
        /// </summary>
        private int InitScanParams()
        {
            if (Global.IsSimulate) return 0; 

            if (this.recipe.SetupParamSetting.WaferSetting.InspectCraft != InspectCraft.D2D_3D)
            {
                return InitScanParamsPicture(); 
            }
            else
            {
                return InitScanParams3D();
            }
        }

        /// <summary>
        /// Image-path setup. The recipe's inspect lens must not be a 3D lens. If it differs from
        /// SystemLensSetting.CurrentLens, the microscope plugin switches it first; the alignment
        /// lens and CurrentLens are updated only after that succeeds, so a failed switch leaves
        /// CurrentLens unchanged.
        /// </summary>
        private int InitScanParamsPicture()
        {
            CustomSetting customSetting = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings systemLensSettings = new SystemLensSettings(customSetting);
            SystemLensSetting systemLensSetting = systemLensSettings[recipe.InspectSetupPara.InspectLen];
            if (systemLensSetting.Support3D)
            {
                Log.Info(this, "InitScanParams", "Error :{0} is a 3d len", recipe.InspectSetupPara.InspectLen);
                return 1;
            }
            // The microscope plugin is queried with the flag set to true and is used only when the
            // lens has to change.
            IMicroscope ims = PluginProvider.QueryPlugin(typeof(IMicroscope), true) as IMicroscope;
            Log.Info(this, "InitScanParams", "SystemLensSetting.CurrentLens:{0}", SystemLensSetting.CurrentLens);
            if (SystemLensSetting.CurrentLens != recipe.InspectSetupPara.InspectLen)
            {
                Log.Info(this, "InitScanParams", "recipe.InspectSetupPara.InspectLen:{0}", recipe.InspectSetupPara.InspectLen);
                // If the switch fails, the progress args get a begin time and a message saying the
                // lens switch failed, listeners are notified, and 1 is returned before any lamp or
                // scan state changes.
                if (!ims.Switch(new SwitchSetting(systemLensSetting.Name, systemLensSetting.SwitchPosition)))
                {
                    this.args.BeginTime = DTime.Ticks;
                    this.args.Message = "切换镜头失败";
                    OnProgressChanged();
                    return 1;
                }
                Log.Info(this, "InitScanParams", "len.Name:{0}, len.SwitchPosition:{1}", systemLensSetting.Name, systemLensSetting.SwitchPosition);
                m_alignment.SwitchLens(recipe.InspectSetupPara.InspectLen);
                // CurrentLens is static and is read again by SetATFExposureTime further down this
                // method.
                SystemLensSetting.CurrentLens = recipe.InspectSetupPara.InspectLen;
                Log.Info(this, "InitScanParams", "switch len:{0}, Z pos:{1}", systemLensSetting.Name, m_stage.GetCurrentPosition("Z"));
            }

            // The transmitted and reflected lamps are turned off before the scan object is built;
            // the lamp section below reopens any lamp whose recipe brightness is nonzero.
            if (m_lampTrans != null)
            {
                m_lampTrans.CloseLamp();
            }
            if (m_lampReflex != null)
            {
                m_lampReflex.CloseLamp();
            }


            // Order matters here. InspectMode must be Image before InitScanObject, which builds a
            // scan object only in that mode. The grids are sized after InitScanObject because some
            // scan object constructors take m_Inspect_Row by ref and may change it.
            Storm.Die.Die2DieDataManagement.GetInstance().InspectMode = Storm.Die.EnumInspectMode.Image;
            this.SetPicRowCol();
            this.InitScanObject();
            Storm.Die.Die2DieDataManagement.GetInstance().Grid.Rows = m_Inspect_Row;
            Storm.Die.Die2DieDataManagement.GetInstance().Grid.Cols = m_Inspect_Col;
            Storm.Die.Die2DieDataManagement.GetInstance().Grid2.Rows = m_Inspect_Row;
            Storm.Die.Die2DieDataManagement.GetInstance().Grid2.Cols = m_Inspect_Col;

            // InitStartPoint checks InspectCraft again; on this path it selects
            // InitStartPointPicture.
            this.InitStartPoint();
            #region 控制光源

            #region 正像
            // Every lamp follows one rule. A nonzero recipe brightness opens it at that level and
            // blocks on the returned event until the plugin finishes; zero closes it. A missing
            // lamp plugin is skipped, and an exception on the event is only logged while setup
            // continues.
            if (recipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                if (m_lampReflex != null)
                {
                    PluginResetEvent evt = m_lampReflex.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_R);
                    evt.WaitOne();
                    if (evt.Exception != null)
                    {
                        Log.Info(this, "PrevScanProc", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_R);
                    }
                }
                Log.Info(this, "PrevScanProc", "lampReflex is {0} ", recipe.InspectSetupPara.InspectLampBrightness_R);
            }
            else
            {
                if (m_lampReflex != null)
                {
                    m_lampReflex.CloseLamp();
                }
            }
            #endregion


            #region 透射光
            if (recipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                if (m_lampTrans != null)
                {
                    PluginResetEvent evt = m_lampTrans.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_T);
                    evt.WaitOne();
                    if (evt.Exception != null)
                    {
                        Log.Info(this, "PrevScanProc", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_T);
                    }
                }
                Log.Info(this, "PrevScanProc", "lampTrans is {0} ", recipe.InspectSetupPara.InspectLampBrightness_T);
            }
            else
            {
                if (m_lampTrans != null)
                {
                    m_lampTrans.CloseLamp();
                }
            }
            #endregion

            #region 同轴光源
            if (recipe.InspectSetupPara.InspectLampBrightness_Ring != 0)
            {
                if (m_lampRing != null)
                {
                    PluginResetEvent evt = m_lampRing.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_Ring);
                    evt.WaitOne();
                    if (evt.Exception != null)
                    {
                        Log.Info(this, "PrevScanProc", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_Ring);
                    }
                }
                Log.Info(this, "PrevScanProc", "lampRing is {0} ", recipe.InspectSetupPara.InspectLampBrightness_Ring);
            }
            else
            {
                if (m_lampRing != null)
                {
                    m_lampRing.CloseLamp();
                }
            }
            #endregion

            #region 暗场光源
            if (recipe.InspectSetupPara.InspectLampBrightness_Dark != 0)
            {
                if (m_lampDark != null)
                {
                    PluginResetEvent evt = m_lampDark.OpenLamp(recipe.InspectSetupPara.InspectLampBrightness_Dark);
                    evt.WaitOne();
                    if (evt.Exception != null)
                    {
                        Log.Info(this, "PrevScanProc", "start inspect task ,open lamp : intensity is {0}", recipe.InspectSetupPara.InspectLampBrightness_Dark);
                    }
                    //是否使用挡板
                    if (!m_lampDark.UseBaffle)
                    {
                        // Without a baffle, the thread blocks for 10 seconds after the dark-field
                        // lamp opens.
                        Thread.Sleep(10000);
                    }
                }
                Log.Info(this, "PrevScanProc", "lampRing is {0} ", recipe.InspectSetupPara.InspectLampBrightness_Dark);
            }
            else
            {
                if (m_lampDark != null)
                {
                    m_lampDark.CloseLamp();
                }
            }
            #endregion
            #endregion
            // ATF exposure is applied after any lens switch because it looks up
            // SystemLensSetting.CurrentLens. The return value of PrevScanProc becomes the result
            // of the whole setup.
            SetATFExposureTime();
            var ret = PrevScanProc();
            return ret;
        }

        /// <summary>
        /// Applies an exposure time to the active-focus plugin, provided it also implements
        /// IExposureTime. Only the lens whose Name equals CurrentLens is handled. Its time comes
        /// from recipe.ATFExprosureTime keyed by the lens switch position, falling back to the
        /// lens's own ATFExposureTime. Nothing is set when the recipe map is null, and exceptions
        /// are logged rather than rethrown.
        /// </summary>
        private void SetATFExposureTime()
        {
            // ATf的曝光参数
            IActiveFocus atfPlugin = PluginProvider.QueryPlugin<IActiveFocus>();
            // A null plugin also yields null here, so the method then does nothing.
            var exp = atfPlugin as IExposureTime;
            if (exp != null)
            {
                CustomSetting customSetting = SystemSettingsProvider.Query("System Lens");
                SystemLensSettings lenses = new SystemLensSettings(customSetting);
                // Every lens key is visited, but only the current lens is acted on.
                foreach (var len in lenses.KeyList)
                {
                    int? exposureTime = null;
                    SystemLensSetting newLen = lenses[len];
                    if (newLen.Name == SystemLensSetting.CurrentLens)
                    {
                        try
                        {
                            if (recipe.ATFExprosureTime != null)
                            {
                                int val;
                                // Example: a lens at switch position 2 with a recipe entry {2:
                                // 500} gets 500. With no entry for 2 the lens default is used, and
                                // only a value that is present is sent to the plugin.
                                if (!recipe.ATFExprosureTime.TryGetValue(Convert.ToInt32(newLen.SwitchPosition), out val))
                                {
                                    exposureTime = newLen.ATFExposureTime;
                                }
                                else
                                {
                                    exposureTime = val;
                                }
                                if (exposureTime.HasValue)
                                {
                                    Log.Info(this, "SetATFExposureTime", "len index is {0}, exposure time is {1} ", newLen.SwitchPosition, exposureTime.Value);
                                    exp.SetExposureTime(Convert.ToInt32(newLen.SwitchPosition), exposureTime.Value);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Info(this, "number_ATFExprosureTime_ValueChanged ex:{0}", ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 3d巡检的参数
        /// </summary>
        /// <returns></returns>
        private int InitScanParams3D()
        {
            // Takes the first lens with Support3D in key enumeration order. If there is none, it
            // returns 1 before touching alignment, lamps or scan state.
            bool support3DLen = false;
            SystemLensSetting systemLens3D = null;
            CustomSetting customSetting = SystemSettingsProvider.Query("System Lens");
            SystemLensSettings lens = new SystemLensSettings(customSetting);
            foreach (string key in lens.Keys)
            {
                SystemLensSetting len = lens[key];
                if (len.Support3D)
                {
                    systemLens3D = lens[key];
                    support3DLen = true;
                    break;
                }
            }
            if (!support3DLen)
            {
                Log.Info(this, "InitScanParams", "no 3d len in system");
                return 1;
            }
            // Only the alignment lens is switched here; SystemLensSetting.CurrentLens is not
            // updated on this path.
            this.m_alignment.SwitchLens(systemLens3D.Name);

            // All four lamps are turned off for the 3D scan, and this path does not reopen any of
            // them.
            if (m_lampTrans != null)
            {
                m_lampTrans.CloseLamp();
            }
            if (m_lampReflex != null)
            {
                m_lampReflex.CloseLamp();
            }

            if (m_lampRing != null)
            {
                m_lampRing.CloseLamp();
            }

            if (m_lampDark != null)
            {
                m_lampDark.CloseLamp();
            }

            // Same order as the image path: Image mode, SetPicRowCol, the scan object, then grids
            // sized from the possibly updated m_Inspect_Row. InitStartPoint3D is called directly
            // rather than through InitStartPoint.
            Storm.Die.Die2DieDataManagement.GetInstance().InspectMode = Storm.Die.EnumInspectMode.Image;
            this.SetPicRowCol();
            this.InitScanObject();
            Storm.Die.Die2DieDataManagement.GetInstance().Grid.Rows = m_Inspect_Row;
            Storm.Die.Die2DieDataManagement.GetInstance().Grid.Cols = m_Inspect_Col;
            Storm.Die.Die2DieDataManagement.GetInstance().Grid2.Rows = m_Inspect_Row;
            Storm.Die.Die2DieDataManagement.GetInstance().Grid2.Cols = m_Inspect_Col;

            this.InitStartPoint3D();
            var resu = PrevScanProc();
            return resu;
        }

        /// <summary>
        /// Chooses the scan object builder by InspectCraft; both builders store their result in
        /// Die2DieDataManagement.MScanObject.
        /// </summary>
        private void InitScanObject()
        {
            if (this.recipe.SetupParamSetting.WaferSetting.InspectCraft != InspectCraft.D2D_3D)
            {
                this.InitScanObjectPicture();
            }
            else
            {
                this.InitScanObject3D();
            }
        }

        /// <summary>
        /// Builds the image-path scan object. Scribe sizes are pitch minus die size; for example,
        /// pitch 1200 x 900 with die 1000 x 800 gives a scribe of 200 x 100. The wafer shape and
        /// InspectCraft together choose one of four scan object types.
        /// </summary>
        private void InitScanObjectPicture()
        {
            double dWidth = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dHeight = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dScribeWidth = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dScribeHeight = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            Log.Info(this, "InitScanObject", "Row:{0}, Col:{1}, dieWidth:{2}, dieHeight:{3}, scribeWidth:{4}, scribeHeight:{5}", m_Inspect_Row, m_Inspect_Col, dWidth, dHeight, dScribeWidth, dScribeHeight);
            Storm.Die.Die2DieDataManagement.GetInstance().Task_status = Storm.Die.InspectTaskStatus.Run;
            // LampMode is a bit mask: 1 for transmitted light and 2 for reflected. Both lamps on
            // gives 3; neither gives 0.
            int LampMode = 0;
            if (this.recipe.InspectSetupPara.InspectLampBrightness_T != 0)
            {
                LampMode |= 0x1;
            }
            if (this.recipe.InspectSetupPara.InspectLampBrightness_R != 0)
            {
                LampMode |= 0x2;
            }

            //// 主相机移动后的偏移值
            Storm.Die.StripInspectManagement.GetInstance().Left_shift_pixel = camera_line.Left_shift;
            Storm.Die.StripInspectManagement.GetInstance().Right_shift_pixel = camera_line.Right_shift;
            // The image size is copied from the line camera's current size and read back into
            // img_size_T, which every constructor below receives.
            Storm.Die.Die2DieDataManagement.GetInstance().Img_size = new Size(camera_line.CurrentSize.Width, camera_line.CurrentSize.Height);
            Size img_size_T = Storm.Die.Die2DieDataManagement.GetInstance().Img_size;

            StormCore.StormInspectEx m_Vision_Core = new StormCore.StormInspectEx();
            if (m_Vision_Core == null)
            {
                Log.Error(this, "Die2DieInspectUnit", "Die2DieInspectUnit Run error: {0}", new object[] { "m_Vision_Core is null." });
                return;
            }
            // The native core gets the recipe's inspect mode before the scan object is created.
            m_Vision_Core.SetInspectMode((int)this.recipe.InspectSetupPara.InspectMode);
            Log.Info(this, "InitScanObject", "m_Inspect_Row={0}, m_Inspect_Col={1}", m_Inspect_Row, m_Inspect_Col);
            if (Storm.Die.EnumInspectMode.Image == Storm.Die.Die2DieDataManagement.GetInstance().InspectMode)
            {

                // The InspectMode passed to every constructor below is 4, the last value assigned.
                int InspectMode = 1; //巡检方向
                InspectMode = Convert.ToInt32(this.recipe.SetupParamSetting.WaferSetting.WaferInspectMode);
                InspectMode = 4;
                // UM and UM99 shapes use circle scan objects fed with ListScanFieldCircle, which
                // InitScanPitchs fills only for these shapes; other shapes get ListScanField.
                if (WaferShape.UMShape == this.recipe.SetupParamSetting.WaferSetting.WaferShape || WaferShape.UMShape99 == this.recipe.SetupParamSetting.WaferSetting.WaferShape)
                {
                    if (this.recipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.Front)
                    {
                        Storm.Die.Die2DieDataManagement.GetInstance().MScanObject = new Storm.Die.SquareD2DScanObjectCircle(this.recipe, this.recipe.ID,
                             m_Inspect_Row, m_Inspect_Col, m_StripCount4Die_Step, m_Inspect_Die_Row, m_Inspect_Die_Col, dWidth, dHeight, dScribeWidth, dScribeHeight,
                            img_size_T.Width, img_size_T.Height, scanningSetting.OverlayX, scanningSetting.OverlayY, this.recipe.InspectSetupPara.DefectThrd, this.defect_image_path,
                            this.recipe.InspectSetupPara.FilterKernel, this.flowSetting.PicCountInBatch, this.ListScanFieldCircle,
                            InspectMode, this.recipe.InspectSetupPara.DefectResolution, m_StripCount4Die_Step, LampMode);
                    }
                    else
                    {
                        Log.Info(this, "InitScanObject", "100 SquareD2DScanObjectCircleS, , WaferShape:{0}, img_size_T.Width:{1}", this.recipe.SetupParamSetting.WaferSetting.WaferShape, img_size_T.Width);
                        // Non-front craft passes m_Inspect_Row by ref, so the constructor may
                        // rewrite it before the caller sizes the grids. The trailing false and 1
                        // sit where the 3D path passes true and the camera Y bin.
                        Storm.Die.Die2DieDataManagement.GetInstance().MScanObject = new Storm.Die.SquareD2DScanObjectCircleS(this.recipe, this.ListScanField, this.recipe.ID,
                             ref m_Inspect_Row, m_Inspect_Col, m_StripCount4Die_Step, m_Inspect_Die_Row, m_Inspect_Die_Col, dWidth, dHeight, dScribeWidth, dScribeHeight,
                            img_size_T.Width, img_size_T.Height, scanningSetting.OverlayX, scanningSetting.OverlayY, this.recipe.InspectSetupPara.DefectThrd, this.defect_image_path,
                              this.recipe.InspectSetupPara.FilterKernel, this.flowSetting.PicCountInBatch, this.ListScanFieldCircle,
                              InspectMode, this.recipe.InspectSetupPara.DefectResolution, m_StripCount4Die_Step, LampMode, false, 1);
                    }
                }
                else
                {
                    if (this.recipe.SetupParamSetting.WaferSetting.InspectCraft == InspectCraft.Front)
                    {

                        Storm.Die.Die2DieDataManagement.GetInstance().MScanObject = new Storm.Die.SquareD2DScanObjectS(this.recipe, this.recipe.ID,
                             m_Inspect_Row, m_Inspect_Col, m_StripCount4Die_Step, m_Inspect_Die_Row, m_Inspect_Die_Col, dWidth, dHeight, dScribeWidth, dScribeHeight,
                            img_size_T.Width, img_size_T.Height, scanningSetting.OverlayX, scanningSetting.OverlayY, this.recipe.InspectSetupPara.DefectThrd, this.defect_image_path,
                            this.recipe.InspectSetupPara.FilterKernel, this.flowSetting.PicCountInBatch, this.ListScanField,
                            InspectMode, this.recipe.InspectSetupPara.DefectResolution, m_StripCount4Die_Step, LampMode);


                    }
                    else
                    {
                        // Non-front craft on non-UM shapes builds a SquareD2DScanObject, which
                        // also takes m_Inspect_Row by ref.
                        Storm.Die.Die2DieDataManagement.GetInstance().MScanObject = new Storm.Die.SquareD2DScanObject(this.recipe, this.recipe.ID, ref m_Inspect_Row, m_Inspect_Col, m_StripCount4Die_Step, m_Inspect_Die_Row, m_Inspect_Die_Col,
                                                           dWidth, dHeight, dScribeWidth, dScribeHeight,
                                                           img_size_T.Width, img_size_T.Height, scanningSetting.OverlayX, scanningSetting.OverlayY, this.recipe.InspectSetupPara.DefectThrd, this.defect_image_path,
                                                  this.recipe.InspectSetupPara.FilterKernel, this.flowSetting.PicCountInBatch, this.ListScanField,
                                                  InspectMode, this.recipe.InspectSetupPara.DefectResolution, m_StripCount4Die_Step, LampMode);


                    }
                }
            }
        }

        /// <summary>
        /// Builds the 3D scan object. LampMode stays 0, the line shift pixels are zeroed, and the
        /// image size comes from camera_line_3d. Without an I3DCamera plugin it logs and returns,
        /// leaving MScanObject unchanged.
        /// </summary>
        private void InitScanObject3D()
        {
            double dWidth = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dHeight = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            double dScribeWidth = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width - this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Width;
            double dScribeHeight = this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height - this.recipe.SetupParamSetting.MapDieData.MapDieDataParam.DieSize.Height;
            Log.Info(this, "InitScanObject", "Row:{0}, Col:{1}, dieWidth:{2}, dieHeight:{3}, scribeWidth:{4}, scribeHeight:{5}", m_Inspect_Row, m_Inspect_Col, dWidth, dHeight, dScribeWidth, dScribeHeight);
            Storm.Die.Die2DieDataManagement.GetInstance().Task_status = Storm.Die.InspectTaskStatus.Run;
            int LampMode = 0;
            I3DCamera m3dCamera = PluginProvider.QueryPlugin<AT.Products.Devices.I3DCamera>();
            if (null == m3dCamera)
            {
                Log.Error(this, "Die2DieInspectUnit", "no 3d camera");
                return;
            }
            // The Y bin is read once from the camera and passed unchanged to the scan object.
            int yBin = m3dCamera.GetYBin();
            StormCore.StormInspectEx m_Vision_Core = new StormCore.StormInspectEx();
            if (m_Vision_Core == null)
            {
                Log.Error(this, "Die2DieInspectUnit", "Die2DieInspectUnit Run error: {0}", new object[] { "m_Vision_Core is null." });
                return;
            }
            m_Vision_Core.SetInspectMode((int)this.recipe.InspectSetupPara.InspectMode);
            Log.Info(this, "InitScanObject", "m_Inspect_Row={0}, m_Inspect_Col={1}", m_Inspect_Row, m_Inspect_Col);
            if (Storm.Die.EnumInspectMode.Image == Storm.Die.Die2DieDataManagement.GetInstance().InspectMode)
            {
                //这里没有三维相机曝光时间以及背光的参数
                Log.Info(this, "InitScanObject", "recipe.IsFront:{0}, recipe.WaferShape:{1} ", this.recipe.SetupParamSetting.WaferSetting.InspectCraft, this.recipe.SetupParamSetting.WaferSetting.WaferShape);

                int InspectMode = 1; //巡检方向
                InspectMode = Convert.ToInt32(this.recipe.SetupParamSetting.WaferSetting.WaferInspectMode);
                InspectMode = 4;
                // UM shapes pass 3D mode and yBin straight to the SquareD2DScanObjectCircleS
                // constructor. Other shapes build a SquareD2DScanObject and then switch it to 3D
                // through Set3DMode.
                if (WaferShape.UMShape == this.recipe.SetupParamSetting.WaferSetting.WaferShape || WaferShape.UMShape99 == this.recipe.SetupParamSetting.WaferSetting.WaferShape)
                {
                    Storm.Die.StripInspectManagement.GetInstance().Left_shift_pixel = 0;
                    Storm.Die.StripInspectManagement.GetInstance().Right_shift_pixel = 0;
                    Storm.Die.Die2DieDataManagement.GetInstance().Img_size = new Size(camera_line_3d.CurrentSize.Width, camera_line_3d.CurrentSize.Height);
                    Storm.Die.Die2DieDataManagement.GetInstance().MScanObject = new Storm.Die.SquareD2DScanObjectCircleS(this.recipe, this.ListScanField, this.recipe.ID,
                         ref m_Inspect_Row, m_Inspect_Col, m_StripCount4Die_Step, m_Inspect_Die_Row, m_Inspect_Die_Col, dWidth, dHeight, dScribeWidth, dScribeHeight,
                        camera_line_3d.CurrentSize.Width, camera_line_3d.CurrentSize.Height, scanningSetting.OverlayX, scanningSetting.OverlayY, this.recipe.InspectSetupPara.DefectThrd, this.defect_image_path,
                         this.recipe.InspectSetupPara.FilterKernel, this.flowSetting.PicCountInBatch, this.ListScanFieldCircle,
                          InspectMode, this.recipe.InspectSetupPara.DefectResolution, m_StripCount4Die_Step, LampMode, true, yBin);
                }
                else
                {
                    Storm.Die.StripInspectManagement.GetInstance().Left_shift_pixel = 0;
                    Storm.Die.StripInspectManagement.GetInstance().Right_shift_pixel = 0;
                    Storm.Die.Die2DieDataManagement.GetInstance().Img_size = new Size(camera_line_3d.CurrentSize.Width, camera_line_3d.CurrentSize.Height);
                    Storm.Die.Die2DieDataManagement.GetInstance().MScanObject = new Storm.Die.SquareD2DScanObject(this.recipe, this.recipe.ID, ref m_Inspect_Row, m_Inspect_Col, m_StripCount4Die_Step, m_Inspect_Die_Row, m_Inspect_Die_Col,
                           dWidth, dHeight, dScribeWidth, dScribeHeight,
                           camera_line_3d.CurrentSize.Width, camera_line_3d.CurrentSize.Height, scanningSetting.OverlayX, scanningSetting.OverlayY, this.recipe.InspectSetupPara.DefectThrd, this.defect_image_path,
                          this.recipe.InspectSetupPara.FilterKernel, this.flowSetting.PicCountInBatch, this.ListScanField,
                          InspectMode, this.recipe.InspectSetupPara.DefectResolution, m_StripCount4Die_Step, LampMode);

                    // Set3DMode runs after the assignment, so it acts on the scan object just
                    // stored.
                    Storm.Die.Die2DieDataManagement.GetInstance().MScanObject.Set3DMode(true, yBin);
                }
            }
        }

        /// <summary>
        /// Dispatches on InspectCraft to the picture or the 3D start point setup.
        /// </summary>
        private void InitStartPoint()
        {
            if (this.recipe.SetupParamSetting.WaferSetting.InspectCraft != InspectCraft.D2D_3D)
            {
                this.InitStartPointPicture();
            }
            else
            {
                this.InitStartPoint3D();
            }
        }
    }
}
