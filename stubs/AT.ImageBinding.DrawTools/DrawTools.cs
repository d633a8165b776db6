// Stand-in for the draw tools of the image view (AT.ImageBinding.DrawTools): pointer, move image, manual stage
// and the shape tools the image view service hands out.
using System;
using AT.Products.Devices;

namespace AT.ImageBinding.DrawTools
{
    public partial class DrawTool : IDrawTool
    {
        public DrawTool(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public object Tag { get; set; }
    }

    public partial class ToolPointer : DrawTool
    {
        public ToolPointer()
            : base("Pointer")
        {
        }
    }

    public partial class ToolMoveImage : DrawTool
    {
        private static readonly ToolMoveImage instance = new ToolMoveImage();

        private ToolMoveImage()
            : base("MoveImage")
        {
        }

        public static ToolMoveImage GetInstance()
        {
            return instance;
        }
    }

    public partial class ToolManualStage : DrawTool
    {
        private static readonly ToolManualStage instance = new ToolManualStage();

        private ToolManualStage()
            : base("ManualStage")
        {
        }

        public static ToolManualStage GetInstance()
        {
            return instance;
        }
    }
}
