// Stand-in for the maker's Storm.Die.SquareD2DScanObjectS: the scan object of the front craft (see SquareD2DScanObject).
using System.Collections.Generic;
using System.Drawing;

namespace Storm.Die
{
    /// <summary>Scan object of the front craft.</summary>
    public partial class SquareD2DScanObjectS : SquareD2DScanObject
    {
        public SquareD2DScanObjectS(object recipe, object recipeId, int inspectRow, int inspectCol, int stripCount4DieStep, int inspectDieRow,
            int inspectDieCol, double dieWidth, double dieHeight, double scribeWidth, double scribeHeight, int imageWidth, int imageHeight,
            int overlayX, int overlayY, double defectThreshold, string defectImagePath, double filterKernel, int picCountInBatch,
            List<Point[]> scanFields, int inspectMode, double defectResolution, int stripCount4Die, int lampMode)
            : base(inspectRow, inspectCol, stripCount4DieStep, inspectDieRow, dieWidth, dieHeight, scribeWidth, scribeHeight)
        {
        }
    }
}
