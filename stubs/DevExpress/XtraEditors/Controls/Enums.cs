// Stand-in for the DevExpress editor enums (DevExpress can't be had here).
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003,
    }

    /// <summary>
    /// The glyph a check edit draws. The designer files OR some values together, so each has its
    /// own number; the Radio* styles draw a radio button, every other value a check box.
    /// </summary>
    public enum CheckStyles
    {
        Standard = 0,
        Radio = 1,
        UserDefined = 2,
        Style1 = 3,
        Style2 = 4,
        Style3DVertical = 5,
        Style4 = 6,
        Default = 7,
        Checkbox = 8,
        Office2003 = 9,
        RadioType1 = 10,
        RadioType2 = 11,
        RadioType3 = 12,
        Radio01 = 13,
        Radio02 = 14,
        Radio03 = 15,
        Radio04 = 16,
        Radio05 = 17,
        Radio06 = 18,
        Radio07 = 19,
        Radio08 = 20,
        UncheckedFilled_2013Style_51 = 21,
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        Squeeze,
        StretchHorizontal,
        StretchVertical,
    }

    /// <summary>
    /// What an editor button shows; Glyph shows the button's image, the others a sign.
    /// </summary>
    public enum ButtonPredefines
    {
        Ellipsis,
        Down,
        Up,
        Left,
        Right,
        Close,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Combo,
        SpinUp,
        SpinDown,
        SpinLeft,
        SpinRight,
        Glyph,
        Delete,
        DropDown,
        Search,
        Clear,
        Separator,
    }
}
