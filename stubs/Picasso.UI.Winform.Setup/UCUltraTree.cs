// Stand-in for the maker's Picasso.UI.Winform.Setup.UCUltraTree: a user control holding one tree (uiTree).
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace Picasso.UI.Winform.Setup
{
    public partial class UCUltraTree : UserControl
    {
        public UCUltraTree()
        {
            uiTree = new UltraTree { Name = "uiTree", Dock = DockStyle.Fill };
            Controls.Add(uiTree);
        }

        public UltraTree uiTree { get; private set; }
    }
}
