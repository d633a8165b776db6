// Stand-in for the exposure lamp 405 (AT.Products.Devices): keeps the lens; an integral exposure takes dosage / power
// (scaled to milliseconds, at most 2 s) so a tracer measures a span.
using System;
using System.Threading;

namespace AT.Products.Devices
{
    public partial class ExposureLampStandIn : DeviceStandIn, IExposureLamp
    {
        private string lensName;

        public ExposureLampStandIn()
            : base("Lamp405")
        {
        }

        public string LensName
        {
            get { return lensName; }
            set
            {
                Command("LensName", value);
                lensName = value;
            }
        }

        public void Initialize()
        {
            Command("Initialize");
        }

        public void Integral(double dosage, double power, int channel)
        {
            Command("Integral", "Dosage=" + dosage, "Power=" + power, "Channel=" + channel);
            if (power > 0) Thread.Sleep((int)Math.Min(2000, Math.Max(0, dosage / power * 10)));
        }

        public void ConstOpen(int power)
        {
            Command("ConstOpen", "Power=" + power);
        }

        public void ConstClose()
        {
            Command("ConstClose");
        }
    }
}
