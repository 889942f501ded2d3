/*
 * Builds the time-series database editor from three pages. Each page is made on demand by a
 * delegate that pairs a new view with a new view model and a zero margin. The details page uses
 * the database image. The two further pages are keyed by page type:
 * TimeSeriesDatabaseConfiguration carries the Schema caption and TimeSeriesDatabaseTemp carries
 * the Configuration caption.
 */
using System.Windows.Forms;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// The time-series database editor: the details page, the schema page and the configuration
    /// JSON page.
    /// </summary>
    public class TimeSeriesDatabaseView : CsObjectView
    {
        public TimeSeriesDatabaseView()
        {
            AddDetailsPage(ImageType.Database, () => new TimeSeriesDatabaseDetailView { ViewModel = new TimeSeriesDatabaseDetailViewModel(), Margin = new Padding(0) });
            AddPage(PageViewType.TimeSeriesDatabaseConfiguration, ImageType.Database, Resources.TimeSeriesDatabaseView_Schema,
                () => new TimeSeriesDatabaseConfigurationView { ViewModel = new TimeSeriesDatabaseConfigurationViewModel(), Margin = new Padding(0) });
            AddPage(PageViewType.TimeSeriesDatabaseTemp, ImageType.Database, Resources.TimeSeriesDatabaseView_Configuration,
                () => new TimeSeriesDatabaseTempView { ViewModel = new TimeSeriesDatabaseTempViewModel(), Margin = new Padding(0) });
            // The view model is given the two page types added above, in the order they were
            // added.
            ViewModel = new ResourcePagesViewModel<global::CentralServer.TimeSeriesDatabase>(PageViewType.TimeSeriesDatabaseConfiguration, PageViewType.TimeSeriesDatabaseTemp);
        }
    }
}
