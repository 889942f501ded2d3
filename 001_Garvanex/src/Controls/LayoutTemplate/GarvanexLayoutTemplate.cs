using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.D2D.LayoutTemplate;

namespace Garvanex.Controls.LayoutTemplate
{
    /// <summary>
    /// The layout template editor control: the grid host filling it, on the control's appearance.
    /// </summary>
    public class GarvanexLayoutTemplate : XtraUserControl
    {
        public GarvanexLayoutTemplate()
        {
            WfHost = new LayoutTemplateWfHost { Dock = DockStyle.Fill };
            Controls.Add(WfHost);
        }

        public LayoutTemplateWfHost WfHost { get; }
    }
}
