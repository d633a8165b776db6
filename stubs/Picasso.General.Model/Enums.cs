// Stand-in for the maker's Picasso.General.Model enums (wafer handling model of the loader/inspector).
namespace Picasso.General.Model
{
    /// <summary>Wafer size; the inch names are the same sizes as the metric names.</summary>
    public enum WaferSize
    {
        size50mm = 0,
        size100mm = 1,
        size150mm = 2,
        size200mm = 3,
        size300mm = 4,
        WS_4Inch = size100mm,
        WS_6Inch = size150mm,
        WS_8Inch = size200mm,
        WS_12Inch = size300mm,
    }

    public enum enInspectMode { Manual, Auto, robot, RegularInspection, Loader_Wafer, Real }

    public enum enLotID { A, B }

    public enum enLotUseState { Unknown, Registered, Using, InspectScanning, Scan_Finished, Stopped, MapScanning, InspectPausing, Disable }

    public enum enLotStandState { NotStand, Stand }

    public enum enLugState { Normal, PreLug }

    public enum enWaferScanState
    {
        None, InError, PickupFailed, Inspected_FailPick, PreAlignFailed, Inspectting, Inspected_OK, Inspected_FailInspect,
        Inspected_NoMapFile, Inspected_ReadIDFail, IN, Failed, Scanning, ScanCompleted, Processed, Processeding
    }

    public enum enWaferPosition { Loader, Fork, PreAlign, Stage, WP_DONE }
}
