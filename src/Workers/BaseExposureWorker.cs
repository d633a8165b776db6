using AT.Exposure;
using AT.Kernel;
using AT.Misc;
using AT.Products;
using AT.Products.Recipes;
using AT.Settings;
using AT.WaferStage;
using AT.Workflow.WinForms;
using Path = System.Windows.Shapes.Path;

namespace AT.Workflow.Workers
{
}
