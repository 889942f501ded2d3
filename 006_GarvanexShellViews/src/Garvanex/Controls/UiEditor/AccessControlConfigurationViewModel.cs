using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

namespace Garvanex.Controls.UiEditor
{
    /// <summary>
    /// The access control configuration page of the central server: the severities and their
    /// colours, read from the installation's policies, which the server's editor holds, and, when
    /// edited, saved back to them.
    /// </summary>
    public class AccessControlConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public AccessControlConfigurationViewModel()
        {
            SeverityPageViewModel = new SeverityPageViewModel();
            RegisterSubModel(() => SeverityPageViewModel);
        }

        [TrackChanges(TrackChangesDetectionOptions.NotEquatable)]
        public SeverityPageViewModel SeverityPageViewModel { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var policies = (ParentViewModel as ServerViewModel)?.Policies;
            if (policies != null)
            {
                SeverityPageViewModel.Severities = policies.GetBookmarkPolicy().SeverityColors;
                SeverityPageViewModel.Load();
            }

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Unedited severities are left to the other pages of the policies.
            var server = ParentViewModel as ServerViewModel;
            if (server?.Policies == null || !SeverityPageViewModel.IsChanged)
            {
                return;
            }

            SeverityPageViewModel.Save();
            var policy = server.Policies.GetBookmarkPolicy();
            policy.SeverityColors = SeverityPageViewModel.Severities;
            server.Policies.SetBookmarkPolicy(policy);
            server.AddPolicies(request);
        }
    }
}
