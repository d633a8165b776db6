// Stand-in for the maker's Picasso.General.Model.WaferData: one wafer (slot) of a lot and its inspection progress.
using System;

namespace Picasso.General.Model
{
    public partial class WaferData
    {
        public WaferData(LotData parentLot)
        {
            ParentLot = parentLot;
        }

        public LotData ParentLot { get; private set; }
        public int SlotNo { get; set; }
        public string WaferID { get; set; } = "";
        public bool Exist { get; set; }
        public bool Selected { get; set; }
        public enWaferScanState ScanState { get; set; }
        public enWaferPosition WaferPosition { get; set; }
        public float ScanPercent { get; set; }
        public DateTime ScanBegin1 { get; set; } = DateTime.Now;
        public DateTime ScanEnd1 { get; set; } = DateTime.Now;
        public DateTime ScanEnd { get; set; } = DateTime.Now;
        public TimeSpan RemainingTime { get; set; }
        public WaferLoader.SlotState SlotState { get; set; }

        /// <summary>Gives the wafer its ID.</summary>
        public void WID(string waferId)
        {
            WaferID = waferId;
        }

        /// <summary>Result the inspection attaches to the wafer (read back by the loader panel).</summary>
        public object Tag { get; set; }
    }
}
