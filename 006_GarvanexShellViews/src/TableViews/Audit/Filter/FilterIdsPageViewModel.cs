using System.Collections.Generic;
using System.Linq;
using AuditData;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// A page of the audit filter that picks objects by id for one of the filter's lists (none
    /// picked: every object).
    /// </summary>
    [View(typeof(FilterIdsPageView))]
    public abstract class FilterIdsPageViewModel : PageViewModel
    {
        protected FilterIdsPageViewModel()
        {
            Selector = new IdsSelector(this);
            RegisterSubModel(() => Selector);
            RegisterGetIsChangedDelegate(() => Selector.IsChanged);
        }

        /// <summary>
        /// The picked objects and the others that may be picked.
        /// </summary>
        public ResourceSelectorViewModel Selector { get; }

        public FilterViewModel Parent { get; set; }

        public override void Load()
        {
            Selector.Load(null, null);
        }

        public override void Save()
        {
            var ids = GetIds(Parent.AuditQuery.Filter);
            ids.Clear();
            ids.AddRange(Selector.SelectedItems.Select(x => x.Id));
        }

        /// <summary>
        /// The filter's list of ids that the page edits.
        /// </summary>
        protected abstract List<int> GetIds(AuditRecordsFilter filter);

        /// <summary>
        /// The objects that may be picked.
        /// </summary>
        protected abstract IEnumerable<IResource> GetCandidates();

        /// <summary>
        /// The selector of the page's objects; what it picks is saved into the query, not to the
        /// server.
        /// </summary>
        private class IdsSelector : ResourceSelectorViewModel
        {
            private readonly FilterIdsPageViewModel _page;

            public IdsSelector(FilterIdsPageViewModel page)
            {
                _page = page;
            }

            public override void Save(ICSObject resource, UpdateRequest request)
            {
            }

            protected override IEnumerable<IResource> GetCandidates()
            {
                return _page.GetCandidates();
            }

            protected override IEnumerable<int> GetSelectedIds()
            {
                return _page.GetIds(_page.Parent.AuditQuery.Filter);
            }
        }
    }

    /// <summary>
    /// Servers page of the audit filter: the servers that wrote the records.
    /// </summary>
    public class FilterServersPageViewModel : FilterIdsPageViewModel
    {
        protected override List<int> GetIds(AuditRecordsFilter filter)
        {
            return filter.Servers;
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return Globals.CurrentSession.DataReader.GetCache<Server>().Values;
        }
    }

    /// <summary>
    /// Users page of the audit filter: the users the records are about.
    /// </summary>
    public class FilterUsersPageViewModel : FilterIdsPageViewModel
    {
        protected override List<int> GetIds(AuditRecordsFilter filter)
        {
            return filter.Users;
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return Globals.CurrentSession.DataReader.GetCache<User>().Values;
        }
    }

    /// <summary>
    /// Resources page of the audit filter: the resources the records name.
    /// </summary>
    public class FilterResourcesPageViewModel : FilterIdsPageViewModel
    {
        protected override List<int> GetIds(AuditRecordsFilter filter)
        {
            return filter.Resources;
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return Globals.CurrentSession.DataReader.GetCache<IResource>().Values;
        }
    }
}
