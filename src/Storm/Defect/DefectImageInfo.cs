using System;
using System.Collections.Generic;

namespace Storm.Defect
{
    /// <summary>
    /// 一张检测图片: where it lies (die on the wafer, image inside the die, scan stripe), the file,
    /// and the defects (or good-die results) found on it. IsLastImage marks the end of a wafer.
    /// </summary>
    [Serializable]
    public class DefectImageInfo
    {
        public string DefectImage_guid { get; set; }
        public string DefectImage_path { get; set; }
        public Grid GridInGlobal { get; set; }
        public Grid GridInDie { get; set; }
        public int Pic_stripe { get; set; }
        public bool IsLastImage { get; set; }
        public bool IsNonInspect { get; set; }
        public List<DefectItem> ListDefects { get; private set; }
        public List<DefectItem> ListOKDie { get; private set; }

        public bool HasDefect
        {
            get { return ListDefects.Count > 0; }
        }

        public DefectImageInfo()
        {
            DefectImage_guid = "";
            DefectImage_path = "";
            GridInGlobal = new Grid(0, 0);
            GridInDie = new Grid(0, 0);
            ListDefects = new List<DefectItem>();
            ListOKDie = new List<DefectItem>();
        }

        public void AddDefectToPic(DefectItem item)
        {
            ListDefects.Add(item);
        }

        public void AddGoodDIEResult(DefectItem item)
        {
            ListOKDie.Add(item);
        }
    }
}
