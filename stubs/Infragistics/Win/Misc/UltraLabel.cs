// Stand-in for Infragistics.Win.Misc.UltraLabel: a standard Label; appearance settings are kept as plain values.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public partial class UltraLabel : Label
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
