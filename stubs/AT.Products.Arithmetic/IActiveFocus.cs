// Stand-in for the active (hardware laser) focus sensor interface (AT.Products.Arithmetic).
using System;
using AT.Kernel;

namespace AT.Products.Arithmetic
{
    public partial interface IActiveFocus : IPlugin
    {
        bool Initialized { get; }

        void StartFocus();

        void Stop();

        bool IsFocus();

        void SwitchLens(string lensName);

        void WriteSubstrate(int substrate);

        /// <summary>The focus parameters of a lens.</summary>
        object GetFocusParameter(string lensName);

        void SetParameter(object parameter);
    }
}
