// Stand-in for the settings a product set-up recipe holds (AT.Exposure.Recipes): wafer, manual alignment and die
// map data, inspection parameters, map layout options, alignment patterns and the golden die. Plain storage.
using System;
using System.Collections.Generic;
using System.Drawing;
using AT.Exposure.Pitchs;
using AT.Misc;
using AT.Products.Recipes;

namespace AT.Exposure.Recipes
{
    [Serializable]
    public partial class SetupParamSetting
    {
        public SetupParamSetting()
        {
            WaferSetting = new WaferSetting();
            ManAlignmentSetting = new ManAlignmentSetting();
            MapDieData = new MapDieData();
        }

        public string RecipeName { get; set; }

        public WaferSetting WaferSetting { get; set; }

        public ManAlignmentSetting ManAlignmentSetting { get; set; }

        public MapDieData MapDieData { get; set; }
    }

    [Serializable]
    public partial class WaferSetting
    {
        public WaferShape WaferShape { get; set; }

        public WaferStyle WaferStyle { get; set; }

        public InspectCraft InspectCraft { get; set; }

        public FocusMode FocusMode { get; set; }

        public Wafer_InspectMode WaferInspectMode { get; set; }

        public double SubstrateThickness { get; set; }

        public bool ScanWaferId { get; set; }

        public bool Pre_Calibration { get; set; }
    }

    [Serializable]
    public partial class ManAlignmentSetting
    {
        public ManAlignmentSetting()
        {
            RefPoint = new PointD();
        }

        /// <summary>Stage position (X, Y) of the reference die.</summary>
        public PointD RefPoint { get; set; }

        public double RefPointZ { get; set; }

        public double RotateAngle { get; set; }
    }

    [Serializable]
    public partial class MapDieData
    {
        public MapDieData()
        {
            MapDieDataParam = new MapDieDataParam();
        }

        public MapDieDataParam MapDieDataParam { get; set; }
    }

    [Serializable]
    public partial class MapDieDataParam
    {
        public MapDieDataParam()
        {
            FieldSize = new SizeD();
            PitchSize = new SizeD();
            DieSize = new SizeD();
        }

        public SizeD FieldSize { get; set; }

        public SizeD PitchSize { get; set; }

        public SizeD DieSize { get; set; }
    }

    [Serializable]
    public partial class InspectSetupPara
    {
        public InspectSetupPara()
        {
            SizeScanPixel = new SizeD();
            SizeScanPixel3D = new SizeD();
        }

        /// <summary>A lens of the "System Lens" settings.</summary>
        public string InspectLen { get; set; }

        public SizeD SizeScanPixel { get; set; }

        public SizeD SizeScanPixel3D { get; set; }

        public int InspectLampBrightness_T { get; set; }

        public int InspectLampBrightness_R { get; set; }

        public int InspectLampBrightness_Ring { get; set; }

        public int InspectLampBrightness_Dark { get; set; }

        public double InspectCamera_ExpuseTime { get; set; }

        public double AG { get; set; }

        public double DG { get; set; }

        public int DefectThrd { get; set; }

        public int FilterKernel { get; set; }

        public double DefectResolution { get; set; }

        public int BackGroundGray { get; set; }

        public int InspectMode { get; set; }

        public enInspectSpeed InspectSpeed { get; set; }

        public float YieldThreshold { get; set; }

        public float LotYieldThreshold { get; set; }

        public bool BreakScanYieldTooLow { get; set; }

        public bool BreakScanDefectMore { get; set; }

        public int BreakScanDefectNumber { get; set; }

        public int SaveOKDieImage { get; set; }

        public double ScanOffset { get; set; }

        public double ScanOffset_V { get; set; }
    }

    [Serializable]
    public partial class MapLayoutSetting
    {
        public MapLayoutSetting()
        {
            ShowBoundaryField = true;
            ShowInnerField = true;
            ShowOuterField = true;
        }

        public bool ShowBoundaryField { get; set; }

        public bool ShowInnerField { get; set; }

        public bool ShowOuterField { get; set; }

        public bool ShowFieldName { get; set; }

        public bool ShowFieldName_Logical { get; set; }

        public bool ShowStagePos { get; set; }

        /// <summary>Edge exclusion (mm) of a round wafer.</summary>
        public double Boundary { get; set; }

        public double Boundary_Square_Width { get; set; }

        public double Boundary_Square_Height { get; set; }

        public RecipeLayoutForm LayoutForm { get; set; }

        /// <summary>The reference die the stage position RefPoint belongs to.</summary>
        public PitchField RefField { get; set; }
    }

    [Serializable]
    public partial class AlignmentSetting
    {
        public AlignmentSetting()
        {
            FirstPitchPosition = new PointD();
            MarkOffset = new PointD();
            Dict_align_pattern = new Dictionary<string, Alignment_Pattern>();
        }

        public PointD FirstPitchPosition { get; set; }

        public PointD MarkOffset { get; set; }

        /// <summary>The alignment templates by key ("left", "right", "die", "left_coarse", ...).</summary>
        public Dictionary<string, Alignment_Pattern> Dict_align_pattern { get; set; }
    }

    [Serializable]
    public partial class Alignment_Pattern
    {
        public string Lens { get; set; }

        public Image Pattern { get; set; }

        public PointV RefPosition { get; set; }
    }

    [Serializable]
    public partial class GoldenSetting
    {
        /// <summary>Id of the golden die image kept with the recipe.</summary>
        public string GolenDieImgId { get; set; }
    }
}
