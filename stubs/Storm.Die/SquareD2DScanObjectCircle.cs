// Stand-in for the maker's Storm.Die.SquareD2DScanObjectCircle: the scan object of round (UM) wafers, front craft (see SquareD2DScanObject).
using System.Collections.Generic;
using System.Drawing;

namespace Storm.Die
{
    /// <summary>Scan object of round (UM) wafers, front craft; scanFieldsCircle holds (column, first row, last row) per column.</summary>
    public partial class SquareD2DScanObjectCircle : SquareD2DScanObject
    {
        public SquareD2DScanObjectCircle(object recipe, object recipeId, int inspectRow, int inspectCol, int stripCount4DieStep, int inspectDieRow,
            int inspectDieCol, double dieWidth, double dieHeight, double scribeWidth, double scribeHeight, int imageWidth, int imageHeight,
            int overlayX, int overlayY, double defectThreshold, string defectImagePath, double filterKernel, int picCountInBatch,
            object scanFieldsCircle, int inspectMode, double defectResolution, int stripCount4Die, int lampMode)
            : base(inspectRow, inspectCol, stripCount4DieStep, inspectDieRow, dieWidth, dieHeight, scribeWidth, scribeHeight)
        {
        }
    }
}
