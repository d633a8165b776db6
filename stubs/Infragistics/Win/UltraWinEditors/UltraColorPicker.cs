// Stand-in for Infragistics.Win.UltraWinEditors.UltraColorPicker: a swatch that opens the standard ColorDialog and raises ColorChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraColorPicker : Label, ISupportInitialize
    {
        public DefaultableBoolean UseOsThemes { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public System.Drawing.Color DefaultColor { get; set; }
        private Color color = Color.Black;

        public UltraColorPicker()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            BackColor = color;
        }

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value) return;
                color = value;
                BackColor = value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object Value { get { return Color; } set { if (value is Color) Color = (Color)value; } }
        public new UIElementBorderStyle BorderStyle { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Opens the standard colour dialog, whereas the Infragistics picker drops down its own
            // colour palette.
            using (ColorDialog dlg = new ColorDialog { Color = color })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) Color = dlg.Color;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
