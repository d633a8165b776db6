// Stand-in for the hardware focus sensor interface (AT.Products.Arithmetic).
using System;
using AT.Kernel;
using AT.Misc;

namespace AT.Products.Arithmetic
{
    public partial interface IHardwareFocus : IPlugin
    {
        void ActiveFocus();

        double Focus(double offset, double plane);

        /// <summary>Scans from p0 to p1 and returns where the wafer edge was seen.</summary>
        PointD FindEdge(PointD p0, PointD p1, double velocity);

        void SwitchLens(string lensName);
    }
}
