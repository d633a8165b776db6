// Stand-in for an alignment pitch field (AT.Exposure.Pitchs): a die of a product recipe with its inspection
// result (fine or not, and the defect data the inspection attached, which is not serialized).
using System;

namespace AT.Exposure.Pitchs
{
    [Serializable]
    public partial class AlignmentPitch : PitchField
    {
        [NonSerialized]
        private object defectData;

        public AlignmentPitch(int row, int col)
            : base(row, col)
        {
        }

        public bool IsFine { get; set; }

        public object DefectData
        {
            get { return defectData; }
            set { defectData = value; }
        }
    }
}
