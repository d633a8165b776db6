// Stand-in for the maker's Storm.Die enums (die-to-die inspection core).
namespace Storm.Die
{
    public enum EnumInspectMode { Image, Line }

    public enum InspectTaskStatus { Stopped, Run }

    /// <summary>State of the strip being collected.</summary>
    public enum StripStatus { Idle, Collecting, Finished }

    /// <summary>Direction of a strip: source to destination (X rising) or back.</summary>
    public enum ScanDirection { SrcToDes, DesToSrc }
}
