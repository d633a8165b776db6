// Stand-in for the image view service (AT.ImageBinding.Services): the shared draw tools.
using System;
using AT.Products.Devices;
using AT.ImageBinding.DrawTools;

namespace AT.ImageBinding.Services
{
    public static partial class ImageViewService
    {
        public static readonly IDrawTool DefaultTool = new ToolPointer();
        public static readonly IDrawTool DefaultRoiTool = new DrawTool("RectangleRoi");
        public static readonly IDrawTool DefaultCircleRoiTool = new DrawTool("CircleRoi");
        public static readonly IDrawTool DefaultPolygonRoiTool = new DrawTool("PolygonRoi");
        public static readonly IDrawTool DefaultRotateRectRoiTool = new DrawTool("RotateRectRoi");
        public static readonly IDrawTool LineTool = new DrawTool("Line");
        public static readonly IDrawTool Line_HorizonLine = new DrawTool("HorizonLine");
        public static readonly IDrawTool Line_VerticalTool = new DrawTool("VerticalLine");
        public static readonly IDrawTool ToolAngleTool = new DrawTool("Angle");
    }
}
