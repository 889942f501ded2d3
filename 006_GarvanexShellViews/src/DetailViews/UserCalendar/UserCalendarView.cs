using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    /// <summary>
    /// The user calendar editor: its details page and its days page (from the frame), then the
    /// pages every resource shares.
    /// </summary>
    public class UserCalendarView : CsObjectView
    {
        public UserCalendarView()
        {
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Calendar),
                Activator = () => new ViewWrapper
                {
                    View = new UserCalendarDetailView { ViewModel = new UserCalendarDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new UserCalendarViewModel();
        }
    }

    /// <summary>
    /// The editor of a user calendar: its title, then the dates it schedules as other days.
    /// </summary>
    public class UserCalendarViewModel : ResourceViewModel<CentralServer.UserCalendar>
    {
        public UserCalendarViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.RecordingScheduleDays));
        }
    }
}
