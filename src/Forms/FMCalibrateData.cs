using System;
using System.ComponentModel;
using System.Drawing;
using AT.Misc;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// Parameters and results of the fiducial-mark calibration chain, one group per chain link
    /// (edited in FormCalibrateTest's property grid, kept in the Cache under "FiducialMarkData").
    /// </summary>
    [Serializable]
    public class FMCalibrateData
    {
        [NonSerialized]
        private FMCalibrate head;

        /// <summary>First link of the last run; Apply walks the chain from here.</summary>
        [Browsable(false)]
        public FMCalibrate Head
        {
            get { return head; }
            set { head = value; }
        }

        public FMStepData CCDRatio { get; set; } = new FMStepData();
        public DMDRatioData DMDRatio { get; set; } = new DMDRatioData();
        public FMStepData CCDStage { get; set; } = new FMStepData();
        public CCDDMDCenterData CCDDMDCenter { get; set; } = new CCDDMDCenterData();
        public CCDDMDPrllelData CCDDMDPrllel { get; set; } = new CCDDMDPrllelData();
        public ChuckCenterData ChuckCenter { get; set; } = new ChuckCenterData();
    }

    /// <summary>
    /// What every link of the chain reads: whether it runs and applies, where the mark is, the mark
    /// image, how often it measures, and the result it stores.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FMStepData
    {
        public bool Skip { get; set; }
        public bool ApplyAfterCB { get; set; } = true;
        public PointD InitialPoint { get; set; } = new PointD();
        public Image PatternImage { get; set; }
        public int TestCount { get; set; } = 3;
        public PointD Result { get; set; } = new PointD();

        public override string ToString()
        {
            return Skip ? "Skip" : Convert.ToString(Result);
        }
    }

    [Serializable]
    public class DMDRatioData : FMStepData
    {
        public Image DisplayHImage { get; set; }
        public Image DisplayVImage { get; set; }
        /// <summary>Distance of the two marks of the H / V image in DMD pixels (X of H, Y of V).</summary>
        public PointD ImageHOffset { get; set; } = new PointD();
        public PointD ImageVOffset { get; set; } = new PointD();
    }

    [Serializable]
    public class CCDDMDCenterData : FMStepData
    {
        public Image CenterImage { get; set; }
    }

    [Serializable]
    public class CCDDMDPrllelData : FMStepData
    {
        public Image LeftImage { get; set; }
        public Image RightImage { get; set; }
        public Image BottomImage { get; set; }
        public Image TopImage { get; set; }
    }

    [Serializable]
    public class ChuckCenterData : FMStepData
    {
        public PointD InitialRightPoint { get; set; } = new PointD();
        /// <summary>Small R turn (degrees) for the rough circle fit.</summary>
        public double ChuckTinyRotate { get; set; } = 1;
        /// <summary>R turn (degrees) between the two marks whose midpoint is the centre.</summary>
        public double ChuckRotate { get; set; } = 180;
    }
}
