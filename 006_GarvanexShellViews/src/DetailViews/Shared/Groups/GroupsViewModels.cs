using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
    /// <summary>
    /// The groups the edited object belongs to. Joining or leaving a group updates the group in
    /// the editor's update request, so a new object joins its groups in the same save.
    /// </summary>
    public class MembershipViewModel : ResourceSelectorViewModel
    {
        private readonly CSObjectTypes? _groupType;

        public MembershipViewModel(CSObjectTypes memberType)
        {
            _groupType = memberType.GetMembershipFunction();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            SaveIdLists(GetGroups(), x => x.Members, resource, request);
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return GetGroups();
        }

        protected override IEnumerable<int> GetSelectedIds()
        {
            return GetGroups().Where(x => x.Members.Contains(Resource.Id)).Select(x => x.Id);
        }

        private IEnumerable<IGroup> GetGroups()
        {
            return Globals.CurrentSession.DataReader.Cache.Items.OfType<IGroup>().Where(x => x.ObjectType == _groupType);
        }
    }

    /// <summary>
    /// The members of the edited group, picked from the objects of its member type.
    /// </summary>
    public class MembersViewModel : ResourceSelectorViewModel
    {
        private readonly CSObjectTypes? _memberType;

        public MembersViewModel(CSObjectTypes groupType)
        {
            _memberType = groupType.GetMemberFunction();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            ((IGroup)resource).Members = SelectedItems.Select(x => x.Id).ToList();
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>().Where(x => x.ObjectType == _memberType);
        }

        protected override IEnumerable<int> GetSelectedIds()
        {
            return ((IGroup)Resource).Members;
        }
    }

    /// <summary>
    /// An editor that offers its membership page to the pages that need it.
    /// </summary>
    public interface IMembershipViewModelProvider
    {
        MembershipViewModel MembershipViewModel { get; }
    }

    /// <summary>
    /// The resources of one kind (tags, subjects) put on the edited resource. Each pick is a
    /// <see cref="Relation"/> from the picked resource (parent) to the edited one (child): a new
    /// pick adds one in the editor's update request, a dropped pick deletes it.
    /// </summary>
    public abstract class RelatedResourceSelectorViewModel<T> : ResourceSelectorViewModel where T : class, IResource
    {
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            var selected = new HashSet<int>(SelectedItems.Select(x => x.Id));
            foreach (var relation in GetRelations().Where(x => !selected.Contains(x.ParentId)))
            {
                request.UpdateRequestObjects.Add(relation.ToDeleteRequestObject());
            }

            foreach (var id in selected.Where(x => !LoadedIds.Contains(x)))
            {
                var relation = new Relation { Id = Globals.CurrentSession.IdGenerator.GetNextId(), ParentId = id, ChildId = resource.Id };
                request.UpdateRequestObjects.Add(relation.ToUpdateRequestObject());
            }
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return Globals.CurrentSession.DataReader.Cache.Items.OfType<T>();
        }

        protected override IEnumerable<int> GetSelectedIds()
        {
            return GetRelations().Select(x => x.ParentId);
        }

        /// <summary>
        /// The stored relations from resources of the kind to the edited resource; a new resource
        /// has none.
        /// </summary>
        private IEnumerable<Relation> GetRelations()
        {
            if (Resource.IsNew())
            {
                return Enumerable.Empty<Relation>();
            }

            var candidates = Globals.CurrentSession.DataReader.GetCache<T>();
            return Globals.CurrentSession.DataReader.GetCache<Relation>().Values
                .Where(x => x.ChildId == Resource.Id && candidates.ContainsKey(x.ParentId)).ToList();
        }
    }

    /// <summary>
    /// The tags put on the edited resource.
    /// </summary>
    public class TagsViewModel : RelatedResourceSelectorViewModel<CentralServer.Tag>
    {
    }

    /// <summary>
    /// The subjects (faces, licence plates) put on the edited resource.
    /// </summary>
    public class SubjectsViewModel : RelatedResourceSelectorViewModel<CentralServer.Subject>
    {
    }
}
