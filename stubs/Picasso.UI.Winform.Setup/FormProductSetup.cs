// Stand-in for the maker's product set-up window (Picasso.UI.Winform.Setup.FormProductSetup): a plain window whose
// diagram buttons open the windows handed to AddDiagramButton.
using System.Windows.Forms;

namespace Picasso.UI.Winform.Setup
{
    public partial class FormProductSetup : Form
    {
        private readonly FlowLayoutPanel diagram = new FlowLayoutPanel();

        public FormProductSetup()
        {
            Text = "Product Setup";
            Width = 800;
            Height = 600;
            diagram.Dock = DockStyle.Fill;
            Controls.Add(diagram);
        }

        /// <summary>Adds a button that shows window (hidden again instead of closed).</summary>
        public void AddDiagramButton(Form window)
        {
            Button button = new Button { Text = window.Text, AutoSize = true };
            if (window.Icon != null) button.Image = window.Icon.ToBitmap();
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            window.FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                window.Hide();
            };
            button.Click += (s, e) => window.Show(this);
            diagram.Controls.Add(button);
        }
    }
}
