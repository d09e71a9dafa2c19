// Stand-in for MYOB AF CommonControls style enums: the values the designer code sets.
namespace MYOB.AF.Core.CommonControls
{
    public enum MYOBGridBorderStyle { None, FixedSingle, Fixed3D }
    public enum MYOBGridEditButtonStyle { NoButton, Ellipsis, DropDown }
    public enum MYOBGridTextAlignment { Near, Center, Far }
    public enum MYOBEditBoxInputType { Text, Numeric }
}

namespace MYOB.AF.Core.CommonControls.Styles
{
    public enum MYOBComboStyle { DropDown, DropDownList }
    public enum MYOBJanusUIVisualStyle { Standard, Office2007 }
    public enum MYOBImageHorizontalAlignment { Near, Center, Far }
}
