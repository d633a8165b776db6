/*
 * Builds the product setup form and links a separate wafer load/unload window to it through a
 * diagram button.
 */
using System.Drawing;
using System.IO;
using Picasso.UI.Winform.Setup;
using Vinci.Localization;
using AT.Workflow.UserControls;
using AT.Exposure;

namespace AT.Workflow.Workers
{
    public class SetupProxy
    {
        public System.Windows.Forms.Form GetForm()
        {
            FormProductSetup setup = new FormProductSetup();
            ucWaferLoaderSingle wl = new ucWaferLoaderSingle();
            wl.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.Form parent = new System.Windows.Forms.Form();
            parent.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // The icon path is relative, so it resolves against the process's current working
            // directory.
            parent.Icon = new Icon(Path.Combine("Resources", "industrial-robot-11.ico"), new Size(32, 32));
            parent.Text = LanguageHelper.Translate("[wafer load unload]");
            parent.Size = new Size(820, 830);
            parent.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // KeyPreview lets the window receive key presses before the focused control does, so
            // wl.testCommand sees them whatever control has focus.
            parent.KeyPreview = true;
            parent.KeyDown += wl.testCommand;

            parent.Controls.Add(wl);
            setup.AddDiagramButton(parent);

            this.SetModel(setup);
            return setup;
        }

        private void SetModel(FormProductSetup form)
        {
        }
    }
}
