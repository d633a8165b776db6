using AT.ATX.Logic.Contracts;
using AT.Exposure.Common;
using AT.Kernel;
using AT.MachineVision.Common;
using AT.Products;
using AT.Products.Recipes;
using AT.Products.Working;
using AT.Products.Working.Stepper;
using AT.Settings;
using AT.Settings.Common;
using Picasso.Auto;

namespace AT.Workflow.Workers
{
}
