// Stand-in for an alignment result (AT.Products.Arithmetic): whether the mark was found and where (stage position).
using System;
using AT.Misc;

namespace AT.Products.Arithmetic
{
    public partial class AlignmentResult
    {
        public AlignmentResult(bool successed, PointD markPoint)
        {
            Successed = successed;
            MarkPoint = markPoint;
        }

        public bool Successed { get; private set; }

        public PointD MarkPoint { get; private set; }
    }

    /// <summary>A die-to-die alignment result.</summary>
    public partial class D2DAlignmentResult : AlignmentResult
    {
        public D2DAlignmentResult(bool successed, PointD markPoint)
            : base(successed, markPoint)
        {
        }
    }
}
