/*
 * Provides a manual test panel for the switch outputs of the ISwitch plugin. For each entry in
 * deviceList it adds a status button to the top panel, plus open, close and query buttons to the
 * lower panel. A background task polls every device in turn and tints its status button with the
 * entry's colour while the device reports Open. The two door buttons drive one fixed device.
 * Setting killThread when the form closes is what ends the polling loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using AT.Kernel;
using AT.Products.Devices;

using Tuple = System.Tuple<AT.Products.Devices.SwitchDevice, string, System.Drawing.Color>;
namespace AT.Workflow.WinForms
{
    public partial class PLCAddrTest : Form
    {

        /// <summary>
        /// Resolved from the plugin provider in the constructor and stays null when no plugin is
        /// registered; every use goes through ?., so calls then do nothing.
        /// </summary>
        ISwitch plc;
        FlowLayoutPanel container;
        FlowLayoutPanel statusContainer;
        Button btnOpenWindow;
        Button btnCloseWindow;
        /// <summary>
        /// Each entry holds the device, the Chinese caption used in button texts, and the colour
        /// shown while the device is open.
        /// </summary>
        List<Tuple> deviceList = new List<Tuple>()
        {
            new Tuple(SwitchDevice.RedLight, "红灯", System.Drawing.Color.Red),
            new Tuple(SwitchDevice.Yellowlight, "黄灯", System.Drawing.Color.Yellow),
            new Tuple(SwitchDevice.GreenLight, "绿灯", System.Drawing.Color.Green),
            new Tuple(SwitchDevice.Buzzer, "蜂鸣", System.Drawing.Color.Blue),
            new Tuple(SwitchDevice.LotCompleteTowerLight, "Lot完成告警", System.Drawing.Color.Yellow)
        };
        /// <summary>
        /// Read by the polling task and set on the UI thread when the form closes.
        /// </summary>
        private bool killThread = false;

        public PLCAddrTest()
        {
            InitializeComponent();
            if (plc == null)
                plc = PluginProvider.QueryPlugin<ISwitch>();

            if (plc == null)
            {
                this.Text = "PLC IS NULL";
                // Only the command buttons are disabled; the status loop still runs and, with no
                // plugin, shows every device in the default colour.
                container.Enabled = false;
            }

            GenerateStatusCmd();
            GenerateSwitchDeviceCmd();

            this.FormClosing += (s, e) =>
            {
                // The loop tests this flag only after finishing a pass over deviceList. Each
                // device in a pass costs a 100 ms sleep, about 500 ms for the five entries.
                killThread = true;
                Thread.Sleep(200);
            };
        }

        //生成当前PLC亮灯状态
        private void GenerateStatusCmd()
        {
            if (deviceList == null || deviceList.Count == 0)
                return;

            foreach (var tuple in deviceList)
            {
                var dev = tuple.Item1;
                var title = tuple.Item2;
                var color = tuple.Item3;
                // Tag holds the device so the polling loop can find this button again; these
                // buttons have no click handler and act only as indicators.
                var lbl = new Button()
                {
                    Text = title ?? "",
                    AutoSize = true,
                    Tag = dev,
                };
                statusContainer.Controls.Add(lbl);
            }

            Task.Run(() =>
            {
                while (!killThread)
                {
                    foreach (var tuple in deviceList)
                    {
                        var dev = tuple.Item1;
                        var title = tuple.Item2;
                        var color = tuple.Item3;
                        // Null when there is no plugin; null, or any status other than Open,
                        // paints the default colour.
                        var status = this.plc?.Query(dev);
                        Thread.Sleep(100);

                        // Status buttons are matched by their Tag rather than by position.
                        foreach (var obj in statusContainer.Controls)
                        {
                            if (obj is Button btn && btn.Tag is SwitchDevice detag && detag == dev)
                            {
                                if (status is SwitchDeviceStatus.Open)
                                {
                                    // The task runs off the UI thread, so colour changes are
                                    // posted to it with BeginInvoke.
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        btn.BackColor = color;
                                    }));
                                }
                                else
                                {
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        btn.BackColor = Control.DefaultBackColor;
                                    }));
                                }
                            }
                        }
                    }
                }
            });
        }

        private void GenerateSwitchDeviceCmd()
        {
            if (deviceList == null || deviceList.Count == 0)
                return;

            foreach (var tuple in deviceList)
            {
                var device = tuple.Item1;
                // device and zh_cn are declared inside the loop, so each lambda below captures its
                // own entry's values.
                var zh_cn = tuple.Item2;

                var btnOpenBuzzer = new Button()
                {
                    Text = "打开" + zh_cn,
                    AutoSize = true
                };
                btnOpenBuzzer.Click += (s, e) => plc?.Open(device);
                container.Controls.Add(btnOpenBuzzer);

                var btnCloseBuzzer = new Button()
                {
                    Text = "关闭" + zh_cn,
                    AutoSize = true
                };
                btnCloseBuzzer.Click += (s, e) => plc?.Close(device);
                container.Controls.Add(btnCloseBuzzer);

                var btnBuzzerStatus = new Button()
                {
                    Text = "查询" + zh_cn + "状态",
                    AutoSize = true
                };
                btnBuzzerStatus.Click += (s, e) =>
                {
                    var ret = plc?.Query(device);
                    // Anything but Open, including null when there is no plugin, is reported as
                    // closed.
                    if (ret is SwitchDeviceStatus.Open)
                    {
                        MessageBox.Show("设备" + zh_cn + "已打开");
                    }
                    else
                    {
                        MessageBox.Show("设备" + zh_cn + "已关闭");
                    }
                };
                container.Controls.Add(btnBuzzerStatus);
            }
        }

        private void btnOpenWindow_Click(object sender, EventArgs e)
        {
            // These two buttons drive one fixed device that is not in deviceList. They sit outside
            // container, so they stay enabled when no plugin is found.
            this.plc?.Open(SwitchDevice.KeyenceEmptyPanelCleanProtectDoor);
        }

        private void btnCloseWindow_Click(object sender, EventArgs e)
        {
            this.plc?.Close(SwitchDevice.KeyenceEmptyPanelCleanProtectDoor);
        }
    }
}
