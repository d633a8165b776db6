// Stand-in for the maker's Storm.Die grid of the inspected area (rows = strips, cols = images per strip).
namespace Storm.Die
{
    public partial class ScanGrid
    {
        public int Rows { get; set; }
        public int Cols { get; set; }
    }
}
