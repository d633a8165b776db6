// Stand-in for the maker's Storm.Misc.WaitForm.WaitFormService: a small "please wait" window shown on its own thread
// while the caller works.
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Storm.Misc.WaitForm
{
    public static partial class WaitFormService
    {
        private static Form form;

        public static void ShowLoadingScreen(string text)
        {
            CloseForm();
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                Form waitForm = new Form
                {
                    Text = "",
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    StartPosition = FormStartPosition.CenterScreen,
                    Size = new Size(260, 90),
                    TopMost = true,
                    ControlBox = false,
                    ShowInTaskbar = false
                };
                waitForm.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                waitForm.Shown += (s, e) =>
                {
                    shown.Set();
                    if (form != waitForm) waitForm.Close();
                };
                form = waitForm;
                Application.Run(waitForm);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne(2000);
        }

        public static void CloseForm()
        {
            Form waitForm = form;
            form = null;
            if (waitForm != null && waitForm.IsHandleCreated)
                waitForm.BeginInvoke(new MethodInvoker(waitForm.Close));
        }
    }
}
