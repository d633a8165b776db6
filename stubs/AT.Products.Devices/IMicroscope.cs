// Stand-in for the microscope (lens turret) device interface (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public delegate void LensChangedHandler(IMicroscope microscope, LensChangeArgs args);

    public partial interface IMicroscope : IPlugin
    {
        event LensChangedHandler LensChanged;

        SwitchSetting CurrentSetting { get; }

        bool Switch(SwitchSetting setting);
    }

    /// <summary>A lens and its turret position.</summary>
    public partial class SwitchSetting
    {
        public SwitchSetting(string lensName, int switchPosition)
        {
            LensName = lensName;
            SwitchPosition = switchPosition;
        }

        public string LensName { get; private set; }

        public int SwitchPosition { get; private set; }
    }

    public partial class LensChangeArgs : EventArgs
    {
        public LensChangeArgs(SwitchSetting oldItem, SwitchSetting newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        public SwitchSetting OldItem { get; private set; }

        public SwitchSetting NewItem { get; private set; }
    }

    /// <summary>Keeps the lens in place and raises LensChanged when switched to another.</summary>
    public partial class MicroscopeStandIn : DeviceStandIn, IMicroscope
    {
        private SwitchSetting current;

        public MicroscopeStandIn()
            : base("Microscope")
        {
        }

        public event LensChangedHandler LensChanged;

        /// <summary>The lens last switched to; null before any switch.</summary>
        public SwitchSetting CurrentSetting
        {
            get { return current; }
        }

        public bool Switch(SwitchSetting setting)
        {
            Command("Switch", setting.LensName, "Position=" + setting.SwitchPosition);
            SwitchSetting old = current;
            current = setting;
            LensChangedHandler handler = LensChanged;
            if (handler != null && (old == null || old.LensName != setting.LensName))
                handler(this, new LensChangeArgs(old, setting));
            return true;
        }
    }
}
