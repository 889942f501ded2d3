/*
 * Builds the view model behind a group detail view. On top of the pages that the
 * ResourceViewModel<T> constructor registers first, it adds a Details page and, for user groups
 * only, administration-profile, time-based-access and accessible-folders pages. Before loading a
 * user group it refreshes administration profiles from the configuration database. It exposes the
 * Membership page's view model through IMembershipViewModelProvider.
 */
using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.GenericGroup
{
    public class GenericGroupViewModel<T> : ResourceViewModel<T>, IMembershipViewModelProvider where T : class, IResource, new()
    {
        public GenericGroupViewModel()
        {
            var info = typeof(T).GetCsObjectInfo();

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            if (typeof(T) == typeof(UserGroup))
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AdministrationProfile));
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeBasedAccess));
                // The folders page is hidden when the session disallows folders, yet a new group
                // is still saveable through it.
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessibleFolders) { IsVisibleDelegate = () => Globals.CurrentSession.IsFoldersAllowed, IsSaveableDelegate = () => CsObject.IsNew() || Globals.CurrentSession.IsFoldersAllowed });
            }
        }

        protected override void BeforeLoad()
        {
            if (typeof(T) == typeof(UserGroup))
            {
                Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.AdministrationProfile }, DatabaseType.Configuration);
            }
        }

        MembershipViewModel IMembershipViewModelProvider.MembershipViewModel
        {
            get
            {
                // Yields null when no Membership page was registered, which the base constructor
                // does only for types with a membership function, or when that page's view model
                // is not created yet.
                return PageViewModelInfos.ContainsKey(PageViewType.Membership) ? (MembershipViewModel)PageViewModelInfos[PageViewType.Membership].ViewModel : null;
            }
        }
    }
}
