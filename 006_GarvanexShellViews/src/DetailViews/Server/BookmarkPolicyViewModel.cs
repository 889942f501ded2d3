/*
 * Edits the bookmark policy held in the parent page's Policies object rather than the server
 * object it is given. Load clones the server, finds that Policies object among the parent's
 * objects and copies its limits and severity colors into this model and its severity sub-model,
 * then resets change tracking. Save writes the edited values back into the same Policies object
 * and adds it to the update request at most once. The upper bound for MaxRecords comes from the
 * loaded policy.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Garvanex.Data;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;
    using CentralServer;
    using System.Linq;
    using System.Linq.Expressions;

    public class BookmarkPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private int _maxDays;
        private int _maxRecords;
        private CentralServer.Policies _policies;
        private CentralServer.Server _resource;
        /// <summary>
        /// Stays at its default of 0 when Load finds no Policies object, so the MaxRecords rule
        /// then has an upper bound of 0.
        /// </summary>
        private int _limitMaxRecordsToHold;

        public BookmarkPolicyViewModel()
        {
            this.SeverityPageViewModel = new SeverityPageViewModel();
            base.RegisterSubModel(() => this.SeverityPageViewModel);
            // With the upper bound at int.MaxValue, in practice this rule only rejects negative
            // day counts.
            base.AddValidationRule<BookmarkPolicyViewModel, int>(() => this.MaxDays, () => this, x => Garvanex.Infrastructure.Validation.ValidationHelpers.IsInRange<int>(x.MaxDays, 0, 0x7fffffff), x => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 0x7fffffff));
            // The lambdas read _limitMaxRecordsToHold when validation runs, not when the rule is
            // added, so they use the limit stored by the latest Load.
            base.AddValidationRule<BookmarkPolicyViewModel, int>(() => this.MaxRecords, () => this, x => Garvanex.Infrastructure.Validation.ValidationHelpers.IsInRange<int>(x.MaxRecords, CentralServer.ServerBookmarkPolicy.LimitMinRecordsToHold, this._limitMaxRecordsToHold), x => string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, CentralServer.ServerBookmarkPolicy.LimitMinRecordsToHold, this._limitMaxRecordsToHold));
        }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            this._resource = (CentralServer.Server)resource.Clone();
            // SingleOrDefault throws if the parent holds more than one Policies object. If there
            // is none, the properties keep their earlier values and Save does nothing.
            this._policies = (CentralServer.Policies)base.ParentViewModel.Objects.SingleOrDefault<CentralServer.ICSObject>(x => x.ObjectType == CentralServer.CSObjectTypes.Policies);
            if (this._policies != null)
            {
                CentralServer.ServerBookmarkPolicy bookmarkPolicy = this._policies.GetBookmarkPolicy();
                this._limitMaxRecordsToHold = bookmarkPolicy.LimitMaxRecordsToHold;
                this.MaxDays = bookmarkPolicy.MaxDaysToHold;
                this.MaxRecords = bookmarkPolicy.MaxRecordsToHold;
                this.SeverityPageViewModel.Severities = bookmarkPolicy.SeverityColors;
                this.SeverityPageViewModel.Load();
            }
            // Change tracking is reset after the loaded values are assigned, so they do not count
            // as user edits.
            base.ResetChanges();
            base.UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            // Nothing is written when the caller passes back this page's own clone. Otherwise the
            // edits go into _policies, not into the resource passed in.
            if (!ReferenceEquals(resource, this._resource) && (this._policies != null))
            {
                CentralServer.ServerBookmarkPolicy bookmarkPolicy = this._policies.GetBookmarkPolicy();
                bookmarkPolicy.MaxDaysToHold = this.MaxDays;
                bookmarkPolicy.MaxRecordsToHold = this.MaxRecords;
                // The sub-model saves first, so its edits are in Severities before the list is
                // copied into the policy.
                this.SeverityPageViewModel.Save();
                bookmarkPolicy.SeverityColors = this.SeverityPageViewModel.Severities;
                this._policies.SetBookmarkPolicy(bookmarkPolicy);
                // Matching is by reference, so a Policies object that is already in the request is
                // not added a second time.
                if (request.UpdateRequestObjects.FirstOrDefault<CentralServer.UpdateRequestObject>(x => ReferenceEquals(x.CSObject, this._policies)) == null)
                {
                    request.UpdateRequestObjects.Add(ServerDataExtensions.ToUpdateRequestObject((CentralServer.ICSObject)this._policies));
                }
            }
        }

        [TrackChanges]
        public int MaxDays
        {
            get => 
                this._maxDays;
            set => 
                base.SetProperty2<int>(ref this._maxDays, value, "MaxDays");
        }

        [TrackChanges]
        public int MaxRecords
        {
            get => 
                this._maxRecords;
            set => 
                base.SetProperty2<int>(ref this._maxRecords, value, "MaxRecords");
        }

        [TrackChanges(TrackChangesDetectionOptions.NotEquatable)]
        public SeverityPageViewModel SeverityPageViewModel { get; }
    }
}
