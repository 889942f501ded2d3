using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer.Audit;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Shared.Audit
{
    /// <summary>
    /// Picks audit events: every event the journal knows, each picked or not. It counts as changed
    /// while the picked events differ from the loaded ones.
    /// </summary>
    public class AuditEventsFilterViewModel : ChangeableViewModel
    {
        private HashSet<EventType> _loaded = new HashSet<EventType>();
        private HashSet<EventType> _selected = new HashSet<EventType>();

        public AuditEventsFilterViewModel()
        {
            RegisterGetIsChangedDelegate(() => !_loaded.SetEquals(_selected));
        }

        /// <summary>
        /// Every event, in the journal's order.
        /// </summary>
        public IReadOnlyList<EventType> Events { get; } = Enum.GetValues(typeof(EventType)).Cast<EventType>().ToList();

        /// <summary>
        /// The picked events, in the journal's order.
        /// </summary>
        public IEnumerable<EventType> SelectedEvents => Events.Where(_selected.Contains);

        public bool IsSelected(EventType eventType)
        {
            return _selected.Contains(eventType);
        }

        public void SetSelected(EventType eventType, bool isSelected)
        {
            if (isSelected ? _selected.Add(eventType) : _selected.Remove(eventType))
            {
                Update();
            }
        }

        /// <summary>
        /// Starts from the given picked events, unchanged.
        /// </summary>
        public void Load(IEnumerable<EventType> selected)
        {
            _selected = new HashSet<EventType>(selected);
            _loaded = new HashSet<EventType>(_selected);
            ResetChanges();
            Update();
        }
    }
}
