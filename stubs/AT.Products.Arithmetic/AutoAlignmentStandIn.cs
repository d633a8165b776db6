// Stand-in for the auto alignment engine (AT.Products.Arithmetic): keeps the die layout (reference die, angle,
// pitch, field) and moves the stage die by die; finds patterns in the camera image with the machine vision
// stand-in and turns their pixel offset from the image centre into a stage position.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AT.Exposure.Recipes;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Products.Recipes;

namespace AT.Products.Arithmetic
{
    public partial class AutoAlignmentStandIn : DeviceStandIn, IAutoAlignment
    {
        private PointD reference = new PointD();
        private double angle;
        private double pitchWidth, pitchHeight, fieldWidth, fieldHeight;

        public AutoAlignmentStandIn()
            : base("Alignment")
        {
        }

        public string LensName { get; private set; }

        private static IWaferStage Stage
        {
            get { return PluginProvider.QueryPlugin<IWaferStage>(); }
        }

        public void SwitchLens(string lensName)
        {
            Command("SwitchLens", lensName);
            LensName = lensName;
        }

        /// <summary>Stage position of a pixel of the camera image taken at stagePoint.</summary>
        private static PointD PixelToStage(PointD pixel, Size imageSize, PointD stagePoint)
        {
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            double px = camera == null ? 1 : camera.PixelSize.Width, py = camera == null ? 1 : camera.PixelSize.Height;
            return new PointD(stagePoint.X + (pixel.X - imageSize.Width / 2.0) * px / 1000, stagePoint.Y - (pixel.Y - imageSize.Height / 2.0) * py / 1000);
        }

        private static PointD StagePoint()
        {
            IWaferStage stage = Stage;
            return stage == null ? new PointD() : new PointD(stage.GetCurrentPosition("X"), stage.GetCurrentPosition("Y"));
        }

        private static D2DAlignmentResult Find(Image image, Image pattern, PointD stagePoint)
        {
            if (image == null || pattern == null) return new D2DAlignmentResult(false, stagePoint);
            PointD pixel = MachineVisionStandIn.FindPattern(pattern, image, 1).FirstOrDefault();
            return pixel == null ? new D2DAlignmentResult(false, stagePoint) : new D2DAlignmentResult(true, PixelToStage(pixel, image.Size, stagePoint));
        }

        public AlignmentResult SearchMatchPosition(AlignmentPoint point)
        {
            Command("SearchMatchPosition", point.Name, point.Point);
            IWaferStage stage = Stage;
            if (stage != null) stage.VectorA(point.Point);
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            return Find(camera == null ? null : camera.CurrentNativeImage.ToBitmap(), point.Pattern, point.Point);
        }

        public void LocalMatch(PointD point, Image image)
        {
            Command("LocalMatch", point);
        }

        public void SetDieParam(PointD refPoint, double rotateAngle, double fieldHeight, double fieldWidth, double pitchWidth, double pitchHeight,
            double dieWidth, double dieHeight, int cameraWidth, int cameraHeight, double overlayX, double overlayY)
        {
            SetDieParamNoMove(refPoint, rotateAngle, fieldHeight, fieldWidth, pitchWidth, pitchHeight, dieWidth, dieHeight, cameraWidth, cameraHeight, overlayX, overlayY);
            IWaferStage stage = Stage;
            if (stage != null) stage.VectorA(reference);
        }

        public void SetDieParamNoMove(PointD refPoint, double rotateAngle, double fieldHeight, double fieldWidth, double pitchWidth, double pitchHeight,
            double dieWidth, double dieHeight, int cameraWidth, int cameraHeight, double overlayX, double overlayY)
        {
            Command("SetDieParam", "Ref=" + refPoint, "Angle=" + rotateAngle, "Field=" + fieldWidth + "x" + fieldHeight, "Pitch=" + pitchWidth + "x" + pitchHeight);
            reference = refPoint ?? new PointD();
            angle = rotateAngle;
            this.fieldWidth = fieldWidth;
            this.fieldHeight = fieldHeight;
            this.pitchWidth = pitchWidth;
            this.pitchHeight = pitchHeight;
        }

        public void SetRef(double x, double y)
        {
            Command("SetRef", x, y);
            reference = new PointD(x, y);
        }

        public void MoveDie(int mode, double rotateAngle, int colOffset, int rowOffset, EnumAlignmentMoveDiePosition position)
        {
            Move(rotateAngle, colOffset, rowOffset, position, 0, 0);
        }

        public void MoveDie(int colOffset, int rowOffset, EnumAlignmentMoveDiePosition position, double x = 0, double y = 0)
        {
            Move(angle, colOffset, rowOffset, position, x, y);
        }

        private void Move(double rotateAngle, int colOffset, int rowOffset, EnumAlignmentMoveDiePosition position, double x, double y)
        {
            double dx = colOffset * pitchWidth, dy = rowOffset * pitchHeight;
            switch (position)
            {
                case EnumAlignmentMoveDiePosition.LeftTop: dx -= fieldWidth / 2; dy += fieldHeight / 2; break;
                case EnumAlignmentMoveDiePosition.RightTop: dx += fieldWidth / 2; dy += fieldHeight / 2; break;
                case EnumAlignmentMoveDiePosition.LeftBottom: dx -= fieldWidth / 2; dy -= fieldHeight / 2; break;
                case EnumAlignmentMoveDiePosition.RightBottom: dx += fieldWidth / 2; dy -= fieldHeight / 2; break;
                case EnumAlignmentMoveDiePosition.Spec: dx += x; dy += y; break;
            }
            double rad = rotateAngle * Math.PI / 180, cos = Math.Cos(rad), sin = Math.Sin(rad);
            PointD target = new PointD(reference.X + dx * cos - dy * sin, reference.Y + dx * sin + dy * cos);
            Command("MoveDie", "Col=" + colOffset, "Row=" + rowOffset, position, "To=" + target);
            IWaferStage stage = Stage;
            if (stage != null) stage.VectorA(target);
        }

        public void D2DMatchParamSet(ProductSetupRecipe recipe)
        {
            Command("D2DMatchParamSet", recipe.RecipeName);
        }

        /// <summary>Matches the recipe's reference pattern at the current stage position.</summary>
        public List<D2DAlignmentResult> D2DMatch(ProductSetupRecipe recipe)
        {
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            Bitmap image = camera == null ? null : camera.CurrentNativeImage.ToBitmap();
            return new List<D2DAlignmentResult> { D2DMatchPattern(image, recipe.RefPattern, StagePoint()) };
        }

        /// <summary>The angle (degrees) of the line through the first and last successful results.</summary>
        public double D2DOrth(List<D2DAlignmentResult> results)
        {
            List<D2DAlignmentResult> found = results.Where(r => r.Successed).ToList();
            if (found.Count < 2) return 0;
            PointD a = found.First().MarkPoint, b = found.Last().MarkPoint;
            return Math.Atan2(b.Y - a.Y, b.X - a.X) * 180 / Math.PI;
        }

        public D2DAlignmentResult D2DMatchPattern(Bitmap image, Image pattern, PointD stagePoint)
        {
            Command("D2DMatchPattern", stagePoint);
            return Find(image, pattern, stagePoint);
        }
    }
}
