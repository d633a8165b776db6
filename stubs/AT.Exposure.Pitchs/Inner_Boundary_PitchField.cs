// Stand-in for an edge die of the layout's clockwise edge list (AT.Exposure.Pitchs): the die and which of its
// corners faces the wafer edge.
using System;

namespace AT.Exposure.Pitchs
{
    [Serializable]
    public partial class Inner_Boundary_PitchField
    {
        public PitchField _inner_boundary;

        public EdgeDiePosition _die_pos;

        public Inner_Boundary_PitchField(PitchField field, EdgeDiePosition position)
        {
            _inner_boundary = field;
            _die_pos = position;
        }
    }

    /// <summary>The point of an edge die to visit (same values as the wafer layout's move-to choices).</summary>
    public enum EdgeDiePosition
    {
        None = 0,
        SpotPoint = 1,
        LeftTop = 2,
        LeftBottom = 3,
        RightTop = 4,
        RightBottom = 5
    }
}
