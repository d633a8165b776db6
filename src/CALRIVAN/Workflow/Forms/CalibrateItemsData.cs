using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using AT.Workflow.Forms;
using ATX.Globalization;

namespace CALRIVAN.Workflow.Forms
{
    /// <summary>
    /// Parameters of the FormCalibrateManager items, shown in its property grid and kept in the Cache
    /// under "CalibrateItems." plus the item name.
    /// </summary>
    [Serializable]
    public class LensSizeData : OrthogonalityData
    {
    }

    /// <summary>TestResult is the stage distance of one camera pixel (um).</summary>
    [Serializable]
    public class PixelSizeData : OrthogonalityData
    {
    }

    [Serializable]
    public class LenDistortionData
    {
    }

    [Serializable]
    public class Camera_with_mask_orthData
    {
    }

    [Serializable]
    public class LCam_with_SCam_DegreeData
    {
    }

    [Serializable]
    public class LCam_with_SCam_OffsetData
    {
    }

    [Serializable]
    public class Stage_zoomData
    {
    }

    [Serializable]
    public class Theta_with_XY_OffsetData
    {
    }

    /// <summary>
    /// Chuck flatness: a StepOfTest.Width x StepOfTest.Height grid of stage Z readings over a wafer of
    /// WaferSize inches, waiting Sleep ms after each move. Result holds the table of the last run.
    /// </summary>
    [Serializable]
    public class Chunk_flatnessData : ParameterCheck
    {
        public Size StepOfTest { get; set; } = new Size(5, 5);
        public int Sleep { get; set; } = 500;
        public int WaferSize { get; set; } = 8;

        [Browsable(false)]
        [field: NonSerialized]
        public DataTable Result { get; set; }

        public void CheckParamerter()
        {
            if (StepOfTest.Width < 1 || StepOfTest.Height < 1 || WaferSize < 1 || Sleep < 0)
                throw new Exception(RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.NoParameter", "StepOfTest / WaferSize / Sleep"));
        }
    }
}
