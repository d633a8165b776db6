using AT.Exposure;
using AT.Exposure.Common;
using AT.Kernel;
using AT.Misc;
using AT.Products;
using AT.Products.Recipes;
using AT.Products.Working;
using AT.Products.Working.Scanning;
using AT.Products.Working.Stepper;
using AT.Settings;
using AT.Settings.Common;
using AT.WaferStage;
using AT.Workflow.DataRecorder;
using AT.Workflow.WinForms;
using AT.WorkPieceHandling;
using AT.WorkPieceHandling.WorkPieceStatus;
using Path = System.Windows.Shapes.Path;

namespace AT.Workflow.Workers
{
}
