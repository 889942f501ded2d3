using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The program's style settings of one control: its role on the view (ControlStyle) and the
    /// named look of its text (UiStyleConrtollerStyle). Each setting is applied as it is set.
    /// </summary>
    public class GarvanexControlProperties
    {
        private readonly Control _owner;
        private ControlStyleKind _controlStyle;
        private Style _uiStyleConrtollerStyle;

        public GarvanexControlProperties(Control owner)
        {
            _owner = owner;
        }

        public ControlStyleKind ControlStyle
        {
            get { return _controlStyle; }
            set
            {
                _controlStyle = value;
                ApplyControlStyle();
            }
        }

        public Style UiStyleConrtollerStyle
        {
            get { return _uiStyleConrtollerStyle; }
            set
            {
                _uiStyleConrtollerStyle = value;
                StyleController.Apply(_owner, value);
            }
        }

        /// <summary>
        /// Transparent roles let the parent's background show through; the rest keep the
        /// control's own background.
        /// </summary>
        private void ApplyControlStyle()
        {
            switch (_controlStyle)
            {
                case ControlStyleKind.Transparent:
                case ControlStyleKind.TransparentBackGroundStyle:
                    if (_owner is Panel || _owner is DevExpress.XtraEditors.LabelControl)
                    {
                        _owner.BackColor = Color.Transparent;
                    }
                    break;
            }
        }
    }
}
