// Stand-in for the maker's Storm.Die.Focusd_Result: the focus found at one place of the scan (Result 0 = found).
using AT.Misc;

namespace Storm.Die
{
    public partial class Focusd_Result
    {
        public int Result { get; set; }
        public PointD XYPos { get; set; } = new PointD(0, 0);
        public double ZPos { get; set; }
    }
}
