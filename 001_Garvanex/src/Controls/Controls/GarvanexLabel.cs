using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A label that takes the program's styles.
    /// </summary>
    public class GarvanexLabel : LabelControl
    {
        public GarvanexLabel()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }
}
