// Stand-in for the wafer stage device interface (AT.Products.Devices): axes X, Y, Z, R addressed by name ("X", "XY", "XYZR", "XY.X").
using System;
using AT.Kernel;
using AT.Misc;

namespace AT.Products.Devices
{
    public delegate void StatusNotifyEventHandler(object sender, AxisFeedbackValue feedback);

    public partial interface IWaferStage : IPlugin
    {
        bool Initialized { get; }

        event StatusNotifyEventHandler StatusNotify;

        int MoveA(string axes, params double[] positions);

        PluginResetEvent BeginMoveA(string axes, params double[] positions);

        bool WaitDone(PluginResetEvent evt);

        int VectorA(PointD position);

        int VectorALogical(PointD position);

        int VectorAInterrupt(PointD position);

        int AsyncA(PointD position);

        double GetCurrentPosition(string axis);

        double GetCurrentVelocity(string axis);

        int SetVelocity(string axis, double velocity);

        int Halt(string axes);

        int Restart(string axes);

        int GoHome(string axes);

        bool UseProxyZ();

        void SetInspectFlag(bool inspecting);

        int FocusMap(int mode, double[] x, double[] y, double[] z);

        int TriggerSet(string trigger, string axis, double vectorBeginX, double vectorBeginY, double vectorEndX, double vectorEndY,
            double captureBegin, double captureEnd, double step, int mode);

        int TriggerPulseParameterSet(string trigger, double pulseWidth, double step);

        int TriggerEnable(string trigger);

        int TriggerDisable(string trigger);
    }
}
