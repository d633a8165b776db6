// Stand-in for the image view service (AT.ImageBinding.Services): the shared draw tools (the polygon and
// rotated-rectangle ROI tools draw a plain rectangle).
using System;
using AT.Products.Devices;
using AT.ImageBinding.DrawTools;

namespace AT.ImageBinding.Services
{
    public static partial class ImageViewService
    {
        public static readonly IDrawTool DefaultTool = new ToolPointer();
        public static readonly IDrawTool DefaultRoiTool = new RoiTool();
        public static readonly IDrawTool DefaultCircleRoiTool = new RoiTool(ellipse: true);
        public static readonly IDrawTool DefaultPolygonRoiTool = new RoiTool();
        public static readonly IDrawTool DefaultRotateRectRoiTool = new RoiTool();
        public static readonly IDrawTool LineTool = new LineTool();
        public static readonly IDrawTool Line_HorizonLine = new LineTool(horizontal: true);
        public static readonly IDrawTool Line_VerticalTool = new LineTool(vertical: true);
        public static readonly IDrawTool ToolAngleTool = new LineTool(angle: true);
    }
}
