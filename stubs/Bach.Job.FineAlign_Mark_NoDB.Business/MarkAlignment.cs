// Stand-in for the maker's Bach.Job.FineAlign_Mark_NoDB.Business.MarkAlignment: locates dies from the reference die
// with the die layout of the alignment engine (IAutoAlignment) and moves the stage there. 0 = done.
using System;
using AT.Kernel;
using AT.Products.Arithmetic;

namespace Bach.Job.FineAlign_Mark_NoDB.Business
{
    public partial class MarkAlignment
    {
        /// <summary>The die layout comes from the alignment engine, so the recipe is not kept.</summary>
        public void SetRecipe(object recipe)
        {
        }

        /// <summary>Moves to die (row, col) counted from the reference die (refRow, refCol).</summary>
        public int LocateDieWithAngle(bool fine, int refRow, int refCol, int row, int col)
        {
            IAutoAlignment alignment = PluginProvider.QueryPlugin<IAutoAlignment>();
            if (alignment == null) return 1;
            alignment.MoveDie(col - refCol, refRow - row, EnumAlignmentMoveDiePosition.Center);
            return 0;
        }

        /// <summary>As above, with the reference die at stage position (refX, refY).</summary>
        public int LocateDieWithAngle(int refRow, int refCol, int row, int col, double refX, double refY)
        {
            IAutoAlignment alignment = PluginProvider.QueryPlugin<IAutoAlignment>();
            if (alignment == null) return 1;
            alignment.SetRef(refX, refY);
            return LocateDieWithAngle(false, refRow, refCol, row, col);
        }

        /// <summary>The reference point corrected by where the pattern taught at (patternX, patternY) is found now;
        /// the stand-in finds it where it was taught, so the reference stays.</summary>
        public int LocateWithAngleNoMove(double patternX, double patternY, double refX, double refY, double firstX, double firstY,
            ref double destX, ref double destY)
        {
            destX = refX;
            destY = refY;
            return 0;
        }
    }
}
