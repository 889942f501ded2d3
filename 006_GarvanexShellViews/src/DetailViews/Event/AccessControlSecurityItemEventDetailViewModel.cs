using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServer.Data;
using Garvanex.Controls.UserControls;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.AccessControl.Code;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of an event an access control system's item (zone, partition, output) raises when
    /// it reports a status code: the source item and the code. The codes offered are the statuses
    /// the systems' definitions give items of the source's type.
    /// </summary>
    public abstract class AccessControlSecurityItemEventDetailViewModel : EventDetailViewModel
    {
        public class AccessControlSecurityZoneEventDetailViewModel : AccessControlSecurityItemEventDetailViewModel
        {
            public AccessControlSecurityZoneEventDetailViewModel() : base(EventTypes.AccessControlSecurityZoneEvent, ResourceType.Zone) { }
        }

        public class AccessControlSecurityPartitionEventDetailViewModel : AccessControlSecurityItemEventDetailViewModel
        {
            public AccessControlSecurityPartitionEventDetailViewModel() : base(EventTypes.AccessControlSecurityPartitionEvent, ResourceType.Partition) { }
        }

        public class AccessControlSecurityOutputEventDetailViewModel : AccessControlSecurityItemEventDetailViewModel
        {
            public AccessControlSecurityOutputEventDetailViewModel() : base(EventTypes.AccessControlSecurityOutputEvent, ResourceType.Output) { }
        }

        private AccessControlEventRaw _accessControlEvent;

        protected AccessControlSecurityItemEventDetailViewModel(EventTypes eventType, ResourceType sourceType)
            : base(eventType, UseOption.Required)
        {
            SourceType = sourceType;
            var command = new HardCommand(ExecuteSelectAccessControlCodeCommand);
            SelectAccessControlCodeCommand = command;
            RegisterCommand(command);

            AddValidationRule(() => AccessControlEvent, () => this, x => x.AccessControlEvent != null,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
        }

        /// <summary>
        /// The type of item that raises the event.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ResourceType SourceType { get; }

        /// <summary>
        /// The status code that raises the event; null until one is picked.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public AccessControlEventRaw AccessControlEvent
        {
            get => _accessControlEvent;
            private set => SetField2(ref _accessControlEvent, value);
        }

        public ICommand SelectAccessControlCodeCommand { get; }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var item = (CentralServer.Event)resource;
            // An existing event of another type keeps its settings.
            if (!resource.IsNew() && item.EventType != MyEventType)
            {
                return;
            }

            base.Load(resource, response);
            var code = item.EventType == MyEventType ? item.DecodeAsAccessControlEventData().Code : null;
            // A code the definitions no longer list is still shown, by itself.
            _accessControlEvent = code == null ? null : GetCodes().FirstOrDefault(x => x.CodeString == code) ?? new AccessControlEventRaw(code, code);
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            if (!IsSystem)
            {
                new AccessControlEventData { Code = AccessControlEvent?.CodeString }.Encode((CentralServer.Event)resource);
            }
        }

        protected override string GenerateTitle()
        {
            return AccessControlEvent == null ? EventType.GetDisplayName() : EventType.GetDisplayName() + " " + AccessControlEvent.Description;
        }

        /// <summary>
        /// The codes items of the source's type report, from the definitions of every access
        /// control system the server keeps, each code once.
        /// </summary>
        private List<AccessControlEventRaw> GetCodes()
        {
            var request = new ObjectRequestEx { ObjectTypes = { CSObjectTypes.AccessControlConfig } };
            return Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<CentralServer.AccessControlConfig>()
                .SelectMany(x => ParameterHelper.DecodeAsSecurityDefinitions(x.Definitions).Statuses)
                .Where(x => x.Type == SourceType)
                .GroupBy(x => x.Token)
                .Select(x => AccessControlEventRaw.FromStatus(x.First()))
                .ToList();
        }

        private void ExecuteSelectAccessControlCodeCommand()
        {
            var selector = new SingleItemSelectorViewModel<AccessControlEventRaw>(GetCodes);
            selector.Current = selector.Items.FirstOrDefault(x => x.CodeString == AccessControlEvent?.CodeString);
            var view = new AccessControlSecurityItemEventDetailView.AccessControlCodeSelectorView { ViewModel = selector, TableCaption = Resources.Table_Column_Code };
            // The code changes only on OK with a code chosen.
            if (((bool)DialogUtils.ShowDialogView(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Ok })) && selector.Current != null)
            {
                AccessControlEvent = selector.Current;
            }
        }
    }
}
