/*
 * Edits an event of the external service event type for a source resource. It finds the external
 * services related to the source, lets the user pick one of their groups, and offers the target
 * events of that group's services, with duplicate ids removed. Load and OnSourceChanged rebuild
 * things in a fixed order: first the services, then the group, then the events list, because
 * UpdateEvents filters the services by the chosen group. Save writes the group id to
 * ResourceParameterId and encodes the chosen event id and title into the event data.
 */
#region Using Directives

using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using CentralServer;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using static Garvanex.Infrastructure.Bindings.Helpers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using ExternalService = CentralServer.ExternalService;
    using ExternalServiceGroup = CentralServer.ExternalServiceGroup;

    public class ExternalServciceEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Groups are compared by id, so several services under one group add that group only once.
        /// </summary>
        private readonly ISet<ExternalServiceGroup> _channelServiceGroups = new HashSet<ExternalServiceGroup>(new CSObjectComparerById<ExternalServiceGroup>());
        private readonly List<ExternalService> _channelServices = new List<ExternalService>();
        /// <summary>
        /// Bound list of target events keyed by event id; UpdateEvents rebuilds it from the
        /// services of the current group.
        /// </summary>
        private readonly BindingList<LookupEntry<string>> _events = new BindingList<LookupEntry<string>>();
        private string _eventId;
        private string _eventTitle;
        private ExternalServiceGroup _group;

        public ExternalServciceEventDetailViewModel()
            : base(EventTypes.ExternalServiceEvent, UseOption.Optional)
        {
            RegisterProperty<ExternalServciceEventDetailViewModel, Image>(x => x.GroupImage);
            RegisterProperty<ExternalServciceEventDetailViewModel, string>(x => x.GroupTitle);
            RegisterProperty<ExternalServciceEventDetailViewModel, string>(x => x.EventTitle);

            var changeGroupCommand = new HardCommand(ExecuteChangeGroupCommand, CanExecuteChangeGroupCommand);
            ChangeGroupCommand = changeGroupCommand;
            RegisterCommand(changeGroupCommand);

            // The group field has no property of its own, so the group-required rule is reported
            // on GroupTitle.
            AddValidationRule(() => GroupTitle, () => this, x => x._group != null, x => Resources.ExternalServciceEventDetailViewModel_GroupTitle_Validation_NotSelected);
            AddValidationRule(() => EventId, () => this, x => !string.IsNullOrEmpty(x.EventId), x => Resources.ExternalServciceEventDetailViewModel_Event_Validation_NotSelected);

            // ResetChanges at the end of Load takes the current values of these fields as the
            // starting point.
            TrackChanges(() => _eventId);
            TrackChanges(() => _eventTitle);
            TrackChanges(() => _group);
        }

        public BindingList<LookupEntry<string>> Events
        {
            get { return _events; }
        }

        public Image GroupImage
        {
            get { return _group?.GetImage16(); }
        }

        public string GroupTitle
        {
            get { return _group != null ? _group.GetDisplayTitle() : Resources.ExternalServiceDetailViewModel_GroupTitle_Empty; }
        }

        public ICommand ChangeGroupCommand { get; private set; }

        public string EventTitle
        {
            get { return _eventTitle; }
        }

        public string EventId
        {
            get { return _eventId; }
            set
            {
                SetProperty2(ref _eventId, value, nameof(EventId));
                // The title is looked up in the current events list, so the list must be rebuilt
                // before this setter runs; an empty id, or an id no longer offered, leaves the
                // title null.
                _eventTitle = _events.FirstOrDefault(x => x.Key == value)?.Text;
            }
        }

        protected override void OnSourceChanged()
        {
            // Services are reloaded for the new source, and the group and chosen event are
            // cleared, because they may not belong to that source.
            UpdateChannelServices();
            _group = null;
            UpdateEvents();
            EventId = "";
        }

        private void UpdateChannelServices()
        {
            _channelServices.Clear();
            _channelServiceGroups.Clear();

            // The caches are refreshed before they are read, so services and groups created since
            // the last read can be matched.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.ExternalService, CSObjectTypes.ExternalServicesGroup });

            var externalServices = Globals.CurrentSession.DataReader.GetCache<ExternalService>();
            var externalServiceGroups = Globals.CurrentSession.DataReader.GetCache<ExternalServiceGroup>();

            IResource source = GetSource();
            // With no source, both collections stay empty and the group dialog has nothing to
            // offer.
            if (source == null)
                return;

            // Load all relations of the source resource from database
            var objectRequest = new ObjectRequestEx
            {
                ObjectTypes = { CSObjectTypes.Relation },
                Resources = { source }
            };

            var response = Globals.CurrentSession.DataManager.GetObjects(objectRequest).GetCsObjects<Relation>().ToList();
            // Only relations whose child is the source count; each parent id is then looked up as
            // an external service.
            var relationsByParentIdQuery = response.Where(x => x.ChildId == SourceId);
            foreach (var relation in relationsByParentIdQuery.Distinct(new CSObjectComparerById<Relation>()))
            {
                ExternalService externalService;
                // Relations whose parent is not a cached external service are skipped.
                if (!externalServices.TryGetValue(relation.ParentId, out externalService))
                    continue;

                _channelServices.Add(externalService);

                ExternalServiceGroup externalServiceGroup;
                // A ParentId of 0 means the service has no group; such a service is listed but
                // adds no group.
                if (externalService.ParentId != 0 && externalServiceGroups.TryGetValue(externalService.ParentId, out externalServiceGroup))
                {
                    _channelServiceGroups.Add(externalServiceGroup);
                }
            }
        }

        private void UpdateEvents()
        {
            using (_events.SuspendListChangedEvents(true))
            {
                _events.Clear();
                if (_group == null)
                    return;

                // Services are matched to the group by ParentId, so a service without a group
                // never contributes events.
                foreach (ExternalService service in _channelServices.Where(x => x.ParentId == _group.Id))
                {
                    foreach (TitleIdPair titleIdPair in service.GetTargetEventList())
                    {
                        // If two services offer the same event id, the first title seen is kept.
                        if (_events.All(x => x.Key != titleIdPair.Id))
                        {
                            _events.Add(new LookupEntry<string>(titleIdPair.Id, titleIdPair.Title));
                        }
                    }
                }
            }
        }

        private bool CanExecuteChangeGroupCommand()
        {
            // The group can only be changed once a source is set, since the candidate groups come
            // from it.
            return GetSource() != null;
        }

        private void ExecuteChangeGroupCommand()
        {
            IResource group = _group;
            // The current group is passed by ref as the preselection; it is only replaced when the
            // dialog returns true.
            if (Utils.SelectExternalServiceGroup(ref group, _channelServiceGroups.Cast<IResource>().ToList()))
            {
                _group = (ExternalServiceGroup)group;
                UpdateEvents();
                EventId = "";
            }

            // Runs even when the selection is cancelled.
            UpdateState();
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var e = (CentralServer.Event)resource;
            // An existing event of another type is ignored entirely, but a new event is always
            // loaded.
            if (!resource.IsNew() && e.EventType != MyEventType)
                return;

            base.Load(resource, response);

            UpdateChannelServices();
            // A ResourceParameterId of 0 means no group was saved, matching what Save writes.
            _group = e.ResourceParameterId != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<ExternalServiceGroup>(e.ResourceParameterId) : null;
            UpdateEvents();

            var data = e.EventType == MyEventType ? e.DecodeAsExternalServiceEventData() : null;
            // The chosen id and title come from the encoded event data; when none is stored, or
            // the new event is still of another type, both stay null, which fails the event
            // validation rule.
            EventId = data != null ? data.Id : null;
            // Set after EventId, so the stored title replaces the lookup result even when the id
            // is not in the current list.
            _eventTitle = data != null ? data.Title : null;

            // Called only after every field is set, so the loaded values do not count as changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var e = (CentralServer.Event)resource;
            e.ResourceParameterId = _group?.Id ?? 0;
            new ExternalServiceEventData { Id = _eventId, Title = _eventTitle }.Encode(e);
        }

        protected override string GenerateTitle()
        {
            string sourceTitle = GetSource()?.Title;
            string eventType = Garvanex.Data.Localization.Utils.GetDisplayName(MyEventType);
            // A missing title becomes an empty string, so the format still gets three values.
            string eventTitle = EventTitle ?? string.Empty;

            return string.Format(Resources.VcaEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventType, eventTitle);
        }
    }
}
