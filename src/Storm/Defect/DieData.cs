using System;
using AT.Misc;

namespace Storm.Defect
{
    /// <summary>
    /// 一个DIE的检测结果: its images and the totals of the defects on them.
    /// </summary>
    [Serializable]
    public class DieData
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public bool IsInspectDie { get; set; }
        public bool IsFine { get; set; }
        public int ReceivedPicCount { get; set; }
        public int DefectCount { get; set; }
        /// <summary>um^2</summary>
        public float DefectArea { get; set; }
        /// <summary>um per pixel</summary>
        public SizeD ScanLensPixelSize { get; set; }
        /// <summary>mm</summary>
        public SizeD PitchSize { get; set; }
        public DefectImageInfo[] Images { get; private set; }

        public DieData(int row, int col)
        {
            Row = row;
            Col = col;
            IsFine = true;
            Images = new DefectImageInfo[0];
        }

        /// <summary>
        /// Share of the die pitch covered by defects, in percent.
        /// </summary>
        public float DefectPercnet
        {
            get
            {
                if (PitchSize == null || PitchSize.Width <= 0 || PitchSize.Height <= 0) return 0;
                return (float)(DefectArea * 100.0 / (PitchSize.Width * 1000.0 * PitchSize.Height * 1000.0));
            }
        }

        /// <summary>
        /// 0 for a good die, 1 for a die with defects.
        /// </summary>
        public int DieDefectLevel
        {
            get { return IsFine ? 0 : 1; }
        }

        /// <summary>
        /// Adds an image of this die and counts its defects into the die totals.
        /// </summary>
        public void AddDefectImage(DefectImageInfo image)
        {
            DefectImageInfo[] images = Images;
            Array.Resize(ref images, images.Length + 1);
            images[images.Length - 1] = image;
            Images = images;
            ReceivedPicCount++;
            foreach (DefectItem item in image.ListDefects)
            {
                DefectCount++;
                DefectArea += item.Defect_size_area;
            }
            if (image.HasDefect)
            {
                IsFine = false;
            }
        }
    }
}
