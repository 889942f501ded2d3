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

        /// <summary>
        /// Mono lays out no flow panel that its designer resumed without layout until its size
        /// changes: the panel lays its controls out once it has a window.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }
    }
}
