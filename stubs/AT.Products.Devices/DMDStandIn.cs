// Stand-in for the DMD (AT.Products.Devices): keeps the mirrors open/closed and the shown image; a displayed image
// is projected (seen by the camera stand-in) until the next Open or Close.
using System;
using System.Drawing;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial class DMDStandIn : DeviceStandIn, IDMD
    {
        public DMDStandIn()
            : base("DMD")
        {
        }

        public bool IsOpen { get; private set; }

        public Image CurrentImage { get; private set; }

        /// <summary>True from Display until the next Open or Close: the camera then sees the displayed image.</summary>
        public bool Projecting { get; private set; }

        public void Open()
        {
            Command("Open");
            IsOpen = true;
            Projecting = false;
        }

        public void Close()
        {
            Command("Close");
            IsOpen = false;
            Projecting = false;
        }

        public void Shutter()
        {
            Command("Shutter");
            IsOpen = !IsOpen;
        }

        public PluginResetEvent Display(string fileName)
        {
            Command("Display", fileName);
            CurrentImage = Image.FromFile(fileName);
            Projecting = true;
            return Done();
        }

        public PluginResetEvent Display(Image image)
        {
            Command("Display", image.Width + "x" + image.Height);
            CurrentImage = image;
            Projecting = true;
            return Done();
        }
    }
}
