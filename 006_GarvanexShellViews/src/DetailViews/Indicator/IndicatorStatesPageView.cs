/*
 * Combines two child views on one page: the states table and, under it, the editor for the current
 * state. When the page's IndicatorStatesPageViewModel is bound, each child view receives its
 * matching sub view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    /// <summary>
    /// The indicator's states: the table on top, the editor of the current state below it.
    /// </summary>
    public class IndicatorStatesPageView : GarvanexXtraView
    {
        private readonly IndicatorStatesTableView _table;
        private readonly IndicatorStateEditorView _editor;

        public IndicatorStatesPageView()
        {
            Name = "IndicatorStatesPageView";
            Dock = DockStyle.Top;
            Height = 440;
            // The table is added first, so it ends up at the front of the z-order. The editor,
            // added last, is docked to the bottom first, and the table then fills the space that
            // is left.
            _table = new IndicatorStatesTableView { Name = "_table", Dock = DockStyle.Fill };
            _editor = new IndicatorStateEditorView { Name = "_editor", Dock = DockStyle.Bottom };
            Controls.Add(_table);
            Controls.Add(_editor);
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast expects an IndicatorStatesPageViewModel; any other view model throws here.
            var viewModel = (IndicatorStatesPageViewModel)ViewModel;
            _table.ViewModel = viewModel.TableViewModel;
            _editor.ViewModel = viewModel.EditorViewModel;
        }
    }
}
