// Stand-in for a pitch (die) field of a layout (AT.Exposure.Pitchs): its place in the map (row, column), name,
// type and the flags the map view and the inspection set on it.
using System;

namespace AT.Exposure.Pitchs
{
    [Serializable]
    public partial class PitchField
    {
        public PitchField()
        {
            Visible = true;
        }

        public PitchField(int row, int col)
            : this()
        {
            Row = row;
            Col = col;
            Name = string.Format("{0},{1}", row, col);
        }

        public int Row { get; set; }

        public int Col { get; set; }

        public string Name { get; set; }

        public bool Selected { get; set; }

        public bool InspectRequired { get; set; }

        public FieldType FieldType { get; set; }

        public StandStyle Stand { get; set; }

        /// <summary>Where the die lies against the wafer's usable area (set by the layout).</summary>
        public FieldRegion Region { get; set; }

        /// <summary>Drawn on the map (the layout hides inner/boundary/outer dies as its settings say).</summary>
        public bool Visible { get; set; }
    }

    /// <summary>The kind of a die; the wafer layout's buttons carry these values in their Tags.</summary>
    public enum FieldType
    {
        Normal = 0,
        ZeroDie = 1,
        RefDie = 2,
        DropCut = 3,
        TestDie = 4,
        InspectDie = 5,
        Broken = 6,
        Nonuse = 7
    }

    /// <summary>How a die stands on the wafer; None and Normal both name a die standing plainly on it.</summary>
    public enum StandStyle
    {
        None = 0,
        Normal = 0
    }

    /// <summary>Where a die lies against the wafer's usable circle (wafer radius less the edge exclusion).</summary>
    public enum FieldRegion
    {
        Inner,
        Boundary,
        Outer
    }
}
