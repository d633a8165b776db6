// Stand-in for the environment (temperature / humidity) controller (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface IEnvironmentController : IPlugin
    {
        double Temperature { get; }

        double Humidity { get; }
    }

    /// <summary>Keeps a set temperature and humidity; each reading is written as one line.</summary>
    public partial class EnvironmentControllerStandIn : DeviceStandIn, IEnvironmentController
    {
        private readonly double temperature = 22.0;
        private readonly double humidity = 45.0;

        public EnvironmentControllerStandIn()
            : base("Environment")
        {
        }

        public double Temperature
        {
            get
            {
                Command("ReadTemperature", temperature);
                return temperature;
            }
        }

        public double Humidity
        {
            get
            {
                Command("ReadHumidity", humidity);
                return humidity;
            }
        }
    }
}
