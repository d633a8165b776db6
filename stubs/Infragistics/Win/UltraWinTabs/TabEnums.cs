// Stand-in for the Infragistics.Win.UltraWinTabs enums that designers set (plain values).
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat, PropertyPage, StateButtons, VisualStudio, Wizard, Excel, Office2003, VisualStudio2005, Office2007Ribbon, Office2010Ribbon }
    public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TabCloseButtonLocation { Default, None, HeaderArea, Tab }
    public enum TabCloseButtonVisibility { Default, Always, WhenSelectedOrHotTracked, WhenSelected, WhenActiveTab, WhenHotTracked, Never }
}
