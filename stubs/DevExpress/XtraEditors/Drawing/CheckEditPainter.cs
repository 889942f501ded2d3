// Stand-in for the DevExpress editor painters (DevExpress can't be had here): draws a check glyph from
// its view info with the WinForms check-box look.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
            : base(cache, bounds, ObjectState.Normal)
        {
            ViewInfo = viewInfo;
        }

        public BaseEditViewInfo ViewInfo { get; }
    }

    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
        }
    }

    public class CheckEditPainter : BaseEditPainter
    {
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            var viewInfo = (CheckEditViewInfo)info.ViewInfo;
            DrawGlyph(info.Graphics, viewInfo.CheckBounds, viewInfo.CheckState, viewInfo.Item.IsRadio, true);
        }

        internal static void DrawGlyph(Graphics g, Rectangle bounds, CheckState state, bool radio, bool enabled)
        {
            if (radio)
            {
                var radioState = state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
                ControlPaint.DrawRadioButton(g, bounds, enabled ? radioState : radioState | ButtonState.Inactive);
                return;
            }
            var buttonState = state == CheckState.Unchecked ? ButtonState.Normal : ButtonState.Checked;
            if (!enabled)
            {
                buttonState |= ButtonState.Inactive;
            }
            if (state == CheckState.Indeterminate)
            {
                ControlPaint.DrawMixedCheckBox(g, bounds, buttonState);
            }
            else
            {
                ControlPaint.DrawCheckBox(g, bounds, buttonState);
            }
        }
    }
}
