/*
 * Shows the filter view model's event types in a checked list and keeps the list and the view
 * model in step in both directions. On binding, the view subscribes to StateChanged and fills the
 * list from Events and IsSelected. A tick made by the user goes to SetSelected, and a state change
 * re-ticks every item. One flag, _isFilling, is shared by all three paths, so a change made by one
 * side is not echoed back by the other.
 */
using System.Windows.Forms;
using CentralServer.Audit;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Shared.Audit
{
    /// <summary>
    /// The view of an <see cref="AuditEventsFilterViewModel"/>: every audit event by its name with
    /// a check box, checked when it is picked.
    /// </summary>
    public class AuditEventsFilterView : GarvanexXtraView
    {
        private readonly CheckedListBox _events = new CheckedListBox { Name = "_events", Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        /// <summary>
        /// Set while this view itself changes ticks or the selection, so the handler that this
        /// would trigger returns at once.
        /// </summary>
        private bool _isFilling;

        public AuditEventsFilterView()
        {
            ViewModelType = typeof(AuditEventsFilterViewModel);
            Controls.Add(_events);
            // Items stay EventType values and only their display text is formatted, so the casts
            // in the handlers below still work.
            _events.Format += (sender, e) => e.Value = ((EventType)e.ListItem).FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
            _events.ItemCheck += Events_ItemCheck;
            ViewModelBinding += (sender, e) =>
            {
                FilterViewModel.StateChanged += FilterViewModel_StateChanged;
                Fill();
            };
            // Unsubscribing keeps a view model that is no longer bound from driving this list.
            ViewModelUnbinding += (sender, e) => FilterViewModel.StateChanged -= FilterViewModel_StateChanged;
        }

        private AuditEventsFilterViewModel FilterViewModel => (AuditEventsFilterViewModel)ViewModel;

        /// <summary>
        /// Checks the events the view model picked (a load or a reset may change them all).
        /// </summary>
        private void FilterViewModel_StateChanged(object sender, System.EventArgs e)
        {
            // True when the state change comes from this view's own SetSelected call, whose tick
            // is already shown.
            if (_isFilling)
            {
                return;
            }

            _isFilling = true;
            for (int i = 0; i < _events.Items.Count; i++)
            {
                // SetItemChecked raises ItemCheck, which Events_ItemCheck ignores while the flag
                // is set.
                _events.SetItemChecked(i, FilterViewModel.IsSelected((EventType)_events.Items[i]));
            }
            _isFilling = false;
        }

        private void Fill()
        {
            _isFilling = true;
            _events.BeginUpdate();
            _events.Items.Clear();
            foreach (var eventType in FilterViewModel.Events)
            {
                _events.Items.Add(eventType, FilterViewModel.IsSelected(eventType));
            }
            _events.EndUpdate();
            _isFilling = false;
        }

        private void Events_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!_isFilling)
            {
                _isFilling = true;
                // ItemCheck fires before the tick changes, so the new state is taken from
                // e.NewValue and not from the list.
                FilterViewModel.SetSelected((EventType)_events.Items[e.Index], e.NewValue == CheckState.Checked);
                _isFilling = false;
            }
        }
    }
}
