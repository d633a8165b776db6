// Stand-in for the stage axis feedback (AT.Products.Devices): one axis and its position.
using System;

namespace AT.Products.Devices
{
    public partial class AxisFeedbackValue
    {
        public AxisFeedbackValue(string name, double position)
        {
            Name = name;
            Position = position;
        }

        public string Name { get; private set; }

        public double Position { get; private set; }
    }
}
