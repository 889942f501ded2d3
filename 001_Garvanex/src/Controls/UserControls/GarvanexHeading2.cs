using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A second-level heading of a view.
    /// </summary>
    public class GarvanexHeading2 : GarvanexLabel
    {
        public GarvanexHeading2()
        {
            GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header3;
        }
    }
}
