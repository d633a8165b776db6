// Stand-in for the maker's Picasso.Auto.Device.WaferInspector: the one inspector (loader, aligner, stage) and the
// wafers and cassettes it holds. Keeps the wafers on the stage and the aligner and the cassettes handed to it (no
// wafer is ever on a fork); each command it receives is written as one line. Both cassettes stand in position, as
// the loader's cassette sensors report them.
using System;
using System.Collections.Generic;
using AT.Kernel;
using AT.Products.Devices;
using Picasso.Auto.Device.WaferLoader;
using Picasso.General.Model;

namespace Picasso.Auto.Device
{
    public partial class WaferInspector
    {
        private static readonly WaferInspector instance = new WaferInspector();
        private readonly List<LotData> cassettes = new List<LotData>();

        private WaferInspector()
        {
            CassetteA = new LotData { LotPosID = enLotID.A, LotStandState = enLotStandState.Stand };
            CassetteB = new LotData { LotPosID = enLotID.B, LotStandState = enLotStandState.Stand };
            CleanLoader = new CleanLoader();
            Alignment = new Alignment();
        }

        public static WaferInspector Instance
        {
            get { return instance; }
        }

        public enInspectMode InspectMode { get; set; }
        public LotData CassetteA { get; private set; }
        public LotData CassetteB { get; private set; }
        public CleanLoader CleanLoader { get; private set; }
        public Alignment Alignment { get; private set; }
        public WaferData WaferOnStage { get; set; }
        public WaferData WaferOnAlignment { get; set; }

        public IWaferStage WaferStage
        {
            get { return PluginProvider.QueryPlugin<IWaferStage>(); }
        }

        /// <summary>Cassettes handed to the inspector (AddCassette) for the production run.</summary>
        public IList<LotData> Cassettes
        {
            get { return cassettes; }
        }

        public WaferData GetWaferOnfork(Fork fork)
        {
            return null;
        }

        public void AddAWafer(WaferData wafer)
        {
            Console.WriteLine("WaferInspector.AddAWafer Lot={0} Slot={1}", wafer.ParentLot.LotID, wafer.SlotNo);
        }

        public void AddCassette(LotData lot)
        {
            if (!cassettes.Contains(lot)) cassettes.Add(lot);
            lot.BeginScan();
            Console.WriteLine("WaferInspector.AddCassette {0} Lot={1}", lot.LotPosID, lot.LotID);
        }

        public void StopCassette(LotData lot)
        {
            cassettes.Remove(lot);
            Console.WriteLine("WaferInspector.StopCassette {0} Lot={1}", lot.LotPosID, lot.LotID);
        }
    }
}
