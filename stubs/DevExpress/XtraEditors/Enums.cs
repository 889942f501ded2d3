// Stand-in for the DevExpress editor layout enums and the property-category attribute (DevExpress
// can't be had here).
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical,
    }

    public enum ImageAlignToText
    {
        None,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }

    public enum ImageLocation
    {
        Default,
        TopCenter,
        TopLeft,
        TopRight,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        BottomCenter,
        BottomLeft,
        BottomRight,
    }

    public enum DropDownArrowStyle
    {
        Default,
        SplitButton,
        Show,
        Hide,
    }

    public enum FormBorderEffect
    {
        Default,
        None,
        Shadow,
        Glow,
    }

    public class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category)
            : base(category)
        {
        }
    }
}
