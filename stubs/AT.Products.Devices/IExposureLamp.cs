// Stand-in for the exposure lamp (405) device interface (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface IExposureLamp : IPlugin
    {
        string LensName { get; set; }

        void Initialize();

        /// <summary>Exposes a dosage at power (integral mode); returns when the dosage is given.</summary>
        void Integral(double dosage, double power, int channel);

        /// <summary>Opens the lamp at constant power (timing mode).</summary>
        void ConstOpen(int power);

        void ConstClose();
    }
}
