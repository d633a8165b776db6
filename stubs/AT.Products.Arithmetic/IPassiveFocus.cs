// Stand-in for the passive (image based) focus interface (AT.Products.Arithmetic).
using System;
using AT.Kernel;
using AT.Misc;

namespace AT.Products.Arithmetic
{
    public partial interface IPassiveFocus : IPlugin
    {
        object CurrentParameter { get; }

        /// <summary>Focuses at the stage's position; returns the focus plane (Z).</summary>
        double Focus();

        double Focus(double offset, PointD point);

        /// <summary>A "KEY:value" command (SHAPE:, WBD:, WSZ: ...).</summary>
        void Execute(string command);

        object GetProperty(string name);

        bool GetStatus(string name);

        void Reset();

        void SwitchLens(string lensName);
    }
}
