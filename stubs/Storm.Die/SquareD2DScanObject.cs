// Stand-in for the maker's Storm.Die scan objects: the snake path of a die-to-die scan. Strips run along X over the
// inspected columns and step along Y; the direction alternates strip by strip. Lengths are in the recipe's units.
using System;
using System.Collections.Generic;
using System.Drawing;
using AT.Misc;

namespace Storm.Die
{
    public partial class SquareD2DScanObject
    {
        private readonly int rows;
        private readonly int cols;
        private readonly int dieRows;
        private readonly double pitchWidth;
        private readonly double stripHeight;
        private PointD start = new PointD(0, 0);
        private int strip;

        public SquareD2DScanObject(object recipe, object recipeId, ref int inspectRow, int inspectCol, int stripCount4DieStep, int inspectDieRow,
            int inspectDieCol, double dieWidth, double dieHeight, double scribeWidth, double scribeHeight, int imageWidth, int imageHeight,
            int overlayX, int overlayY, double defectThreshold, string defectImagePath, double filterKernel, int picCountInBatch,
            List<Point[]> scanFields, int inspectMode, double defectResolution, int stripCount4Die, int lampMode)
            : this(inspectRow, inspectCol, stripCount4DieStep, inspectDieRow, dieWidth, dieHeight, scribeWidth, scribeHeight)
        {
        }

        protected SquareD2DScanObject(int inspectRow, int inspectCol, int stripCount4DieStep, int inspectDieRow, double dieWidth,
            double dieHeight, double scribeWidth, double scribeHeight)
        {
            rows = inspectRow;
            cols = inspectCol;
            dieRows = inspectDieRow;
            pitchWidth = dieWidth + scribeWidth;
            stripHeight = (dieHeight + scribeHeight) / Math.Max(1, stripCount4DieStep);
            PrepareDistanceX = pitchWidth / 10;
            Console.WriteLine("{0} Rows={1} Cols={2}", GetType().Name, rows, cols);
        }

        /// <summary>Run-up before and after each strip along X.</summary>
        public double PrepareDistanceX { get; private set; }

        public void Set3DMode(bool is3D, int yBin)
        {
        }

        public void SetStartInspectPoint(PointD point)
        {
            start = new PointD(point.X, point.Y);
            strip = 0;
        }

        /// <summary>Where the first strip's capture begins.</summary>
        public PointD GetCapturePoint()
        {
            return new PointD(start.X, start.Y);
        }

        public int AdjustViewPoint()
        {
            return 0;
        }

        public void SetSwathAngle(double angle)
        {
        }

        public void GetInspectRowCol(ref int row, ref int col, ref int dpo)
        {
            row = dieRows;
            col = cols;
            dpo = 0;
        }

        public void GetParameter(ref double prepareDistanceX, ref double prepareDistanceY, ref double stepCompX)
        {
            prepareDistanceX = PrepareDistanceX;
            prepareDistanceY = 0;
            stepCompX = 0;
        }

        public ScanDirection GetScanDirection()
        {
            return strip % 2 == 0 ? ScanDirection.SrcToDes : ScanDirection.DesToSrc;
        }

        public void SetVectorBeginPosition(double x, double y)
        {
        }

        /// <summary>The move (vector) and capture window of strip index.</summary>
        public void CalcStripCoordinate(int index, ref double vectorBeginX, ref double vectorBeginY, ref double captureBeginX, ref double captureBeginY,
            ref double captureEndX, ref double captureEndY, ref double vectorEndX, ref double vectorEndY)
        {
            double length = cols * pitchWidth;
            double y = start.Y + index * stripHeight;
            bool forward = index % 2 == 0;
            captureBeginX = forward ? start.X : start.X + length;
            captureEndX = forward ? start.X + length : start.X;
            captureBeginY = captureEndY = y;
            vectorBeginX = captureBeginX + (forward ? -PrepareDistanceX : PrepareDistanceX);
            vectorEndX = captureEndX + (forward ? PrepareDistanceX : -PrepareDistanceX);
            vectorBeginY = vectorEndY = y;
        }

        /// <summary>Goes on to the next strip and returns where its move begins.</summary>
        public PointD StepNext()
        {
            strip++;
            double vbx = 0, vby = 0, cbx = 0, cby = 0, cex = 0, cey = 0, vex = 0, vey = 0;
            CalcStripCoordinate(strip, ref vbx, ref vby, ref cbx, ref cby, ref cex, ref cey, ref vex, ref vey);
            return new PointD(vbx, vby);
        }

        public void StartScan()
        {
        }

        public void StopScan()
        {
        }
    }
}
