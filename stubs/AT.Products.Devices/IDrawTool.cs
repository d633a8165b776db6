// Stand-in for the image view's draw tool and camera provider interfaces and the drawn shape (AT.Products.Devices).
using System;
using System.Drawing;

namespace AT.Products.Devices
{
    public partial interface IDrawTool
    {
    }

    public partial interface ICameraProvider
    {
    }

    /// <summary>A shape drawn on the panel by a tool.</summary>
    public partial class DrawObject
    {
        public Rectangle Bounds { get; set; }

        public bool Selected { get; set; }
    }
}
