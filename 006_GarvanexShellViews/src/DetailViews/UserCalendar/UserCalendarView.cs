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
            AddDetailsPage(ImageType.Calendar, () => new UserCalendarDetailView { ViewModel = new UserCalendarDetailViewModel() });
            ViewModel = new ResourcePagesViewModel<CentralServer.UserCalendar>(PageViewType.RecordingScheduleDays);
        }
    }
}
