// Stand-in for the Janus GridEX enumerations: the values the forms and designers of src/ name.
namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { True = -1, False = 0, Default = 1 }
    public enum TriState { Empty = 0, True = 1, False = 2 }
    public enum SortOrder { None, Ascending, Descending }
    public enum RowType { Record, NewRecord, GroupHeader, GroupFooter, FilterRow, TotalRow, Empty }
    public enum ColumnType { Text, CheckBox, Link, Image, ImageAndText }
    public enum EditType { NoEdit, TextBox, CheckBox, CalendarDropDown, CalendarCombo, Combo, DropDownList, MultiColumnCombo, MultiColumnDropDown, Custom }
    public enum FilterEditType { NoEdit, TextBox, Combo, CalendarCombo, CheckBox, DropDownList }
    public enum TextAlignment { Empty, Near, Center, Far }
    public enum BorderStyle { None, Flat, FixedSingle, Sunken, RaisedBorder3D }
    public enum VisualStyle { Standard, VS, VS2005, Office, Office2003, Office2007 }
    public enum SelectionMode { SingleSelection, MultipleSelection }
    public enum CellSelectionMode { SingleCell, EntireRow, NoSelection }
    public enum GridLineStyle { Solid, Dashed, Dotted }
    public enum GridLines { Default, None, Horizontal, Vertical, Both }
    public enum UpdateMode { CellUpdate, RowUpdate }
    public enum TabKeyBehavior { ControlNavigation, ControlToControl, FollowVisualOrder, ColumnNavigation }
    public enum EnterKeyBehavior { None, ToNextControl, TabToNextCell, MoveToNextCell, ControlEnter, NextCell }
    public enum ButtonStyle { NoButton, Ellipsis, ButtonBox, DropDown }
    public enum ButtonAppearance { Regular, Flat, Popup }
    public enum ImageHorizontalAlignment { Empty, Near, Center, Far, Left, Right }
    public enum HideSelection { Highlight, HighlightInactive, None }
    public enum GroupInterval { Default, Value, Text, Date, Month, Year, FirstLetter }
    public enum CellToolTip { NoToolTip, Automatic, TruncatedText, UseCellToolTipText }
    public enum ColumnCompareTarget { Value, Text }
    public enum ScrollBars { None, Horizontal, Vertical, Both, Automatic }
    public enum View { TableView, CardView, SingleCard }
    public enum IncrementalSearchMode { None, FirstCharacter, StartsWithPattern, AllCharacters }
    public enum ImageSource { ImageList, Value }
    public enum ConditionOperator { Equal, NotEqual, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, Contains, BeginsWith, EndsWith, IsEmpty, NotIsEmpty }
    public enum FilterMode { None, Automatic, Manual }
    public enum GridEXBuiltInText { GroupByBoxInfoText, EmptyGridText, FilterRowInfoText, NewRowInfoText }
    public enum AggregateFunction { None, Sum, Count, Average, Max, Min }
    public enum RowCheckState { Unchecked, Checked, Indeterminate }
}
