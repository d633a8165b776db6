using AT.Kernel;
using AT.MachineVision.Common;
using AT.Products;
using AT.Products.Recipes;
using AT.Settings;
using Picasso.Auto;

namespace AT.Workflow.Workers
{
}
