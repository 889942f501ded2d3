using System.Drawing;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    /// <summary>
    /// A row of the indicator's state table: the state's title and colour.
    /// </summary>
    public class IndicatorStatesTableItem : TableItem
    {
        public string Title { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// A row added in the table and not yet applied.
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// A square in the state's colour, as the grid draws it.
        /// </summary>
        public string HtmlIcon => DxHtmlTools.Color("\u25A0", Color);

        public string DisplayTitle => Title;
    }
}
