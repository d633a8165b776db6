// Stand-in for Infragistics.Win.Misc.UltraGroupBox / UltraExpandableGroupBox (+ its panel): standard GroupBox / Panel.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public partial class UltraGroupBox : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// These appearances are never passed to ShowOn, so their colours do not reach the group
        /// box, unlike Infragistics, which paints the box and its header with them.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraExpandableGroupBox : UltraGroupBox
    {
        public Size ExpandedSize { get; set; }
        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
    }

    public partial class UltraExpandableGroupBoxPanel : Panel
    {
    }

    public enum GroupBoxViewStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, XP, Vista }
    public enum GroupBoxBorderStyle { Default, None, Rectangular3D, RectangularInset, RectangularSolid, RectangularDouble, RectangularDoubleSolid, Rounded, HeaderSolid, HeaderDouble, HeaderDoubleSolid, UltraFlat }
    public enum GroupBoxHeaderPosition { Default, TopInsideBorder, TopOutsideBorder, TopOnBorder, BottomInsideBorder, BottomOutsideBorder, BottomOnBorder, LeftInsideBorder, LeftOutsideBorder, LeftOnBorder, RightInsideBorder, RightOutsideBorder, RightOnBorder, TopLeft = TopOnBorder, BottomLeft = BottomOnBorder }
    public enum GroupBoxCaptionAlignment { Default, Near, Center, Far }
    public enum GroupBoxExpansionIndicator { Default, None, Near, Far, CheckBox }
}
