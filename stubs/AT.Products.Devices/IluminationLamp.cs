// Stand-in for the illumination lamp device interface (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface IluminationLamp : IPlugin
    {
        bool Initialized { get; }

        bool UseBaffle { get; }

        event EventHandler<LightStateChangedEventArgs> LightChanged;

        PluginResetEvent OpenLamp();

        PluginResetEvent OpenLamp(int brightness);

        PluginResetEvent CloseLamp();

        void SetBrightness(int brightness);

        Lamp530State GetLampState();

        Reflection_FieldType QueryCurField();

        void SwitchRefField(Reflection_FieldType field, bool wait);

        /// <summary>Raises LightChanged with the lamp's present state.</summary>
        void OnStateChanged();

        bool WaitDone(PluginResetEvent evt);
    }

    public partial class LightStateChangedEventArgs : EventArgs
    {
        public LightStateChangedEventArgs(LuminationType type, Lamp530State state, int brightness, Reflection_FieldType field)
        {
            this.type = type;
            State = state;
            Brightness = brightness;
            Reflection_FieldType = field;
        }

        public LuminationType type { get; private set; }

        public Lamp530State State { get; private set; }

        public int Brightness { get; private set; }

        public Reflection_FieldType Reflection_FieldType { get; private set; }
    }
}
