// Stand-in for the DevExpress check-edit repository items (DevExpress can't be had here): caption and
// glyph settings of a check edit, and the view info and painter that draw its glyph.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;

        public string Caption
        {
            get { return _caption; }
            set { Set(ref _caption, value ?? string.Empty); }
        }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        private CheckStyles _checkStyle = CheckStyles.Standard;
        private HorzAlignment _glyphAlignment = HorzAlignment.Near;
        private bool _autoWidth;

        public CheckStyles CheckStyle
        {
            get { return _checkStyle; }
            set { Set(ref _checkStyle, value); }
        }

        /// <summary>
        /// Near puts the glyph left of the caption, Far right of it, Center draws the glyph alone.
        /// </summary>
        public HorzAlignment GlyphAlignment
        {
            get { return _glyphAlignment; }
            set { Set(ref _glyphAlignment, value); }
        }

        /// <summary>
        /// Whether the edit sizes its width to the glyph and caption.
        /// </summary>
        public bool AutoWidth
        {
            get { return _autoWidth; }
            set { Set(ref _autoWidth, value); }
        }

        /// <summary>
        /// Whether the focus rectangle surrounds the whole edit instead of only the caption.
        /// </summary>
        public bool FullFocusRect { get; set; }

        internal bool IsRadio
        {
            get
            {
                switch (_checkStyle)
                {
                    case CheckStyles.Radio:
                    case CheckStyles.RadioType1:
                    case CheckStyles.RadioType2:
                    case CheckStyles.RadioType3:
                    case CheckStyles.Radio01:
                    case CheckStyles.Radio02:
                    case CheckStyles.Radio03:
                    case CheckStyles.Radio04:
                    case CheckStyles.Radio05:
                    case CheckStyles.Radio06:
                    case CheckStyles.Radio07:
                    case CheckStyles.Radio08:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public BaseEditViewInfo CreateViewInfo()
        {
            return new CheckEditViewInfo(this);
        }

        public BaseEditPainter CreatePainter()
        {
            return new CheckEditPainter();
        }
    }
}
