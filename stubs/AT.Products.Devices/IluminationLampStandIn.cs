// Stand-in for the illumination lamps (AT.Products.Devices): the default lamp (the 530 lamp) and one lamp per
// "#lluminationType" selector value; each keeps open/closed, brightness and reflection field.
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial class IluminationLampStandIn : DeviceStandIn, IluminationLamp
    {
        private readonly LuminationType type;
        private bool open;
        private int brightness;
        private Reflection_FieldType field = Reflection_FieldType.BF;

        public IluminationLampStandIn()
            : this("Lamp530", LuminationType.Reflection_Lamp)
        {
            foreach (IluminationType selector in Enum.GetValues(typeof(IluminationType)))
                PluginProvider.Register(typeof(IluminationLamp), new IluminationLampStandIn("Lamp." + selector, (LuminationType)(int)selector),
                    "#lluminationType", (int)selector);
        }

        private IluminationLampStandIn(string name, LuminationType type)
            : base(name)
        {
            this.type = type;
        }

        public bool UseBaffle
        {
            get { return false; }
        }

        public event EventHandler<LightStateChangedEventArgs> LightChanged;

        public PluginResetEvent OpenLamp()
        {
            return OpenLamp(brightness);
        }

        public PluginResetEvent OpenLamp(int brightness)
        {
            Command("Open", "Brightness=" + brightness);
            open = true;
            this.brightness = brightness;
            OnStateChanged();
            return Done();
        }

        public PluginResetEvent CloseLamp()
        {
            Command("Close");
            open = false;
            OnStateChanged();
            return Done();
        }

        public void SetBrightness(int brightness)
        {
            Command("SetBrightness", brightness);
            this.brightness = brightness;
            OnStateChanged();
        }

        public Lamp530State GetLampState()
        {
            return open ? Lamp530State.NormalLight : Lamp530State.OK;
        }

        public Reflection_FieldType QueryCurField()
        {
            return field;
        }

        public void SwitchRefField(Reflection_FieldType field, bool wait)
        {
            Command("SwitchRefField", field);
            this.field = field;
            OnStateChanged();
        }

        public void OnStateChanged()
        {
            EventHandler<LightStateChangedEventArgs> handler = LightChanged;
            if (handler != null) handler(this, new LightStateChangedEventArgs(type, GetLampState(), brightness, field));
        }
    }
}
