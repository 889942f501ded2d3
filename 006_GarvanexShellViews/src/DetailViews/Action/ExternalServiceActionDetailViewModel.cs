/*
 * Edits an external service action: the chosen service, one action from the list that service
 * offers, and free text. The service id lives in the action's ResourceParameterId, while the
 * action's id, title and text are encoded as ExternalServiceActionData. Changing ExternalServiceId
 * rebuilds Actions through UpdateActions. Setting ActionId looks its title up in that list. Load
 * fills the list before writing the backing fields directly, so no setter runs and ResetChanges
 * takes the loaded values as the baseline.
 */
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// The page of an external service action: the service, one of the actions it accepts and the
    /// text sent with it. The service is kept in ResourceParameterId, the rest in the parameters.
    /// </summary>
    public class ExternalServiceActionDetailViewModel : ActionDetailViewModel
    {
        private readonly BindingList<LookupEntry<string>> _actions = new BindingList<LookupEntry<string>>();
        private int _externalServiceId;
        private string _actionId;
        private string _actionTitle;
        private string _data;

        public ExternalServiceActionDetailViewModel()
            : base(ActionTypes.ExternalServiceAction)
        {
            // A service id of 0 means no service was chosen, so it fails validation.
            AddValidationRule(() => ExternalServiceId, () => this, x => x.ExternalServiceId != 0,
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            AddValidationRule(() => ActionId, () => this, x => !string.IsNullOrEmpty(x.ActionId),
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));

            // Picking the service already chosen only refreshes state. Picking another one first
            // rebuilds Actions for it through the ExternalServiceId setter, then clears ActionId,
            // which also clears the title.
            var selectService = Common.Utils.CreateSelectResourceCommand<CentralServer.ExternalService>(() => ExternalServiceId, x =>
            {
                if (x != ExternalServiceId)
                {
                    ExternalServiceId = x;
                    // An action of the previous service may not exist in the new one.
                    ActionId = null;
                }

                UpdateState();
            }, false);
            SelectExternalServiceCommand = selectService;
            RegisterCommand(selectService);
        }

        /// <summary>
        /// The actions the chosen service accepts.
        /// </summary>
        public BindingList<LookupEntry<string>> Actions
        {
            get { return _actions; }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ExternalServiceId
        {
            get { return _externalServiceId; }
            set
            {
                if (SetField2(ref _externalServiceId, value))
                {
                    UpdateActions();
                }
            }
        }

        /// <summary>
        /// The id of the service's action; its title is kept with it.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public string ActionId
        {
            get { return _actionId; }
            set
            {
                if (SetField2(ref _actionId, value))
                {
                    // The title follows the list. If the service lists ("a", "Open"), setting "a"
                    // gives the title "Open". Setting null or an empty id clears the title. An id
                    // the list lacks leaves the previous title in place.
                    var entry = _actions.FirstOrDefault(x => x.Key == value);
                    if (entry != null || string.IsNullOrEmpty(value))
                    {
                        _actionTitle = entry?.Text;
                    }
                }
            }
        }

        /// <summary>
        /// The stored title of the action, shown when the service no longer lists it.
        /// </summary>
        public string ActionTitle
        {
            get { return _actionTitle; }
        }

        /// <summary>
        /// The text sent to the service with the action.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public string Data
        {
            get { return _data; }
            set { SetField2(ref _data, value); }
        }

        public ICommand SelectExternalServiceCommand { get; }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // A stored action whose type differs returns here, before the base or any field is
            // loaded.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);
            // A new action of another type starts empty, with service 0 and no data.
            var data = action.ActionType == MyActionType ? action.DecodeAsExternalServiceActionData() : new ExternalServiceActionData();
            _externalServiceId = action.ActionType == MyActionType ? action.ResourceParameterId : 0;
            // Setting the backing fields instead of the properties keeps the stored title even
            // when the service no longer lists that action id.
            UpdateActions();
            _actionId = data.Id;
            _actionTitle = data.Title;
            _data = data.Data;
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            action.ResourceParameterId = ExternalServiceId;
            // The title is encoded beside the id, so it can still be shown if the service later
            // drops the action.
            new ExternalServiceActionData { Id = ActionId, Title = ActionTitle, Data = Data }.Encode(action);
        }

        protected override string GenerateTitle()
        {
            // The title lookup reads only the cached service; the title is null when no service is
            // chosen or it is not cached.
            var serviceTitle = ExternalServiceId != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.ExternalService>(ExternalServiceId)?.Title : null;
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, serviceTitle, MyActionType.GetDisplayName());
        }

        private void UpdateActions()
        {
            // List-changed notifications are held back while the list is rebuilt. Leaving the
            // using block, including through the early return, ends the suspension.
            using (_actions.SuspendListChangedEvents(true))
            {
                _actions.Clear();
                // The cache is refreshed first so that a service added since it was read is found.
                Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.ExternalService });
                var service = ExternalServiceId != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.ExternalService>(ExternalServiceId) : null;
                if (service == null)
                {
                    return;
                }

                foreach (var pair in service.GetTargetActionList())
                {
                    // Ids are kept unique and the first occurrence wins. For ids a, b, a the list
                    // gets two entries, with the first a's title.
                    if (_actions.All(x => x.Key != pair.Id))
                    {
                        _actions.Add(new LookupEntry<string>(pair.Id, pair.Title));
                    }
                }
            }
        }
    }
}
