// Stand-in for the maker's native vision core wrapper StormCore.StormInspectEx: takes the inspect mode and the zone
// (which dies of each column are inspected) without keeping them, writes the zone's size as one line, and has no
// results to collect.
using System;

namespace StormCore
{
    public unsafe partial class StormInspectEx
    {
        public void SetInspectMode(int mode)
        {
        }

        public void SetInspectZone(byte* zone, int* endRows, int columns, int rows, int beginColumn, int beginRow)
        {
            Console.WriteLine("StormInspectEx.SetInspectZone {0}x{1} Begin={2},{3}", columns, rows, beginColumn, beginRow);
        }

        /// <summary>Results collected and not yet handed on.</summary>
        public int Collect_res_cur_num()
        {
            return 0;
        }
    }
}
