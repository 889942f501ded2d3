using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The program's split container: two panels with a splitter between them.
    /// </summary>
    public class GarvanexSplitContainer : SplitContainerControl
    {
    }

    /// <summary>
    /// The program's splitter between docked controls.
    /// </summary>
    public class GarvanexSplitterControl : SplitterControl
    {
    }
}
