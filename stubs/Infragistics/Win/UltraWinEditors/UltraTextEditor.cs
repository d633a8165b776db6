// Stand-in for Infragistics.Win.UltraWinEditors.UltraTextEditor: a standard TextBox; appearance settings are plain values.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTextEditor : TextBox, ISupportInitialize
    {
        public DefaultableBoolean UseFlatMode { get; set; }
        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        private Appearance appearance;

        // The appearance's colours are shown in the box.
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; value?.ShowOn(this, () => appearance); }
        }

        /// <summary>
        /// Only stored: an empty box shows nothing in this stub, where Infragistics would show this
        /// text.
        /// </summary>
        public string NullText { get; set; }
        public Appearance NullTextAppearance { get; set; } = new Appearance();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
