// Stand-in for the maker's native vision core wrapper StormCore.StormInspectEx: keeps the inspect mode and the zone
// (which dies of each column are inspected) it is given.
using System;

namespace StormCore
{
    public unsafe partial class StormInspectEx
    {
        public int InspectMode { get; private set; }

        /// <summary>Zone map, column-major: cell (row, col) at row * Columns + col; 1 = inspect, 3 = above the first die.</summary>
        public byte[] Zone { get; private set; }

        /// <summary>Exclusive end row of each column.</summary>
        public int[] EndRows { get; private set; }

        public int Columns { get; private set; }
        public int Rows { get; private set; }
        public int BeginColumn { get; private set; }
        public int BeginRow { get; private set; }

        public void SetInspectMode(int mode)
        {
            InspectMode = mode;
        }

        public void SetInspectZone(byte* zone, int* endRows, int columns, int rows, int beginColumn, int beginRow)
        {
            Zone = new byte[columns * rows];
            for (int i = 0; i < Zone.Length; i++) Zone[i] = zone[i];
            EndRows = new int[columns];
            for (int i = 0; i < columns; i++) EndRows[i] = endRows[i];
            Columns = columns;
            Rows = rows;
            BeginColumn = beginColumn;
            BeginRow = beginRow;
            Console.WriteLine("StormInspectEx.SetInspectZone {0}x{1} Begin={2},{3}", columns, rows, beginColumn, beginRow);
        }

        /// <summary>Results collected and not yet handed on.</summary>
        public int Collect_res_cur_num()
        {
            return 0;
        }
    }
}
