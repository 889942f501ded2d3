// Stand-in for the DevExpress editor view infos (DevExpress can't be had here): where and in which
// state a check glyph is drawn outside its edit, as in a grid header.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; }

        public Rectangle Bounds { get; set; }

        public object EditValue { get; set; }

        public virtual void CalcViewInfo(Graphics g)
        {
        }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(RepositoryItemCheckEdit item)
            : base(item)
        {
        }

        public new RepositoryItemCheckEdit Item => (RepositoryItemCheckEdit)base.Item;

        /// <summary>
        /// true, false or null (indeterminate), as set through EditValue.
        /// </summary>
        public CheckState CheckState { get; private set; }

        public Rectangle CheckBounds { get; private set; }

        /// <summary>
        /// Works out the glyph state from EditValue and centres a 13-pixel glyph in Bounds.
        /// </summary>
        public override void CalcViewInfo(Graphics g)
        {
            CheckState = EditValue is bool value ? (value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
            const int size = 13;
            CheckBounds = new Rectangle(Bounds.X + (Bounds.Width - size) / 2, Bounds.Y + (Bounds.Height - size) / 2, size, size);
        }
    }
}
