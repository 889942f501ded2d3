// Stand-in for the DevExpress tree-list enums (DevExpress can't be had here).
namespace DevExpress.XtraTreeList
{
    public enum NodeChangeTypeEnum
    {
        Add,
        Remove,
        CheckState,
        Expanded,
    }

    /// <summary>
    /// Fewer kinds than the DevExpress HitInfoType, which also has Row and others.
    /// </summary>
    public enum HitInfoType
    {
        None,
        Empty,
        Column,
        Cell,
        Button,
        Indent,
        NodeCheckBox,
        StateImage,
    }

    public enum FilterMode
    {
        Default,
        Standard,
        Smart,
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus,
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never,
    }
}
