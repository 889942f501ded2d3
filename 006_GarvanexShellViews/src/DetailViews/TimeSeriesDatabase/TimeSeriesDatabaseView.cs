using System;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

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
            Name = "TimeSeriesDatabaseView";
            AddPage(PageViewType.Details, Resources.Caption_Details, () => new TimeSeriesDatabaseDetailView { ViewModel = new TimeSeriesDatabaseDetailViewModel() });
            AddPage(PageViewType.TimeSeriesDatabaseConfiguration, Resources.TimeSeriesDatabaseView_Schema, () => new TimeSeriesDatabaseConfigurationView { ViewModel = new TimeSeriesDatabaseConfigurationViewModel() });
            AddPage(PageViewType.TimeSeriesDatabaseTemp, Resources.TimeSeriesDatabaseView_Configuration, () => new TimeSeriesDatabaseTempView { ViewModel = new TimeSeriesDatabaseTempViewModel() });
            ViewModel = new TimeSeriesDatabaseViewModel();
        }

        private void AddPage(PageViewType pageType, string caption, Func<Control> create)
        {
            ViewInfos.Add(pageType, new ViewInfo
            {
                Text = caption,
                Image = ImageHelper.GetImage16(ImageType.Database),
                Activator = () =>
                {
                    var view = create();
                    view.Margin = new Padding(0);
                    return new ViewWrapper { View = view, Caption = caption };
                },
            });
        }
    }
}
