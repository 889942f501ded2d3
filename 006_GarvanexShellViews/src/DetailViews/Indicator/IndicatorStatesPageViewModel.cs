using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    /// <summary>
    /// The indicator's states: a table of them, in order, and the editor of the current one. An
    /// applied edit is written to States at once, so the indicator's page sees the change.
    /// </summary>
    public class IndicatorStatesPageViewModel : ChangeableViewModel
    {
        public IndicatorStatesPageViewModel()
        {
            TableViewModel = new IndicatorStatesTableViewModel();
            EditorViewModel = new IndicatorStateEditorViewModel(this);
            TableViewModel.CurrentChanged += (s, e) => EditorViewModel.TableItem = TableViewModel.Current;
            EditorViewModel.Saved += (s, e) =>
            {
                Save();
                TableViewModel.RefreshProperties();
                Update();
            };
            // Re-reading the current row throws away the unapplied title and colour.
            EditorViewModel.Cancelled += (s, e) => EditorViewModel.TableItem = TableViewModel.Current;
        }

        /// <summary>
        /// The states as the indicator holds them, in the table's order.
        /// </summary>
        public List<CentralServer.Indicator.State> States { get; } = new List<CentralServer.Indicator.State>();

        internal IndicatorStatesTableViewModel TableViewModel { get; }

        internal IndicatorStateEditorViewModel EditorViewModel { get; }

        /// <summary>
        /// Fills the table from States, in their order, with the first state current.
        /// </summary>
        public void Load()
        {
            TableViewModel.Items.Clear();
            foreach (var state in States)
            {
                TableViewModel.Items.Add(new IndicatorStatesTableItem { Title = state.Title, Color = Color.FromArgb(state.ArgbColor) });
            }

            TableViewModel.Current = TableViewModel.Items.FirstOrDefault();
            ResetChanges();
        }

        /// <summary>
        /// Writes the table's states, in its order, to States.
        /// </summary>
        public void Save()
        {
            States.Clear();
            States.AddRange(TableViewModel.Items.Select(x => new CentralServer.Indicator.State { Title = x.Title, ArgbColor = x.Color.ToArgb() }));
        }
    }
}
