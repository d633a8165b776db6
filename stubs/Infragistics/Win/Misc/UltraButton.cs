// Stand-in for Infragistics.Win.Misc.UltraButton: a standard Button; appearance settings are kept as plain values.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public partial class UltraButton : Button, ISupportInitialize
    {
        public System.Drawing.Size ImageSize { get; set; }
        public bool AcceptsFocus { get; set; }
        private Appearance appearance;

        // The appearance's colours are shown on the button.
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; value?.ShowOn(this, () => appearance); }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool ShowFocusRect { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
