using AT.Exposure;
using AT.ImageBinding;
using AT.Kernel;
using AT.MachineVision.Common;
using AT.Products;
using AT.Products.Recipes;
using AT.Settings;
using WpfControlLibrary;
using AT.WaferStage;
using AT.Workflow.WinForms;
using Picasso.Auto;

namespace AT.Workflow.Workers.Inspect
{
}
