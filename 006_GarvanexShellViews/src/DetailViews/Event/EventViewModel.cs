using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The event editor: one settings page per event type, of which only the page of the current
    /// EventType is shown, loaded and saved; a type with no page of its own uses the default page.
    /// The type is chosen while the event is new.
    /// </summary>
    public class EventViewModel : ResourceViewModel<CentralServer.Event>
    {
        /// <summary>
        /// The page of each event type that has one.
        /// </summary>
        private static readonly IDictionary<EventTypes, PageViewType> KnownPages = new Dictionary<EventTypes, PageViewType>
        {
            { EventTypes.Schedule, PageViewType.ScheduledEvent },
            { EventTypes.DigitalInput, PageViewType.DigitalInputEvent },
            { EventTypes.DataSource, PageViewType.DataSourceEvent },
            { EventTypes.ExternalServiceEvent, PageViewType.ExternalServiceEvent },
            { EventTypes.SmsMessageReceivedEvent, PageViewType.SmsMessageReceivedEvent },
            { EventTypes.BolidOrion, PageViewType.BolidOrionEvent },
            { EventTypes.GenericEvent11, PageViewType.VideoWallEvent },
            { EventTypes.MqttClientEvent, PageViewType.MqttClientEvent },
            { EventTypes.ExternalEvent, PageViewType.ExternalEvent },
            { EventTypes.AccessControlSecurityZoneEvent, PageViewType.AccessControlSecurityZoneEvent },
            { EventTypes.AccessControlSecurityPartitionEvent, PageViewType.AccessControlSecurityPartitionEvent },
            { EventTypes.AccessControlSecurityOutputEvent, PageViewType.AccessControlSecurityOutputEvent },
            { EventTypes.VariableCondition, PageViewType.VariableConditionEvent },
            { EventTypes.VcaEvent, PageViewType.VcaEvent },
            { EventTypes.BolidOrionCamera, PageViewType.BolidOrionCameraEvent },
        };

        private EventTypes _eventType;

        public EventViewModel()
        {
            foreach (var type in KnownPages.Values.Concat(new[] { PageViewType.DefaultEvent }))
            {
                var pageType = type;
                PageViewModelInfos.Register(new PageViewModelInfo(pageType)
                {
                    IsVisibleDelegate = () => GetPageViewType(EventType) == pageType,
                    IsEnabledDelegate = () => GetPageViewType(EventType) == pageType,
                    IsLoadableDelegate = () => GetPageViewType(EventType) == pageType,
                });
            }

            var command = new HardCommand(ExecuteSelectEventTypeCommand, CanExecuteSelectEventTypeCommand);
            SelectEventTypeCommand = command;
            RegisterCommand(command);
        }

        /// <summary>
        /// The type of the edited event; changing it shows (and loads) the new type's page.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public EventTypes EventType
        {
            get { return _eventType; }
            set
            {
                if (_eventType == value)
                {
                    return;
                }

                var previous = GetPageViewType(_eventType);
                // The page delegates read EventType, so it is stored before the pages reload.
                _eventType = value;
                ReloadPages();
                if (ActiveViewType == previous)
                {
                    ActiveViewType = GetPageViewType(value);
                }

                Update();
            }
        }

        /// <summary>
        /// Picks the type of a new event.
        /// </summary>
        public ICommand SelectEventTypeCommand { get; }

        protected override void OnLoaded(CentralServer.Event resource)
        {
            // A stored event keeps its type; a new one starts without one until the user picks it.
            if (!resource.IsNew())
            {
                EventType = resource.EventType;
            }

            base.OnLoaded(resource);
        }

        private static PageViewType GetPageViewType(EventTypes eventType)
        {
            PageViewType pageType;
            return KnownPages.TryGetValue(eventType, out pageType) ? pageType : PageViewType.DefaultEvent;
        }

        private bool CanExecuteSelectEventTypeCommand()
        {
            // Only a new event may change its type.
            return CsObject != null && CsObject.IsNew();
        }

        private void ExecuteSelectEventTypeCommand()
        {
            var types = KnownPages.Keys.OrderBy(x => x.GetDisplayName()).Select(x => new Common.Utils.ResourceItem((int)x, x.GetDisplayName())).ToList();
            var id = (int)EventType;
            if (Common.Utils.ShowPicker(ref id, types))
            {
                EventType = (EventTypes)id;
            }
        }
    }
}
