// Stand-in for the auto alignment engine interface (AT.Products.Arithmetic).
using System;
using System.Collections.Generic;
using System.Drawing;
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Products.Recipes;

namespace AT.Products.Arithmetic
{
    public enum EnumAlignmentMoveDiePosition
    {
        Center,
        LeftTop,
        RightTop,
        LeftBottom,
        RightBottom,
        Spec
    }

    public enum EnumAlignmentEdgeDirection
    {
        Horizontal,
        Vertical
    }

    public partial class MachineVisionException : Exception
    {
    }

    /// <summary>An alignment step failed (the code telling which is not kept).</summary>
    public partial class AutoAlignmentException : Exception
    {
        public AutoAlignmentException(string message, int code)
            : base(message)
        {
        }
    }

    /// <summary>The calibration plugin (queried, not called).</summary>
    public partial interface ICalibrate : IPlugin
    {
    }

    /// <summary>Served for ICalibrate; receives no commands.</summary>
    public partial class CalibrateStandIn : DeviceStandIn, ICalibrate
    {
        public CalibrateStandIn()
            : base("Calibrate")
        {
        }
    }

    public partial interface IAutoAlignment : IPlugin
    {
        bool Initialized { get; }

        void SwitchLens(string lensName);

        /// <summary>Finds the point's pattern in the camera image and returns its stage position.</summary>
        AlignmentResult SearchMatchPosition(AlignmentPoint point);

        void LocalMatch(PointD point, Image image);

        void SetDieParam(PointD refPoint, double rotateAngle, double fieldHeight, double fieldWidth, double pitchWidth, double pitchHeight,
            double dieWidth, double dieHeight, int cameraWidth, int cameraHeight, double overlayX, double overlayY);

        void SetDieParamNoMove(PointD refPoint, double rotateAngle, double fieldHeight, double fieldWidth, double pitchWidth, double pitchHeight,
            double dieWidth, double dieHeight, int cameraWidth, int cameraHeight, double overlayX, double overlayY);

        void SetRef(double x, double y);

        /// <summary>Moves the stage to the die colOffset/rowOffset dies from the reference die, rotated by rotateAngle.</summary>
        void MoveDie(int mode, double rotateAngle, int colOffset, int rowOffset, EnumAlignmentMoveDiePosition position, double x = 0, double y = 0);

        /// <summary>The strongest grey step near (x, y) in the edge's direction; result 0 when found, else 1.</summary>
        Point GetEdgePixelCoordinate(NativeImage image, int x, int y, int range, EnumAlignmentEdgeDirection direction, ref int result);

        void MovePointToCenter(NativeImage image, Point pixel);

        void MoveCenter(NativeImage image, int x, int y, int width, int height);

        void MoveDie(int colOffset, int rowOffset, EnumAlignmentMoveDiePosition position, double x = 0, double y = 0);

        void D2DMatchParamSet(ProductSetupRecipe recipe);

        List<D2DAlignmentResult> D2DMatch(ProductSetupRecipe recipe);

        double D2DOrth(List<D2DAlignmentResult> results);

        D2DAlignmentResult D2DMatchPattern(Bitmap image, Image pattern, PointD stagePoint);
    }
}
