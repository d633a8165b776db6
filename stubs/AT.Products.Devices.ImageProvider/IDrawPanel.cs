// Stand-in for the image draw panel interface (AT.Products.Devices.ImageProvider): the canvas of an image view,
// its active draw tool, drawn objects and a custom draw hook.
using System;
using System.Collections.Generic;
using System.Drawing;
using AT.ImageBinding;
using AT.Products.Devices;

namespace AT.Products.Devices.ImageProvider
{
    public delegate void CustomDrawHandler(object sender, DrawEventArgs e);

    public partial interface IDrawPanel
    {
        string Name { get; set; }

        ProviderSettings Settings { get; }

        IDrawTool ActiveTool { get; set; }

        bool ShowPosAndGray { get; set; }

        bool ShowCenterCross { get; set; }

        List<DrawObject> Selection { get; }

        event CustomDrawHandler CustomDraw;

        void RemoveAll();

        void RemoveDrawObject(DrawObject obj);
    }

    public partial class DrawEventArgs : EventArgs
    {
        public DrawEventArgs(Graphics graphics, Rectangle visibleRectangle)
        {
            Graphics = graphics;
            VisibleRectangle = visibleRectangle;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle VisibleRectangle { get; private set; }
    }
}
