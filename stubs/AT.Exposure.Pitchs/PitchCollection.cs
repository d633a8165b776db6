// Stand-in for the die grid of a layout (AT.Exposure.Pitchs): rows x columns of pitch fields, indexed [row, col]
// or [row][col], enumerated row by row (each row a PitchField[]).
using System;
using System.Collections;
using System.Collections.Generic;

namespace AT.Exposure.Pitchs
{
    [Serializable]
    public partial class PitchCollection : IEnumerable<PitchField[]>
    {
        private readonly PitchField[][] rows;

        public PitchCollection(PitchField[][] rows)
        {
            this.rows = rows;
        }

        public int TotalRow
        {
            get { return rows.Length; }
        }

        public int TotalCol
        {
            get { return rows.Length == 0 ? 0 : rows[0].Length; }
        }

        public PitchField this[int row, int col]
        {
            get { return rows[row][col]; }
        }

        public PitchField[] this[int row]
        {
            get { return rows[row]; }
        }

        public IEnumerator<PitchField[]> GetEnumerator()
        {
            return ((IEnumerable<PitchField[]>)rows).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return rows.GetEnumerator();
        }
    }
}
