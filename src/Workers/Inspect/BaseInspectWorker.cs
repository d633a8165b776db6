using AT.Exposure;
using AT.Exposure.Common;
using AT.ImageBinding;
using AT.Kernel;
using AT.Kernel.Exceptions;
using AT.Kernel.Logging;
using AT.MachineVision.Common;
using AT.Products;
using AT.Products.Recipes;
using AT.Products.Results;
using AT.Products.Working;
using AT.Products.Working.Stepper;
using AT.Settings;
using AT.Settings.Common;
using WpfControlLibrary;
using AT.WaferStage;
using AT.Workflow.Alignment;
using AT.Workflow.OutputHelper;
using AT.Workflow.WinForms;
using AT.WorkPieceHandling;
using Picasso.Auto;

namespace AT.Workflow.Workers.Inspect
{
}
