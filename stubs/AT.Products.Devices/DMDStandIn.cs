// Stand-in for the DMD (AT.Products.Devices): keeps the mirrors open/closed and the shown image.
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

        public void Open()
        {
            Command("Open");
            IsOpen = true;
        }

        public void Close()
        {
            Command("Close");
            IsOpen = false;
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
            return Done();
        }

        public PluginResetEvent Display(Image image)
        {
            Command("Display", image.Width + "x" + image.Height);
            CurrentImage = image;
            return Done();
        }
    }
}
