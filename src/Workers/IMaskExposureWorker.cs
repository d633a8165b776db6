/*
 * Extends the exposure contract with figure transformation parameters, a pre-alignment match
 * event, and an option to expose at one fixed position.
 */
using AT.Kernel;
using AT.Misc;
using AT.Products.Recipes;
using AT.Settings;
using AT.Workflow.PreAlignment;

namespace AT.Workflow.Workers
{
    public interface IMaskExposureWorker : IExposureWorker
    {
        /// <summary>图形转换参数。</summary>
        FigureTransPara FigurePara { get; set; }

        event PreAlignmentMatchedEventHandler PreAlignmentMatched;

        bool ConstPosExposure { get; set; }

        PointD ConstExposurePosition { get; set; }
    }
}
