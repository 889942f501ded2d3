using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common.SecurityStamp
{
    /// <summary>
    /// The security policy page; its view model has no fields to show yet.
    /// </summary>
    public class SecurityPolicyView : DetailPageView
    {
    }
}
