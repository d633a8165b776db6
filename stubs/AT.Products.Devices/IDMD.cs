// Stand-in for the DMD (digital micromirror device) interface (AT.Products.Devices).
using System;
using System.Drawing;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface IDMD : IPlugin
    {
        void Open();

        void Close();

        void Shutter();

        PluginResetEvent Display(string fileName);

        PluginResetEvent Display(Image image);

        bool WaitDone(PluginResetEvent evt);
    }
}
