/*
 * Holds one wafer's inspection results as a two-dimensional grid of DieData indexed by row and
 * column, where a null cell is a position that needs no inspection. The recipe constructor and
 * Reset build the grid from the recipe's pitch fields: each field marked for inspection gets a
 * zeroed die that starts as fine, and the stripe progress and timing fields are reset. The copy
 * constructor rebuilds the grid from another instance, copying each inspect die's images, defect
 * items and OK-die results one field at a time. The aggregate properties walk the whole grid on
 * every read to count inspected dies, defective dies, defects and defect area. A static
 * dictionary, shared by all instances, maps defect type numbers to "display name|unit description"
 * strings. It is refilled from, or first written to, defect.ini each time the recipe constructor
 * runs, and GetDefectDesc splits those strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using AT.Exposure;
using ProductSetupRecipe = AT.Exposure.Recipes.ProductSetupRecipe;
using AlignmentPitch = AT.Exposure.Pitchs.AlignmentPitch;
using AT.Misc;
using System.IO;
using AT.Exposure.Data;

namespace Storm.Defect
{   
    /// <summary>
    /// 一片晶圆的DataArray
    /// </summary>
    [Serializable]
    public class WaferDefectData
    {   
        #region 晶圆总计缺陷信息

        //当前的晶圆的Task名
        private string task_name;
        /// <summary>
        /// Only the recipe constructor assigns this; Reset keeps the old name and the copy
        /// constructor leaves it null.
        /// </summary>
        public string TaskName
        {
            get { return task_name; }
            set { task_name = value; }
        }
        //这一片的晶圆 的大小已经初始化已经创建，只是还没有拷贝数据
        private DieData[,] dieArray = null;
        //DieArray 保存每片晶圆上的信息
        public DieData[,] DieArray
        {
            // The setter swaps the grid without touching FieldRows, FieldCols or the modify flags,
            // and TotalInspectedDie loops by FieldRows and FieldCols, so a caller assigning a grid
            // of a different size must update those fields as well.
            get{ return dieArray;}
            set { dieArray = value; }
        }
        /// <summary>
        /// One flag per grid row and one per grid column, allocated together with the grid and
        /// starting false; this class never sets them, so their meaning comes from callers.
        /// </summary>
        public bool[] ModifyFlagRow = null;
        public bool[] ModifyFlagCol = null;
        /// <summary>
        /// X轴方向上的索引取值: Start = 0; End = MaxCol - 1。
        /// </summary>
        public int FieldRows = 0;

        /// <summary>
        /// Y轴方向上的索引取值：Start = 0; End = MaxRow - 1.
        /// </summary>
        public int FieldCols = 0;
        //开始量测的时间
        public DateTime timeBeginInspect;
        /// <summary>
        /// Both spans are set to TimeSpan.Zero by the recipe constructor and by Reset, and nothing
        /// in this class advances them.
        /// </summary>
        public TimeSpan timeSpanInspected;
        public TimeSpan timeSpanRemain;
        
        /// <summary>
        /// Read-only access by grid position, with the row as the first dimension and the column as
        /// the second.
        /// </summary>
        public DieData this[int row, int col]
        {
            get
            {
                // Out-of-range indices give null instead of an exception, the same result as an
                // empty cell; for example, on a 5x8 grid both [5,0] and [0,-1] return null.
                if (row < 0 || row >= dieArray.GetLength(0) ||
                    col < 0 || col >= dieArray.GetLength(1))
                {
                    return null;
                }
                else
                {
                    return dieArray[row, col];
                }
            }
        }
        /// <summary>
        /// 当前晶圆上总的缺陷数
        /// </summary>
        /// <returns></returns>
        public int TotalDefectCount
        { 
            get
            {
                int nTotal = 0;
                // foreach over a two-dimensional array visits every cell in row-major order,
                // including the null cells skipped below.
                foreach (var pDie in dieArray)
                {
                    if (pDie == null)
                    {//null代表拼版中没有需要量测的DIE
                        continue; 
                    }
                    // A die counts only if it is an inspect die, is not fine, and has received at
                    // least one picture. For example, with dies of DefectCount 4 (not fine, 2
                    // pictures), 3 (not fine, 0 pictures) and 5 (fine), the total is 4.
                    if (pDie.IsInspectDie && (pDie.IsFine == false) && pDie.ReceivedPicCount > 0)
                        nTotal += pDie.DefectCount;
                }
                return nTotal;
            }
        }
        /// <summary>
        /// 缺陷DIE数量
        /// </summary>
        public int TotalDefectDie
        {
            get
            {
                int nTotal = 0;
                foreach (var pDie in dieArray)
                {
                    if (pDie == null)
                    {//null代表拼版中没有需要量测的DIE
                        continue; 
                    }
                    // Uses the same filter as TotalDefectCount, but adds one per die instead of
                    // the die's DefectCount, so the two totals always cover the same set of dies.
                    if (pDie.IsInspectDie && (pDie.IsFine == false) && pDie.ReceivedPicCount > 0)
                        nTotal++;
                }
                return nTotal;
            }
        }
        /// <summary>
        /// 已量测完毕的颗粒数
        /// </summary>
        /// <returns></returns>
        public int TotalInspectedDie
        {
            get
            {
                int nTotal = 0;
                // Bounded by FieldRows and FieldCols instead of the array lengths; both
                // constructors and Reset set these equal to the grid dimensions.
                for (int r = 0; r < this.FieldRows; r++)
                {
                    for (int c = 0; c < this.FieldCols; c++)
                    {
                        DieData pDieData = dieArray[r, c];
                        if (pDieData == null)
                        {//这个位置上没有颗粒或者OK颗粒为不显示点击的颗粒
                            continue;
                        }
 
                        // Counts a die once any picture has arrived, whether or not it is fine. In
                        // the example above, two of the three dies count, because the die with 0
                        // pictures does not.
                        if (pDieData.IsInspectDie && (pDieData.ReceivedPicCount > 0))
                            nTotal++;
                    }
                }
                return nTotal;
            }
 
        }
        /// <summary>
        /// 需要量测的颗粒总数
        /// </summary>
        public int TotalNeedToInspectDie
        {
            get
            {
                int nTotal = 0;
                foreach (var pDie in dieArray)
                {
                    if (pDie == null)
                    {//null代表拼版中没有需要量测的DIE
                        continue; 
                    }
                    // Counts every inspect die whether or not it has pictures, so it serves as the
                    // denominator against TotalInspectedDie. Every die that the recipe constructor
                    // and Reset create has IsInspectDie set.
                    if (pDie.IsInspectDie)
                        nTotal++;
                }
                return nTotal;
            }
        }
        /// <summary>
        /// 总计缺陷面积
        /// </summary>
        public float TotalDefectAreaInUm
        {
            get
            {
                float fTotal = 0f;
                foreach (var pDie in dieArray)
                {
                    if (pDie == null)
                    {//null代表拼版中没有需要量测的DIE
                        continue; 
                    }
                    // Applies the same filter as TotalDefectCount and sums each qualifying die's
                    // float DefectArea.
                    if (pDie.IsInspectDie && (pDie.IsFine == false) && pDie.ReceivedPicCount > 0)
                        fTotal += pDie.DefectArea;
                }
                return fTotal;
            }
        }
        
        /// <summary>
        /// 正在量测的DIE
        /// </summary>
        public int CurrentProcFieldRowMax
        {
            get { return _currentProcFieldRowMax; }
            set { _currentProcFieldRowMax = value; }
        }
        public int CurrentProcFieldColMax
        {
            get { return _currentProcFieldColMax; }
            set { _currentProcFieldColMax = value; }
        }
        // 存放缺陷定义的缓存
        private static Dictionary<int, string> m_dictDefectDefine = new Dictionary<int, string>();

        /// <summary>
        /// 增量量的话就是当前正在量测的Die，, 全量就是所有需要量测的。
        /// </summary>
        private int _currentProcFieldRowMax = 0;
        /// <summary>
        /// Both markers are set to -1, below any valid index, by the constructors and Reset, and
        /// remain there until a caller assigns them.
        /// </summary>
        private int _currentProcFieldColMax = 0;

        #endregion



        /// <summary>
        /// Both constructors and Reset overwrite this: the recipe path sets it to 0, and the copy
        /// path takes the source's value.
        /// </summary>
        private int curProcessedMaxStripeNo = 0;
        /// <summary>
        /// 表示已经处理过的最大行号，其随图片处理而增加，如果表示为-1，那么表示还没有处理过任何图象，否则，所有小于等于该行号的条带都由于被处理过而可能会显示出来。
        /// </summary>
        public int CurProcessedMaxStripeNo
        {
            get { return curProcessedMaxStripeNo; }
            set { curProcessedMaxStripeNo = value; }
        }

        //需要总共采集的条带数量
        private int requiredScanStripeCnt;
        /// <summary>
        /// No constructor or Reset assigns this, so it keeps its default of 0, or the value from
        /// before a Reset, until a caller sets it. GetInspecedPercent reads it.
        /// </summary>
        public int RequiredScanStripeCnt
        {
            get { return requiredScanStripeCnt; }
            set { requiredScanStripeCnt = value; }
        }
        //已经采集完的条带数量
        int finishedStripeCnt;
        public int FinishedStripeCnt
        {
            get { return finishedStripeCnt; }
            set { finishedStripeCnt = value; }
        }
        
        /// <summary>
        /// Builds an empty result grid for a new inspection from the alignment recipe and reloads
        /// the shared defect-definition dictionary.
        /// </summary>
        public WaferDefectData(string tskName, AT.Products.Recipes.IAlignmentRecipe _recipe)
        {
            int totalRow = 1;
	        int totalCol = 1;

            // A direct cast, so any IAlignmentRecipe that is not a ProductSetupRecipe throws
            // InvalidCastException here.
            ProductSetupRecipe recipe = (ProductSetupRecipe)_recipe;

	        // The grid size comes from the recipe's pitch table, and every p.Row and p.Col visited
	        // below must fall inside it.
	        totalRow = recipe.Pitchs.TotalRow;
	        totalCol = recipe.Pitchs.TotalCol;

            dieArray = new DieData[totalRow, totalCol];
            ModifyFlagRow = new bool[totalRow];
            ModifyFlagCol = new bool[totalCol];

            CurrentProcFieldRowMax = -1;
            CurrentProcFieldColMax = -1;

            this.FieldRows = totalRow;
            this.FieldCols = totalCol;

            // A new inspection starts with no finished stripes.
            FinishedStripeCnt = 0;
            CurProcessedMaxStripeNo = 0;

            Array.Clear(ModifyFlagRow, 0, totalRow);
            Array.Clear(ModifyFlagCol, 0, totalCol);

            if (recipe == null)
                return;

            // The scan pixel size and pitch size are read once and assigned to every die created
            // in the loop below.
            SizeD scanSize = new SizeD(((ProductSetupRecipe)_recipe).InspectSetupPara.SizeScanPixel.Width,
                ((ProductSetupRecipe)_recipe).InspectSetupPara.SizeScanPixel.Height);
            SizeD pitchSize = new SizeD(recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width, recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height);

            // Each element of the inner arrays is cast to AlignmentPitch by the typed foreach, so
            // a field of any other type throws InvalidCastException.
            foreach (AT.Exposure.Pitchs.PitchField[] pitchFields in recipe.Pitchs)
            {
                foreach (AlignmentPitch p in pitchFields)
                {
                    // Only fields that need inspection get a DieData; every other cell stays null,
                    // and the totals and the copy constructor skip those cells.
                    if(p.InspectRequired)
                    {
                        // Each die starts fine, with no defects and no pictures, so it adds
                        // nothing to the defect totals until results arrive.
                        DieData die = new DieData(p.Row, p.Col);
                        die.DefectArea = 0;
                        die.DefectCount = 0;
                        die.IsFine = true;
                        die.IsInspectDie = true;
                        die.ReceivedPicCount = 0;
                        die.ScanLensPixelSize = scanSize;
                        die.PitchSize = pitchSize;

                        dieArray[p.Row, p.Col] = die;
                    }
                }
            }

            this.TaskName = tskName;
            // Marks the inspection start and clears the elapsed and remaining spans.
            this.timeBeginInspect = DTime.Now;
            this.timeSpanInspected = TimeSpan.Zero;
            this.timeSpanRemain = TimeSpan.Zero;

            // Refills the static dictionary, which affects GetDefectDesc for every instance;
            // neither Reset nor the copy constructor calls this.
            InitDefectDefine();         
        }
 
        /// <summary>
        /// Builds a separate instance by recreating each inspect die of the source and copying its
        /// images, defects and OK-die results field by field.
        /// </summary>
        public WaferDefectData(WaferDefectData _SrcWaferData)
        {
            // With no source or no source grid, the method returns with every field at its default
            // and the grid left null.
            if (_SrcWaferData == null || _SrcWaferData.DieArray == null) return;

            int totalRow = _SrcWaferData.FieldRows;
            int totalCol = _SrcWaferData.FieldCols;

            dieArray = new DieData[totalRow, totalCol];
            ModifyFlagRow = new bool[totalRow];
            ModifyFlagCol = new bool[totalCol];

            // The processing markers go back to -1, but the stripe counters below are taken from
            // the source.
            CurrentProcFieldRowMax = -1;
            CurrentProcFieldColMax = -1;

            this.FieldRows = totalRow;
            this.FieldCols = totalCol;

            FinishedStripeCnt = _SrcWaferData.FinishedStripeCnt;
            CurProcessedMaxStripeNo = _SrcWaferData.CurProcessedMaxStripeNo;

            Array.Clear(ModifyFlagRow, 0, totalRow);
            Array.Clear(ModifyFlagCol, 0, totalCol);

            DieData[,] pSrcDieData = _SrcWaferData.DieArray;
            foreach (var pSrc in pSrcDieData)
            {
                if (pSrc == null)
                {//这个位置上没有颗粒或者OK颗粒为不显示点击的颗粒
                    continue;
                }

                // Dies with IsInspectDie false are skipped, so the copy holds only inspect dies
                // and has nulls everywhere else.
                if (pSrc.IsInspectDie == false)
                {
                    continue;
                }

                // DefectArea, DefectCount and ReceivedPicCount are set to zero here instead of
                // copied, while IsFine and IsInspectDie come from the source.
                DieData pDest = new DieData(pSrc.Row, pSrc.Col);
                pDest.DefectArea = 0;
                pDest.DefectCount = 0;
                pDest.IsFine = pSrc.IsFine;
                pDest.IsInspectDie = pSrc.IsInspectDie;
                pDest.ReceivedPicCount = 0;
                // Fresh size values are built from the source's width and height.
                pDest.ScanLensPixelSize = new SizeD(pSrc.ScanLensPixelSize.Width, pSrc.ScanLensPixelSize.Height);
                pDest.PitchSize = new SizeD(pSrc.PitchSize.Width, pSrc.PitchSize.Height);

                foreach (var pSrcPic in pSrc.Images)
                {
                    DefectImageInfo pDestPic = new DefectImageInfo();
                    pDestPic.DefectImage_guid = pSrcPic.DefectImage_guid;
                    pDestPic.DefectImage_path = pSrcPic.DefectImage_path;
                    // Each grid is rebuilt from its Rows and Cols values alone.
                    pDestPic.GridInDie = new Storm.Grid(pSrcPic.GridInDie.Rows, pSrcPic.GridInDie.Cols);
                    pDestPic.GridInGlobal = new Storm.Grid(pSrcPic.GridInGlobal.Rows, pSrcPic.GridInGlobal.Cols);
                    pDestPic.IsLastImage = pSrcPic.IsLastImage;
                    pDestPic.IsNonInspect = pSrcPic.IsNonInspect;
                    pDestPic.Pic_stripe = pSrcPic.Pic_stripe;
                    //拷贝数据
                    foreach (var pSrcDef in pSrcPic.ListDefects)
                    {
                        DefectItem pDestDef = new DefectItem();
                        pDestDef.Id = pSrcDef.Id;
                        pDestDef.CircleDiameter_Pixel = pSrcDef.CircleDiameter_Pixel;
                        pDestDef.CircleDiameter_um = pSrcDef.CircleDiameter_um;
                        pDestDef.Circularity = pSrcDef.Circularity;
                        pDestDef.DefectGuid = pSrcDef.DefectGuid;
                        pDestDef.Defect_gray_avg = pSrcDef.Defect_gray_avg;
                        pDestDef.Defect_Pos_In_Stage = new PointD(pSrcDef.Defect_Pos_In_Stage.X, pSrcDef.Defect_Pos_In_Stage.Y);
                        pDestDef.Defect_Pos_Relative = new PointD(pSrcDef.Defect_Pos_Relative.X, pSrcDef.Defect_Pos_Relative.Y);
                        pDestDef.Defect_rect_In_Pic = new Rectangle(pSrcDef.Defect_rect_In_Pic.X, pSrcDef.Defect_rect_In_Pic.Y,
                            pSrcDef.Defect_rect_In_Pic.Width, pSrcDef.Defect_rect_In_Pic.Height);
                        pDestDef.Defect_size_area = pSrcDef.Defect_size_area;
                        pDestDef.Defect_size_diagonal = pSrcDef.Defect_size_diagonal;
                        pDestDef.Defect_size_Px = pSrcDef.Defect_size_Px;
                        pDestDef.Defect_state = pSrcDef.Defect_state;
                        pDestDef.Defect_type = pSrcDef.Defect_type;
                        pDestDef.Defect_user_type = pSrcDef.Defect_user_type;
                        pDestDef.FindEdgeOK = pSrcDef.FindEdgeOK;
                        pDestDef.MeasResultEnd = new Point(pSrcDef.MeasResultEnd.X, pSrcDef.MeasResultEnd.Y);
                        pDestDef.MeasResultOK = pSrcDef.MeasResultOK;
                        pDestDef.MeasResultStart = new Point(pSrcDef.MeasResultStart.X, pSrcDef.MeasResultStart.Y);
                        pDestDef.MeasureDistance = pSrcDef.MeasureDistance;
                        pDestDef.MeasureType = pSrcDef.MeasureType;
                        pDestDef.ReferenceValue = pSrcDef.ReferenceValue;
                        pDestPic.AddDefectToPic(pDestDef);
                    }//拷贝数据
                    // OK-die results copy their identity, geometry and type fields. The
                    // measurement fields are forced instead: MeasResultOK becomes true, the start
                    // point becomes empty, distance and reference value become 0, and the type
                    // becomes NoneTest. MeasResultEnd is still copied from the source.
                    foreach(var pGood in pSrcPic.ListOKDie)
                    {
                        DefectItem pDestDef = new DefectItem();
                        pDestDef.Id = pGood.Id;
                        pDestDef.CircleDiameter_Pixel = pGood.CircleDiameter_Pixel;
                        pDestDef.CircleDiameter_um = pGood.CircleDiameter_um;
                        pDestDef.Circularity = pGood.Circularity;
                        pDestDef.DefectGuid = pGood.DefectGuid;
                        pDestDef.Defect_gray_avg = pGood.Defect_gray_avg;
                        pDestDef.Defect_Pos_In_Stage = new PointD(pGood.Defect_Pos_In_Stage.X, pGood.Defect_Pos_In_Stage.Y);
                        pDestDef.Defect_Pos_Relative = new PointD(pGood.Defect_Pos_Relative.X, pGood.Defect_Pos_Relative.Y);
                        pDestDef.Defect_rect_In_Pic = new Rectangle(pGood.Defect_rect_In_Pic.X, pGood.Defect_rect_In_Pic.Y,
                            pGood.Defect_rect_In_Pic.Width, pGood.Defect_rect_In_Pic.Height);
                        pDestDef.Defect_size_area = pGood.Defect_size_area;
                        pDestDef.Defect_size_diagonal = pGood.Defect_size_diagonal;
                        pDestDef.Defect_size_Px = pGood.Defect_size_Px;
                        pDestDef.Defect_state = pGood.Defect_state;
                        pDestDef.Defect_type = pGood.Defect_type;
                        pDestDef.Defect_user_type = pGood.Defect_user_type;
                        pDestDef.FindEdgeOK = pGood.FindEdgeOK;
                        pDestDef.MeasResultEnd = new Point(pGood.MeasResultEnd.X, pGood.MeasResultEnd.Y);
                        pDestDef.MeasResultOK = true;
                        pDestDef.MeasResultStart = new Point();
                        pDestDef.MeasureDistance = 0;
                        pDestDef.MeasureType = enMeasureType.NoneTest;
                        pDestDef.ReferenceValue = 0;
                        pDestPic.AddGoodDIEResult(pDestDef);
                    }

                    pDest.AddDefectImage(pDestPic);
                }//拷贝颗粒中的缺陷图片信息
                // The copied die goes back to its own Row and Col, which must lie within the
                // source's FieldRows and FieldCols.
                dieArray[pSrc.Row, pSrc.Col] = pDest;
            }//拷贝晶圆上的颗粒数
        }
      
        //当晶圆信息发生变化时需要初始化
        public void Reset(AT.Products.Recipes.IAlignmentRecipe _recipe)
        {
            // Rebuilds the grid the same way as the recipe constructor, with three differences:
            // the size comes from recipe.TotalRow and recipe.TotalCol, each die gets its own Clone
            // of the scan and pitch sizes, and TaskName and the defect dictionary are left as they
            // are.
            int totalRow = 1;
            int totalCol = 1;

            ProductSetupRecipe recipe = (ProductSetupRecipe)_recipe;
            totalRow = recipe.TotalRow;
            totalCol = recipe.TotalCol;

            CurrentProcFieldRowMax = -1;
            CurrentProcFieldColMax = -1;

            this.FieldRows = totalRow;
            this.FieldCols = totalCol;

            FinishedStripeCnt = 0;
            CurProcessedMaxStripeNo = 0;

            // The new grid and flag arrays replace the old ones, so all earlier die results are
            // dropped from this instance.
            dieArray = new DieData[totalRow, totalCol];
            ModifyFlagRow = new bool[totalRow];
            ModifyFlagCol = new bool[totalCol];

            Array.Clear(ModifyFlagRow, 0, totalRow);
            Array.Clear(ModifyFlagCol, 0, totalCol);

            if (recipe == null)
                return;

            SizeD scanSize = ((ProductSetupRecipe)_recipe).InspectSetupPara.SizeScanPixel;
            SizeD pitchSize = new SizeD(recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Width, recipe.SetupParamSetting.MapDieData.MapDieDataParam.PitchSize.Height);

            foreach (AT.Exposure.Pitchs.PitchField[] pitchFields in recipe.Pitchs)
            {
                foreach (AlignmentPitch p in pitchFields)
                {
                    if (p.InspectRequired)
                    {
                        DieData die = new DieData(p.Row, p.Col);
                        die.DefectArea = 0;
                        die.DefectCount = 0;
                        die.IsFine = true;
                        die.IsInspectDie = true;
                        die.ReceivedPicCount = 0;
                        // Each die receives its own copy of the sizes instead of the shared
                        // values.
                        die.ScanLensPixelSize = scanSize.Clone();
                        die.PitchSize = pitchSize.Clone();

                        dieArray[p.Row, p.Col] = die;
                    }
                }
            }

            // The start time is stamped again, so elapsed time is measured from the Reset.
            this.timeBeginInspect = DTime.Now;
            this.timeSpanInspected = TimeSpan.Zero;
            this.timeSpanRemain = TimeSpan.Zero;
        }
        /// <summary>
        /// 获取当前的百分比大小
        /// </summary>
        /// <returns></returns>
        public float GetInspecedPercent()
        {
            // The +1 in the denominator keeps a count of 0 from dividing by zero. For example,
            // with 9 of 9 stripes finished the result is 90.0, and with RequiredScanStripeCnt at 0
            // the result is FinishedStripeCnt times 100.
            return (float)((FinishedStripeCnt * 100.0) / (RequiredScanStripeCnt+1));
        }

        /// <summary>
        /// 初始化缺陷类型及其定义:第一个字段是缺陷表示
        /// </summary>
        /// <returns></returns>
        private int InitDefectDefine()
        {
            // The dictionary is static, so clearing and refilling it changes the descriptions
            // every instance sees.
            m_dictDefectDefine.Clear();
            string defDefinePath = Path.Combine(AT.Global.DataPath, "defect.ini");
            // Built-in defaults, each stored as display name, then '|', then the unit or measure
            // description; key 0 holds the OK-die entry.
            m_dictDefectDefine[0] = "OK DIE|-";
            m_dictDefectDefine[(int)DefectType.DefType_DieLost] = "DIE丢失|-";
            m_dictDefectDefine[(int)DefectType.DefType_Partical] = "颗粒|面积(um^2)/灰度";
            m_dictDefectDefine[(int)DefectType.DefType_Scratch] = "划痕|面积(um^2)/灰度";
            m_dictDefectDefine[(int)DefectType.DefType_Chip] = "崩边|面积(um^2)/灰度";
            m_dictDefectDefine[(int)DefectType.DefType_Crack] = "破裂|面积(um^2)/灰度";
            m_dictDefectDefine[(int)DefectType.DefType_PositionDeviate] = "位置偏差|长度(um)";
            m_dictDefectDefine[(int)DefectType.DefType_RoundDeviate] = "圆形偏差|直径(um)/圆度(%)";
            m_dictDefectDefine[(int)DefectType.DefType_BumpDefect] = "Bump缺陷|高度(um)";
            m_dictDefectDefine[(int)DefectType.DefType_Partical2] = "颗粒|面积(um^2)/边长(um)";
            m_dictDefectDefine[(int)DefectType.DefType_Signature] = "字符缺陷|-";
            m_dictDefectDefine[(int)DefectType.DefType_Others] = "其它|-";
            // 如果没有缺陷定义的话，就生成这个文件，有定义的话，就加载这个文件
            if (!File.Exists(defDefinePath))
            {
                // When the file is missing, the defaults are written out in Unicode encoding, one
                // INI section per dictionary key, and the dictionary keeps those defaults.
                StreamWriter defWriter = new StreamWriter(defDefinePath, false, Encoding.Unicode);
                foreach (KeyValuePair<int, string> kv in m_dictDefectDefine)
                {
                    string sec = kv.Key.ToString();
                    string keyValue = kv.Value;
                    string[] strAry = keyValue.Split('|');
                    // An entry without a '|' would be skipped, but every default written here
                    // contains one.
                    if (strAry.Length < 2)
                        continue;
                    DefectType defType = (DefectType)kv.Key;
                    // For key K, this writes the section [K], the enum name as Defect_Type, and
                    // the two halves of the value. WriteLine("\r\n") then emits two line breaks,
                    // which leaves blank lines between sections.
                    defWriter.WriteLine(string.Format("[{0}]",sec));
                    defWriter.WriteLine(string.Format("Defect_Type = {0}", defType.ToString()));
                    defWriter.WriteLine(string.Format("Defect_Show_Name = {0}", strAry[0]));
                    defWriter.WriteLine(string.Format("Defect_Show_Desc = {0}", strAry[1]));
                    defWriter.WriteLine("\r\n");
                }
                defWriter.Flush();
                defWriter.Close();
                defWriter.Dispose();
            }
            else
            {//加载本地的缺陷文件
                // When the file exists, its entries override the built-in defaults set above.
                IniFileHelper fileHelper = new IniFileHelper(defDefinePath);

                // Only sections named by a DefectType value's number are read; sections with any
                // other number are ignored.
                Array enumArray = Enum.GetValues(typeof(DefectType));
                foreach (var item in enumArray)
                {
                    int index = (int)item;
                    string defName = fileHelper.GetIniString(index.ToString(), "Defect_Show_Name", "");
                    string defDesc = fileHelper.GetIniString(index.ToString(), "Defect_Show_Desc", "");
                    // An entry overrides the default only when both its name and its description
                    // are non-empty. For example, a section with a name but an empty
                    // Defect_Show_Desc keeps the built-in text.
                    if (!string.IsNullOrEmpty(defName) && !string.IsNullOrEmpty(defDesc))
                    {
                        string showName = defName + "|" + defDesc;
                        m_dictDefectDefine[index] = showName;
                    }
                }
            }
            // Returns 0 on both the write and the load path.
            return 0;
        }

        /// <summary>
        /// 根据缺陷类型，然后查找对应的描述
        /// </summary>
        /// <returns></returns>
        public static void GetDefectDesc(DefectType _defType, ref string strDefDesc, ref string strUnitDesc)
        {//查询本地文件中的名称描述
            string defShow = "";
            // An unknown type sets both outputs to the enum name. This happens for every type
            // while the dictionary is empty, that is, before any recipe constructor has run.
            if(!m_dictDefectDefine.TryGetValue((int)_defType, out defShow))
            {
                strDefDesc = _defType.ToString();
                strUnitDesc = _defType.ToString();
            }
            else
            {
                string[] defParams = defShow.Split('|');
                // A name containing '|' shifts the parts: a loaded name "A|B" with description "C"
                // yields "A" as the name and "B" as the unit description.
                if (defParams.Length < 2)
                    return;
                strDefDesc = defParams[0];
                strUnitDesc = defParams[1];
            }
        }
    }
}
