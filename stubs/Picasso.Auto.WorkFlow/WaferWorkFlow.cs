// Stand-in for the maker's loader/robot work flow behind the Bach wafer jobs: it writes the request as one line and
// completes. Mapping marks the lots' slots present; loading puts the wafer on the stage; an inspection run puts
// each wafer on the stage in turn (ScanState Scanning), waits until the inspection has ended it and puts it back in
// its cassette; production (CassetteRead) does so for every cassette registered, until stopped; unloading clears
// the stage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Picasso.Auto.Device;
using Picasso.General.Model;
using Vinci.Auto.Enum;
using WP.inssl.Source;

namespace Picasso.Auto.WorkFlow
{
    public partial class WaferWorkFlow : IWaferWorkFlow
    {
        public Task RunAsync(FlowActor actor, ModelRunOptionBuilder option)
        {
            List<WaferData> wafers = option.Wafers != null ? new List<WaferData>(option.Wafers) : new List<WaferData>();
            Console.WriteLine("{0}.RunAsync Actor={1} Size={2} Wafers={3} Lots={4}", GetType().FullName, actor, option.WaferSize,
                string.Join(",", wafers.Select(w => w.ParentLot.LotPosID + ":" + w.SlotNo)),
                option.Lots == null ? "" : string.Join(",", option.Lots.Select(l => l.LotPosID.ToString())));

            ModelingHelper helper = ModelingHelper.Instance;
            Task task = new Task(() =>
            {
                helper.CurrentActor = actor;
                Report(helper, option, FlowLaunchStates.Start);
                if (option.BeforeRun != null) option.BeforeRun();
                switch (actor)
                {
                    case FlowActor.Wafer:
                        if (option.Lots != null) foreach (LotData lot in option.Lots) Map(lot);
                        break;
                    case FlowActor.JustUnload:
                        WaferInspector.Instance.WaferOnStage = null;
                        break;
                    case FlowActor.InspectByLoader:
                        foreach (WaferData wafer in wafers) Load(wafer, false, helper);
                        break;
                    case FlowActor.CassetteRead:
                        while (!helper.StopRequested)
                        {
                            LotData lot = WaferInspector.Instance.Cassettes.FirstOrDefault(l => l.UseState == enLotUseState.Registered);
                            if (lot == null)
                            {
                                Thread.Sleep(200);
                                continue;
                            }
                            Map(lot);
                            foreach (WaferData wafer in lot.Wafers.Values) wafer.Selected = true;
                            lot.UseState = enLotUseState.InspectScanning;
                            lot.BeginScan();
                            foreach (WaferData wafer in lot.Wafers.Values.OrderBy(w => w.SlotNo))
                            {
                                if (helper.StopRequested) break;
                                Load(wafer, true, helper);
                            }
                        }
                        break;
                    case FlowActor.ContinuesInspect:
                        if (wafers.Count == 0)
                            foreach (LotData lot in WaferInspector.Instance.Cassettes)
                                wafers.AddRange(lot.Wafers.Values.Where(w => w.Exist && w.Selected));
                        foreach (LotData lot in wafers.Select(w => w.ParentLot).Distinct())
                            if (!WaferInspector.Instance.Cassettes.Contains(lot)) lot.BeginScan();
                        foreach (WaferData wafer in wafers)
                        {
                            if (helper.StopRequested) break;
                            Load(wafer, true, helper);
                        }
                        break;
                }
                if (option.BeforeEnd != null) option.BeforeEnd();
                Report(helper, option, FlowLaunchStates.Finish);
            });
            if (option.Error != null)
                task.ContinueWith(t => option.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
            helper.Launch(task);
            return task;
        }

        private static void Report(ModelingHelper helper, ModelRunOptionBuilder option, FlowLaunchStates state)
        {
            helper.LaunchState = state;
            if (option.StateChanged != null) option.StateChanged(state);
        }

        private static void Map(LotData lot)
        {
            foreach (WaferData wafer in lot.Wafers.Values) wafer.Exist = true;
            lot.Mapped = true;
            Console.WriteLine("WaferWorkFlow.Map {0}", lot.LotPosID);
        }

        private static void Load(WaferData wafer, bool inspect, ModelingHelper helper)
        {
            Console.WriteLine("WaferWorkFlow.LoadToStage Lot={0} Slot={1}", wafer.ParentLot.LotPosID, wafer.SlotNo);
            wafer.WaferPosition = enWaferPosition.Stage;
            wafer.ScanBegin1 = DateTime.Now;
            wafer.ScanState = inspect ? enWaferScanState.Scanning : enWaferScanState.None;
            WaferInspector.Instance.WaferOnStage = wafer;
            if (!inspect) return;
            while (wafer.ScanState == enWaferScanState.Scanning && !helper.StopRequested)
                Thread.Sleep(100);
            wafer.ScanState = wafer.ScanState == enWaferScanState.ScanCompleted ? enWaferScanState.Inspected_OK : enWaferScanState.Inspected_FailInspect;
            wafer.ScanEnd1 = DateTime.Now;
            wafer.WaferPosition = enWaferPosition.Loader;
            WaferInspector.Instance.WaferOnStage = null;
            Console.WriteLine("WaferWorkFlow.UnloadFromStage Lot={0} Slot={1} State={2}", wafer.ParentLot.LotPosID, wafer.SlotNo, wafer.ScanState);
        }
    }
}
