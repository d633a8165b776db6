// Stand-in for the line scan camera device interface (AT.Products.Devices).
using System;
using System.Drawing;
using AT.Kernel;

namespace AT.Products.Devices
{
    public delegate void ReceivedImageEventHandler4Trigger(object sender, NativeImage image);

    public partial interface ILineCamera : IPlugin
    {
        bool Initialized { get; }

        Size CurrentSize { get; }

        bool FlatField { get; set; }

        int Left_shift { get; }

        int Right_shift { get; }

        event ReceivedImageEventHandler4Trigger ReceivedImage4Trigger;

        int Direction(CamScanDirection direction);

        void SetGain(double analogGain, double digitalGain);

        void SetStage(int exposureTime);

        void StartSnap();

        void StartTrigger();

        void StopSnap();
    }

    /// <summary>Keeps the flat-field setting; one instance per "#camType" selector value.</summary>
    public partial class LineCameraStandIn : DeviceStandIn, ILineCamera
    {
        private bool flatField;

        public LineCameraStandIn()
            : this("LineCamera")
        {
            foreach (CamType type in Enum.GetValues(typeof(CamType)))
                PluginProvider.Register(typeof(ILineCamera), new LineCameraStandIn("LineCamera." + type), "#camType", type);
        }

        private LineCameraStandIn(string name)
            : base(name)
        {
            CurrentSize = new Size(8192, 1024);
        }

        public Size CurrentSize { get; private set; }

        public int Left_shift
        {
            get { return 0; }
        }

        public int Right_shift
        {
            get { return 0; }
        }

        public bool FlatField
        {
            get { return flatField; }
            set
            {
                Command("FlatField", value);
                flatField = value;
            }
        }

        public event ReceivedImageEventHandler4Trigger ReceivedImage4Trigger;

        public int Direction(CamScanDirection direction)
        {
            Command("Direction", direction);
            return 0;
        }

        public void SetGain(double analogGain, double digitalGain)
        {
            Command("SetGain", "Analog=" + analogGain, "Digital=" + digitalGain);
        }

        public void SetStage(int exposureTime)
        {
            Command("SetStage", "Exposure=" + exposureTime);
        }

        public void StartSnap()
        {
            Command("StartSnap");
        }

        public void StartTrigger()
        {
            Command("StartTrigger");
        }

        public void StopSnap()
        {
            Command("StopSnap");
        }
    }
}
