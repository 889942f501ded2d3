using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The panel the program's views lay their editors on.
    /// </summary>
    public class GarvanexPanel : PanelControl
    {
    }
}
