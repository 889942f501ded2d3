/*
 * Holds a scheduled permission's recipient, resource, start and end times and auto-delete flag.
 * Recipient and resource are kept as ids, and the Recipient and Resource properties look them up
 * in the session cache on each read. The choices offered depend on each other: the resource list
 * is filtered by the recipient's type, and changing the recipient drops a resource it can hold no
 * verb on. Load fills the fields and then resets change tracking, and Save copies them back.
 */
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    /// <summary>
    /// The details of a scheduled permission: who gets it (a user or user group), on which
    /// resource, from when until when, and whether the server deletes it once it has ended.
    /// </summary>
    public class ScheduledPermissionDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private int _recipientId;
        private int _resourceId;
        private bool _autoDelete;

        public ScheduledPermissionDetailViewModel()
        {
            // A recipient can always be chosen. A resource can be chosen only once a recipient is
            // set, because the candidates are filtered by the recipient's type.
            this.SetCommand(x => x.SelectRecipientCommand, new HardCommand(ExecuteSelectRecipientCommand, () => true));
            this.SetCommand(x => x.SelectResourceCommand, new HardCommand(ExecuteSelectResourceCommand, () => RecipientId != 0));
            // An id of 0 means nothing is chosen, so both selection rules fail until a recipient
            // and a resource are picked.
            AddValidationRule(() => RecipientId, () => this, x => x.RecipientId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat),
                ValidationSeverity.Error);
            AddValidationRule(() => ResourceId, () => this, x => x.ResourceId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat),
                ValidationSeverity.Error);
            // The times are validated with the page, so an end before the start keeps it from
            // being saved and shows on the end's editors.
            RegisterSubModel(() => StartDateTime);
            RegisterSubModel(() => EndDateTime);
            // The comparison is strict: a start and an end that are the same moment fail, just as
            // an end before the start does.
            EndDateTime.AddValidationRule(() => EndDateTime.Time, () => this, x => x.EndDateTime.Value > x.StartDateTime.Value,
                x => Resources.ScheduledPermissionDetailViewModel_EndBeforeStart_Error,
                ValidationSeverity.Error);
        }

        public ICommand SelectRecipientCommand { get; set; }

        public ICommand SelectResourceCommand { get; set; }

        /// <summary>
        /// The user or user group the permission is granted to.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int RecipientId
        {
            get { return _recipientId; }
            set
            {
                // The change notification is raised only when SetField2 returns true.
                if (SetField2(ref _recipientId, value))
                {
                    OnPropertyChanged(nameof(RecipientId));
                }
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ResourceId
        {
            get { return _resourceId; }
            set
            {
                if (SetField2(ref _resourceId, value))
                {
                    OnPropertyChanged(nameof(ResourceId));
                }
            }
        }

        /// <summary>
        /// Read from the cache on every access, so it always follows the current RecipientId.
        /// </summary>
        public IResource Recipient => Globals.CurrentSession.DataReader.GetCachedItem<Resource>(RecipientId);

        public IResource Resource => Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ResourceId);

        [TrackChanges]
        public DateTimeViewModel StartDateTime { get; } = new DateTimeViewModel();

        [TrackChanges]
        public DateTimeViewModel EndDateTime { get; } = new DateTimeViewModel();

        [TrackChanges]
        public bool AutoDelete
        {
            get { return _autoDelete; }
            set { SetField2(ref _autoDelete, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var permission = (CentralServer.ScheduledPermission)resource;
            // The values go through the setters, raising their notifications. ResetChanges then
            // makes them the baseline, so a freshly loaded page does not count as changed.
            RecipientId = permission.RecipientId;
            ResourceId = permission.ResourceId;
            StartDateTime.Value = permission.StartTime;
            EndDateTime.Value = permission.EndTime;
            AutoDelete = permission.AutoDelete;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var permission = (CentralServer.ScheduledPermission)resource;
            permission.RecipientId = RecipientId;
            permission.ResourceId = ResourceId;
            permission.StartTime = StartDateTime.Value;
            permission.EndTime = EndDateTime.Value;
            permission.AutoDelete = AutoDelete;
        }

        /// <summary>
        /// Offers the users and user groups; a resource the new recipient can hold no verb on is
        /// dropped.
        /// </summary>
        private void ExecuteSelectRecipientCommand()
        {
            var id = RecipientId;
            // Candidates are resources whose type can hold at least one verb on some resource
            // type, ordered by title.
            var candidates = Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>()
                .Where(x => ServerModelHelpers.GetVerbs(x.Type, ResourceType.All).Any())
                .OrderBy(x => x.Title);
            // id starts as the current recipient and is taken only when SelectResource returns
            // true.
            if (Utils.SelectResource(ref id, candidates))
            {
                RecipientId = id;
                // When the chosen resource's type allows no verb for the new recipient's type,
                // ResourceId falls back to 0. The resource rule then fails, so the user has to
                // pick the resource again.
                if (Resource != null && !ServerModelHelpers.GetVerbs(Recipient.Type, Resource.Type).Any())
                {
                    ResourceId = 0;
                }
            }

            // Update runs whether or not a recipient was picked.
            Update();
        }

        /// <summary>
        /// Offers the resources the recipient can hold verbs on.
        /// </summary>
        private void ExecuteSelectResourceCommand()
        {
            var id = ResourceId;
            // Only resources the recipient's type holds at least one verb on are offered.
            var candidates = Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>()
                .Where(x => ServerModelHelpers.GetVerbs(Recipient.Type, x.Type).Any())
                .OrderBy(x => x.Title);
            if (Utils.SelectResource(ref id, candidates))
            {
                ResourceId = id;
            }

            Update();
        }
    }
}
