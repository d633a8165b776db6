// Stand-in for the auto alignment engine (AT.Products.Arithmetic): keeps the die layout (reference die, angle,
// pitch, field) and moves the stage die by die; finds patterns in the camera image with the machine vision
// stand-in and turns their pixel offset from the image centre into a stage position. On a blank (uniform) camera
// frame the mark of a taught point counts as found where the stage went, and is kept there for the vision stand-in.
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

        private static IWaferStage Stage
        {
            get { return PluginProvider.QueryPlugin<IWaferStage>(); }
        }

        public void SwitchLens(string lensName)
        {
            Command("SwitchLens", lensName);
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
            using (Bitmap image = camera == null ? null : camera.CurrentNativeImage.ToBitmap())
            {
                // A uniform frame shows nothing to search: the mark counts as found where the stage went.
                if (image != null && MachineVisionStandIn.IsUniform(image))
                {
                    MachineVisionStandIn.Mark = point.Point;
                    return new AlignmentResult(true, point.Point);
                }
                return Find(image, point.Pattern, point.Point);
            }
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

        public void MoveDie(int mode, double rotateAngle, int colOffset, int rowOffset, EnumAlignmentMoveDiePosition position, double x = 0, double y = 0)
        {
            Move(rotateAngle, colOffset, rowOffset, position, x, y);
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

        private static int Grey(Bitmap image, int x, int y)
        {
            Color c = image.GetPixel(x, y);
            return (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
        }

        /// <summary>The strongest grey step within range around (x, y): along the row for a vertical edge, along the
        /// column for a horizontal one. result 0 and its pixel, or result 1 and Point.Empty when there is none.</summary>
        public Point GetEdgePixelCoordinate(NativeImage image, int x, int y, int range, EnumAlignmentEdgeDirection direction, ref int result)
        {
            Bitmap bitmap = image.Bitmap;
            bool vertical = direction == EnumAlignmentEdgeDirection.Vertical;
            int length = vertical ? bitmap.Width : bitmap.Height, centre = vertical ? x : y;
            int from = Math.Max(0, centre - range / 2), to = Math.Min(length - 2, centre + range / 2);
            int best = 0, bestAt = -1;
            for (int i = from; i <= to && (vertical ? y : x) >= 0 && (vertical ? y < bitmap.Height : x < bitmap.Width); i++)
            {
                int step = vertical ? Math.Abs(Grey(bitmap, i + 1, y) - Grey(bitmap, i, y)) : Math.Abs(Grey(bitmap, x, i + 1) - Grey(bitmap, x, i));
                if (step > best)
                {
                    best = step;
                    bestAt = i;
                }
            }
            result = best >= 10 ? 0 : 1;
            Point edge = result == 0 ? (vertical ? new Point(bestAt, y) : new Point(x, bestAt)) : Point.Empty;
            Command("GetEdgePixelCoordinate", direction, "At=" + x + "," + y, "Result=" + result, edge);
            return edge;
        }

        /// <summary>Moves the stage so that the pixel comes to the image centre.</summary>
        public void MovePointToCenter(NativeImage image, Point pixel)
        {
            PointD target = PixelToStage(new PointD(pixel.X, pixel.Y), image.Size, StagePoint());
            Command("MovePointToCenter", pixel, "To=" + target);
            IWaferStage stage = Stage;
            if (stage != null) stage.VectorA(target);
        }

        /// <summary>Moves the cross in the ROI (its darkest row and column) to the image centre.</summary>
        public void MoveCenter(NativeImage image, int x, int y, int width, int height)
        {
            Bitmap bitmap = image.Bitmap;
            Rectangle roi = Rectangle.Intersect(new Rectangle(x, y, width, height), new Rectangle(Point.Empty, bitmap.Size));
            if (roi.IsEmpty) return;
            long[] rows = new long[roi.Height], cols = new long[roi.Width];
            for (int j = 0; j < roi.Height; j++)
                for (int i = 0; i < roi.Width; i++)
                {
                    int grey = Grey(bitmap, roi.X + i, roi.Y + j);
                    rows[j] += grey;
                    cols[i] += grey;
                }
            int row = Array.IndexOf(rows, rows.Min()), col = Array.IndexOf(cols, cols.Min());
            MovePointToCenter(image, new Point(roi.X + col, roi.Y + row));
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
