using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

namespace Garvanex.Controls.UiEditor
{
    /// <summary>
    /// The access control configuration page of the central server: the severities and their
    /// colours, read from the installation's policies and, when edited, saved back to them.
    /// </summary>
    public class AccessControlConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private Policies _policies;

        public AccessControlConfigurationViewModel()
        {
            SeverityPageViewModel = new SeverityPageViewModel();
            RegisterSubModel(() => SeverityPageViewModel);
        }

        [TrackChanges(TrackChangesDetectionOptions.NotEquatable)]
        public SeverityPageViewModel SeverityPageViewModel { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _policies = (Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);
            if (_policies != null)
            {
                SeverityPageViewModel.Severities = _policies.GetBookmarkPolicy().SeverityColors;
                SeverityPageViewModel.Load();
            }

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Unedited severities are left to the other pages of the policies.
            if (_policies == null || !SeverityPageViewModel.IsChanged)
            {
                return;
            }

            SeverityPageViewModel.Save();
            var policy = _policies.GetBookmarkPolicy();
            policy.SeverityColors = SeverityPageViewModel.Severities;
            _policies.SetBookmarkPolicy(policy);
            if (request.UpdateRequestObjects.All(x => !ReferenceEquals(x.CSObject, _policies)))
            {
                request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
            }
        }
    }
}
