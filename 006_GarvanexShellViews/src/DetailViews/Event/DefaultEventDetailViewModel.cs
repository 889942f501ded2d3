using CentralServer;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of an event type without settings of its own: it keeps the title and the optional
    /// source, and stores the editor's current event type. The plain pages of the other event types
    /// derive from it.
    /// </summary>
    public class DefaultEventDetailViewModel : EventDetailViewModel
    {
        public DefaultEventDetailViewModel() : base(EventTypes.None, UseOption.Optional)
        {
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            // The page serves every type, so the type saved is the one the editor shows.
            if (!IsSystem)
            {
                ((CentralServer.Event)resource).EventType = EventType;
            }
        }

        protected override string GenerateTitle()
        {
            return EventType.GetDisplayName();
        }
    }
}
