// Stand-in for the focus sensors (AT.Products.Arithmetic): one class serves the active, passive and hardware focus.
// It keeps the last "KEY:value" commands and the focus plane (Z of the stage, 0 when none); a focus is reached at
// once.
using System;
using System.Collections.Generic;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;

namespace AT.Products.Arithmetic
{
    public partial class FocusStandIn : DeviceStandIn, IActiveFocus, IPassiveFocus, IHardwareFocus, IExposureTime
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private bool focused;
        private DateTime focusEnd;

        public FocusStandIn()
            : base("Focus")
        {
        }

        public object CurrentParameter
        {
            get { return values; }
        }

        private double Plane()
        {
            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            return stage == null ? 0 : stage.GetCurrentPosition("Z");
        }

        public void StartFocus()
        {
            Command("StartFocus");
            focusEnd = DateTime.Now.AddMilliseconds(200);
        }

        public void Stop()
        {
            Command("Stop");
            focusEnd = DateTime.MinValue;
        }

        /// <summary>True while a focus run is going (it ends by itself 200 ms after StartFocus).</summary>
        public bool IsFocus()
        {
            return DateTime.Now < focusEnd;
        }

        public void SetExposureTime(int lensPosition, int exposureTime)
        {
            Command("SetExposureTime", "Lens=" + lensPosition, "Time=" + exposureTime);
        }

        public void SwitchLens(string lensName)
        {
            Command("SwitchLens", lensName);
        }

        public object GetFocusParameter(string lensName)
        {
            return "Lens=" + lensName;
        }

        public void SetParameter(object parameter)
        {
            Command("SetParameter", parameter);
        }

        public void WriteSubstrate(int substrate)
        {
            Command("WriteSubstrate", substrate);
        }

        public double Focus()
        {
            Command("Focus");
            focused = true;
            return Plane();
        }

        public double Focus(double offset, PointD point)
        {
            Command("Focus", "Offset=" + offset, "At=" + point);
            focused = true;
            return Plane() + offset;
        }

        public double Focus(double offset, double plane)
        {
            Command("Focus", "Offset=" + offset, "Plane=" + plane);
            focused = true;
            return plane + offset;
        }

        public void Execute(string command)
        {
            Command("Execute", command);
            int colon = command.IndexOf(':');
            if (colon > 0) values[command.Substring(0, colon)] = command.Substring(colon + 1);
        }

        public object GetProperty(string name)
        {
            if (name == "initialPlane") return Plane();
            string value;
            return values.TryGetValue(name, out value) ? value : null;
        }

        public bool GetStatus(string name)
        {
            return name == "activeMove" ? false : focused;
        }

        public void Reset()
        {
            Command("Reset");
            values.Clear();
            focused = false;
        }

        public void ActiveFocus()
        {
            Command("ActiveFocus");
            focused = true;
        }

        /// <summary>The edge is taken halfway between the scan's start and end.</summary>
        public PointD FindEdge(PointD p0, PointD p1, double velocity)
        {
            Command("FindEdge", "From=" + p0, "To=" + p1, "Velocity=" + velocity);
            return new PointD((p0.X + p1.X) / 2, (p0.Y + p1.Y) / 2);
        }
    }
}
