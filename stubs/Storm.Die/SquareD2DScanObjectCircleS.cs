// Stand-in for the maker's Storm.Die.SquareD2DScanObjectCircleS: the scan object of round (UM) wafers (2D or 3D camera) (see SquareD2DScanObject).
using System.Collections.Generic;
using System.Drawing;

namespace Storm.Die
{
    /// <summary>Scan object of round (UM) wafers; is3D and yBin select the 3D camera mode.</summary>
    public partial class SquareD2DScanObjectCircleS : SquareD2DScanObject
    {
        public SquareD2DScanObjectCircleS(object recipe, List<Point[]> scanFields, object recipeId, ref int inspectRow, int inspectCol,
            int stripCount4DieStep, int inspectDieRow, int inspectDieCol, double dieWidth, double dieHeight, double scribeWidth, double scribeHeight,
            int imageWidth, int imageHeight, int overlayX, int overlayY, double defectThreshold, string defectImagePath, double filterKernel,
            int picCountInBatch, object scanFieldsCircle, int inspectMode, double defectResolution, int stripCount4Die, int lampMode, bool is3D, int yBin)
            : base(inspectRow, inspectCol, stripCount4DieStep, inspectDieRow, dieWidth, dieHeight, scribeWidth, scribeHeight)
        {
        }
    }
}
