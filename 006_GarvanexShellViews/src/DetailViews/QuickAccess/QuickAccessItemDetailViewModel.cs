/*
 * Edits a quick-access record, which links a short id to another resource. The record's Title
 * holds the short id: the Title property forwards to QuickAccessId, and Load and Save map
 * item.Title to it. The constructor sets up the validation rules and a command that picks the
 * target from every cached resource except quick-access records. Save copies the id and target
 * back onto the same QuickAccessItem.
 */
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    /// <summary>
    /// The details page of a quick-access record: the resource it reaches and the short id (the
    /// record's title) the operators reach it by.
    /// </summary>
    public class QuickAccessItemDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// The longest short id.
        /// </summary>
        public const int MaxQuickAccessIdLength = 32;

        private int _resourceId;
        private string _quickAccessId;

        public QuickAccessItemDetailViewModel()
        {
            // Two rules check QuickAccessId. This one rejects null, empty or blank ids; the next
            // one lets null through and checks only length, so a 33-character id fails it while a
            // 32-character id passes.
            AddValidationRule(() => QuickAccessId, () => this, x => !string.IsNullOrWhiteSpace(x.QuickAccessId),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => QuickAccessId, () => this, x => x.QuickAccessId == null || x.QuickAccessId.Length <= MaxQuickAccessIdLength,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeGreaterThan_ErrorFormat, MaxQuickAccessIdLength), ValidationSeverity.Error);
            // ResourceId 0 means no target is set, so a new record fails until one is picked.
            AddValidationRule(() => ResourceId, () => this, x => x.ResourceId != 0,
                              x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat), ValidationSeverity.Error);

            // Any resource but another quick-access record may be reached.
            var select = new HardCommand(() =>
            {
                // The picker starts from a local copy of the current ResourceId. The property and
                // Update change only when SelectResource returns true, so a false result leaves
                // both untouched.
                var id = ResourceId;
                // The candidate list is rebuilt from the session cache each time the command runs,
                // and the is-test drops QuickAccessItem entries so a record cannot target another
                // record.
                var resources = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<IResource>().Values.Where(x => !(x is QuickAccessItem));
                if (Utils.SelectResource(ref id, resources, false))
                {
                    ResourceId = id;
                    Update();
                }
            });
            SelectResourceCommand = select;
            RegisterCommand(select);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ResourceId
        {
            get { return _resourceId; }
            set { SetField2(ref _resourceId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string QuickAccessId
        {
            get { return _quickAccessId; }
            set { SetField2(ref _quickAccessId, value); }
        }

        /// <summary>
        /// The record's title is its short id.
        /// </summary>
        public string Title
        {
            get { return QuickAccessId; }
            set { QuickAccessId = value; }
        }

        public ICommand SelectResourceCommand { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast requires a QuickAccessItem, and the stored Title becomes the short id.
            var item = (QuickAccessItem)resource;
            QuickAccessId = item.Title;
            ResourceId = item.ResourceId;
            // The baseline is taken after both fields are set, so loading leaves no pending
            // changes.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Title receives the short id, which keeps the Title and QuickAccessId views of the
            // record the same.
            var item = (QuickAccessItem)resource;
            item.Title = QuickAccessId;
            item.ResourceId = ResourceId;
        }
    }
}
