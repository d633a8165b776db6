/*
 * Contract for a pre-alignment task. An implementation holds a mask size and exposes a middle
 * point. DoPreAlignment runs from the given home points and returns a status code, and EdgeMatched
 * reports each matched edge with its direction and point.
 */
using AT.Misc;

namespace AT.Workflow.PreAlignment
{
    /// <summary>
    /// 预对准完成状态
    /// </summary>
    public enum PreAlignmentStatusCode
    {
        PREALIGNMENT_OK,
        PREALIGNMENT_NOT_FOUND,
        PREALIGNMENT_ERROR,
        PREALIGNMENT_CANCEL,
        PREALIGNMENT_IGNORE,
        /// <summary>
        /// Declared last, so its value 5 equals the count of the codes before it.
        /// </summary>
        PREALIGNMENT_ENUM_MAX,
    }
    /// <summary>
    /// 预对准算法匹配方向枚举
    /// </summary>
    public enum EdgeDirection
    {
        None,
        Top,
        Bottom,
        Left,
        Right,
    }

     /// <summary>
    /// 要求在对准完毕之后,产生事件
    /// </summary>
    public delegate void PreAlignmentMatchedEventHandler(EdgeDirection dir, PointD matched);

    /// <summary>
    /// 预对准任务的接口
    /// </summary>
    public interface IPreAlignment
    {
     
        double MaskSize { get; set; }
        PointD MiddlePoint { get; }
        event PreAlignmentMatchedEventHandler EdgeMatched;
        PreAlignmentStatusCode DoPreAlignment(bool noWarn, params PointD[] home);
    }
}
