// Stand-in for the maker's Picasso.General.Model.LotData: one cassette (lot) of 25 slots on the wafer loader.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Picasso.General.Model
{
    public partial class LotData
    {
        public const int SlotCount = 25;

        public LotData()
        {
            Wafers = new Dictionary<int, WaferData>();
            for (int slot = 1; slot <= SlotCount; slot++)
                Wafers[slot] = new WaferData(this) { SlotNo = slot };
            SlotBegin = 1;
        }

        public enLotID LotPosID { get; set; }
        public string LotID { get; set; } = "";
        public WaferSize WaferSize { get; set; } = WaferSize.size200mm;
        public enLotUseState UseState { get; set; }
        public enLotStandState LotStandState { get; set; }
        public enLugState LotLugState { get; set; }
        public bool Mapped { get; set; }
        public int SlotBegin { get; set; }
        public DateTime ScanBegin { get; set; } = DateTime.Now;

        /// <summary>Slot number (1..25) to wafer.</summary>
        public Dictionary<int, WaferData> Wafers { get; private set; }

        /// <summary>Wafers of the lot in the run, those finished so far, and the time left (kept by the inspection).</summary>
        public int TotalWafers { get; set; }
        public int ScanedWafers { get; set; }
        public TimeSpan TimeRemaining { get; set; }

        /// <summary>Starts the lot's run with the present and selected wafers.</summary>
        public void BeginScan()
        {
            TotalWafers = Wafers.Values.Count(w => w.Exist && w.Selected);
            ScanedWafers = 0;
            TimeRemaining = TimeSpan.Zero;
            ScanBegin = DateTime.Now;
        }

        /// <summary>Back to an unregistered, unmapped lot with no wafer chosen.</summary>
        public void Initialize()
        {
            UseState = enLotUseState.Unknown;
            LotID = "";
            Mapped = false;
            foreach (WaferData wafer in Wafers.Values)
            {
                wafer.Selected = false;
                wafer.Exist = false;
                wafer.ScanState = enWaferScanState.None;
                wafer.WaferID = "";
                wafer.Tag = null;
            }
        }
    }
}
