// Stand-in for the wafer stage device (AT.Products.Devices): keeps X/Y/Z/R and their velocities, moves at once,
// halts, restarts and homes; raises StatusNotify with each axis position after a command.
using System;
using System.Collections.Generic;
using System.Linq;
using AT.Kernel;
using AT.Misc;

namespace AT.Products.Devices
{
    public partial class WaferStageStandIn : DeviceStandIn, IWaferStage
    {
        private static readonly string[] Axes = { "X", "Y", "Z", "R" };
        private readonly Dictionary<string, double> positions = Axes.ToDictionary(a => a, a => 0.0);
        private readonly Dictionary<string, double> velocities = Axes.ToDictionary(a => a, a => 0.0);

        public WaferStageStandIn()
            : base("Stage")
        {
        }

        public event StatusNotifyEventHandler StatusNotify;

        /// <summary>"XY" -> X, Y; "XYZR" -> X, Y, Z, R; "XY.X" (a trigger channel) -> X.</summary>
        private static string[] Split(string axes)
        {
            if (axes != null && axes.Contains(".")) axes = axes.Substring(axes.LastIndexOf('.') + 1);
            return (axes ?? "").ToUpperInvariant().Select(c => c.ToString()).Where(a => Axes.Contains(a)).ToArray();
        }

        private void Notify(IEnumerable<string> axes)
        {
            StatusNotifyEventHandler handler = StatusNotify;
            if (handler == null) return;
            foreach (string axis in axes)
                handler(this, new AxisFeedbackValue(axis, positions[axis]));
        }

        public int MoveA(string axes, params double[] values)
        {
            string[] names = Split(axes);
            Command("MoveA", string.Join(" ", names.Select((a, i) => a + "=" + (i < values.Length ? values[i] : 0))));
            for (int i = 0; i < names.Length && i < values.Length; i++)
                positions[names[i]] = values[i];
            Notify(names);
            return 0;
        }

        public PluginResetEvent BeginMoveA(string axes, params double[] values)
        {
            MoveA(axes, values);
            return Done();
        }

        private int Vector(string command, PointD position)
        {
            Command(command, "X=" + position.X, "Y=" + position.Y);
            positions["X"] = position.X;
            positions["Y"] = position.Y;
            Notify(new[] { "X", "Y" });
            return 0;
        }

        public int VectorA(PointD position)
        {
            return Vector("VectorA", position);
        }

        public int VectorALogical(PointD position)
        {
            return Vector("VectorALogical", position);
        }

        public int VectorAInterrupt(PointD position)
        {
            return Vector("VectorAInterrupt", position);
        }

        public int AsyncA(PointD position)
        {
            return Vector("AsyncA", position);
        }

        public double GetCurrentPosition(string axis)
        {
            string[] names = Split(axis);
            return names.Length == 0 ? 0 : positions[names[0]];
        }

        public double GetCurrentVelocity(string axis)
        {
            string[] names = Split(axis);
            return names.Length == 0 ? 0 : velocities[names[0]];
        }

        public int SetVelocity(string axis, double velocity)
        {
            Command("SetVelocity", axis + "=" + velocity);
            foreach (string name in Split(axis)) velocities[name] = velocity;
            return 0;
        }

        public int Halt(string axes)
        {
            Command("Halt", axes);
            return 0;
        }

        public int Restart(string axes)
        {
            Command("Restart", axes);
            return 0;
        }

        public int GoHome(string axes)
        {
            Command("GoHome", axes);
            string[] names = Split(axes);
            foreach (string name in names) positions[name] = 0;
            Notify(names);
            return 0;
        }

        public bool UseProxyZ()
        {
            return false;
        }

        public void SetInspectFlag(bool inspecting)
        {
            Command("SetInspectFlag", inspecting);
        }

        public int FocusMap(int mode, double[] x, double[] y, double[] z)
        {
            Command("FocusMap", "Mode=" + mode, "Points=" + (x == null ? 0 : x.Length));
            return 0;
        }

        public int TriggerSet(string trigger, string axis, double vectorBeginX, double vectorBeginY, double vectorEndX, double vectorEndY,
            double captureBegin, double captureEnd, double step, int mode)
        {
            Command("TriggerSet", trigger, axis, "From=" + vectorBeginX + "," + vectorBeginY, "To=" + vectorEndX + "," + vectorEndY,
                "Capture=" + captureBegin + ".." + captureEnd, "Step=" + step, "Mode=" + mode);
            return 0;
        }

        public int TriggerPulseParameterSet(string trigger, double pulseWidth, double step)
        {
            Command("TriggerPulseParameterSet", trigger, "Width=" + pulseWidth, "Step=" + step);
            return 0;
        }

        public int TriggerEnable(string trigger)
        {
            Command("TriggerEnable", trigger);
            return 0;
        }

        public int TriggerDisable(string trigger)
        {
            Command("TriggerDisable", trigger);
            return 0;
        }
    }
}
