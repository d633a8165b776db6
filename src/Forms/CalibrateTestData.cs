/*
 * Calibration test parameters are checked here before a run. Each data class lists the images and
 * counts its test needs, and CheckParamerter throws on the first one that is missing or out of
 * range. The three overrides here call the base check first, so PatternImage is always tested
 * before their own fields. The shared CheckImage helper builds each error message.
 */
using System;
using System.Drawing;
using AT.Misc;
using ATX.Globalization;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// Parameters and result of one FormCalibrateTest run, edited in its property grid and kept in the
    /// Cache between openings. CheckParamerter throws when an image the test needs is missing.
    /// </summary>
    [Serializable]
    public abstract class CalibrateTestData : ParameterCheck
    {
        /// <summary>
        /// Each class here checks this image through the base CheckParamerter, while the other
        /// images below are checked only by the class that declares them.
        /// </summary>
        public Image PatternImage { get; set; }

        public PointD TestResult { get; set; } = new PointD();

        public virtual void CheckParamerter()
        {
            CheckImage(PatternImage, "PatternImage");
        }

        /// <summary>
        /// Throws a plain Exception whose localized NoParameter text is given the property name, so
        /// the user sees which grid field to fill. Only null is rejected.
        /// </summary>
        protected static void CheckImage(Image image, string name)
        {
            if (image == null)
                throw new Exception(RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.NoParameter", name));
        }
    }

    [Serializable]
    public class OrthogonalityData : CalibrateTestData
    {
        public PointD InitialPoint { get; set; } = new PointD();
        public int TestCount { get; set; } = 3;

        public override void CheckParamerter()
        {
            base.CheckParamerter();
            // A TestCount of zero or less is rejected after the image check; the default of 3
            // passes.
            if (TestCount < 1)
                throw new Exception(RX.GetString("AT.Workflow.FormCalibrationTool.FormCalibrateTest.NoParameter", "TestCount"));
        }
    }

    [Serializable]
    public class CCDoffDMDData : CalibrateTestData
    {
        public Image CenterImage { get; set; }

        public override void CheckParamerter()
        {
            base.CheckParamerter();
            CheckImage(CenterImage, "CenterImage");
        }
    }

    [Serializable]
    public class ParallelismData : CalibrateTestData
    {
        public Image LeftImage { get; set; }
        public Image RightImage { get; set; }
        public Image BottomImage { get; set; }
        public Image TopImage { get; set; }

        public override void CheckParamerter()
        {
            // The pattern image is checked first, then Left, Right, Bottom and Top in that order.
            // The first null throws, so with PatternImage set and both LeftImage and TopImage
            // null, the message names only LeftImage.
            base.CheckParamerter();
            CheckImage(LeftImage, "LeftImage");
            CheckImage(RightImage, "RightImage");
            CheckImage(BottomImage, "BottomImage");
            CheckImage(TopImage, "TopImage");
        }
    }
}
