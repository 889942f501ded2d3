using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Controls.UiEditor
{
    /// <summary>
    /// The access control configuration page; its view model has no fields to show yet.
    /// </summary>
    public class AccessControlConfigurationView : DetailPageView
    {
    }
}
