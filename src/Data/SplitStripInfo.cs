/*
 * Plain value types. BoundingBox holds integer min/max extents and one more integer,
 * ReferenceFrame names three frames, and SplitStripInfo records strip and block indexes, a box,
 * sizes, offsets and two double scope values.
 */
namespace AT.Workflow.Data
{
    public struct BoundingBox
    {
        public int minX;
        public int maxX;
        public int minY;
        public int maxY;
        public int PespectivFlipx;
    }

    public enum ReferenceFrame
    {
        Wafer,
        Field,
        Current
    }

    public struct SplitStripInfo
    {
        public int strip_index;
        public int block_index;
        /// <summary>
        /// BoundingBox is a struct, so copying a SplitStripInfo also copies its box.
        /// </summary>
        public BoundingBox box;

        public int nWidth;
        public int nHeight;
        public int nUseWidth;
        public int nUseHeigth;
        public int x_offset;
        public int y_offset;
        public double dScopeX;
        public double dScopeY;
    }

   
}
