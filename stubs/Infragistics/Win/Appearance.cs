// Stand-in for Infragistics.Win (NetAdvantage WinForms): appearance objects and the shared enums that designers set.
// Plain storage (ShowOn shows the colours on a control); the stand-in controls are the standard WinForms controls.
using System.Drawing;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public System.Drawing.Color BorderColor2 { get; set; }
        public Appearance() { }
        private Color backColor, foreColor;
        private object image;

        // Raised when a colour or the image changes, so the control using this appearance can show it.
        internal event System.Action Changed;

        // Shows the colours on c now and whenever they change, while this is still the appearance current() returns.
        internal void ShowOn(System.Windows.Forms.Control c, System.Func<Appearance> current)
        {
            Changed += () => { if (current() == this) ShowColors(c); };
            ShowColors(c);
        }

        private void ShowColors(System.Windows.Forms.Control c)
        {
            // A colour set back to Color.Empty is skipped, so the control keeps the last colour it
            // was given, whereas Infragistics treats an empty colour as unset and falls back to
            // the default look.
            if (!BackColor.IsEmpty) c.BackColor = BackColor;
            if (!ForeColor.IsEmpty) c.ForeColor = ForeColor;
        }

        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(); } }
        /// <summary>
        /// Setting the image raises Changed, but ShowColors copies only the two colours, so the
        /// image never appears on the control, unlike Infragistics, which draws Appearance.Image on
        /// it.
        /// </summary>
        public object Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        /// <summary>
        /// BackColor2, the border colours, the gradient, alignment, trimming and font settings are
        /// only stored and never drawn, whereas Infragistics paints the control with them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)System.Enum.Parse(typeof(HAlign), value); } }
        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)System.Enum.Parse(typeof(VAlign), value); } }
        public TextTrimming TextTrimming { get; set; }
        public string ForceApplyResources { get; set; }
        public FontData FontData { get; } = new FontData();
    }

    public partial class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public string BoldAsString { get { return Bold.ToString(); } set { Bold = (DefaultableBoolean)System.Enum.Parse(typeof(DefaultableBoolean), value); } }
        public float SizeInPoints { get; set; }
        public string Name { get; set; }
    }

    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop37, GlassTop50 }
    public enum GradientAlignment { Default, Element, Client, Container, Form }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum UIElementBorderStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised, InsetSoft, RaisedSoft, Rounded1, Rounded1Etched, Rounded4, Rounded4Thick, TwoColor, WindowsVista, Etched, RoundedSolid }
    public enum UIElementButtonStyle { Default, Button, Button3D, Flat, FlatBorderless, PopupBorderless, Borderless, ButtonSoft, Popup, Popup3D, Office2003ToolbarButton, Office2003RibbonButton, Office2007, Office2007RibbonButton, Office2013Button, WindowsXPButton, WindowsXPButtonEmbedded, WindowsVistaButton, ScenicRibbonButton }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, ScenicRibbon, Office2010, Office2013 }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, Never }
    public enum CheckStyle { None, CheckBox, Checkbox = CheckBox, TriStateCheck }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum EditorWithComboValueSource { Default, SelectedItem, CheckedItems }
    public enum ItemCheckArea { Default, CheckBox, Item }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, Office2007, WindowsVista }
    public enum SaveSettingsFormat { Binary, Xml }
}
