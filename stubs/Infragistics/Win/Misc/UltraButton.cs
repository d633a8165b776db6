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
            set
            {
                appearance = value;
                if (value == null) return;
                value.Changed += () => { if (appearance == value) ShowAppearance(); };
                ShowAppearance();
            }
        }

        private void ShowAppearance()
        {
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
        }

        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public UIElementButtonStyle ButtonStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
