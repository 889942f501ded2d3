using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Layouts
{
    /// <summary>
    /// A flow layout that takes the program's styles.
    /// </summary>
    public class GarvanexFlowLayoutPanel : FlowLayoutPanel
    {
        public GarvanexFlowLayoutPanel()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }
}
