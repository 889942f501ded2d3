namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The server's audit policy page; it shows no fields.
    /// </summary>
    public class AuditPolicyView : DetailPageView
    {
        public AuditPolicyView()
        {
            Name = "AuditPolicyView";
        }
    }
}
