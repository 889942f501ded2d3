/*
 * Builds the import dialog from two views, each of which binds to its part of a view model when
 * that view model is attached. MigrationObjectsView takes a MigrationObjectsViewModel, passes its
 * GridViewModel down to the grid view and binds OK to OkCommand. MigrationObjectsGridView then
 * hands that grid view model's Toolbar to the toolbar view and binds the two selection buttons to
 * its commands. Both views clear their ControlBindings on unbinding, so a later view model starts
 * with no stale command bindings.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    /// <summary>
    /// The import's dialog: the grid of the objects it adds and OK and Cancel. OK does not close
    /// the dialog itself: its command does, when the import went through.
    /// </summary>
    public class MigrationObjectsView : GarvanexXtraView, IDialogView
    {
        private readonly MigrationObjectsGridView _gridView = new MigrationObjectsGridView { Name = "_gridView", Dock = DockStyle.Fill };
        private readonly DialogViewFooterControl _footer = new DialogViewFooterControl { Name = "_footer" };

        public MigrationObjectsView()
        {
            _footer.OkButton.DialogResult = DialogResult.None;
            Controls.Add(_gridView);
            Controls.Add(_footer);
            Size = new System.Drawing.Size(640, 400);
            ViewModelBinding += (sender, e) =>
            {
                // The cast throws if a view model of another type is attached.
                var viewModel = (MigrationObjectsViewModel)ViewModel;
                _gridView.ViewModel = viewModel.GridViewModel;
                // A new binding is added each time a view model is bound; the Clear on unbinding
                // keeps bindings from piling up across view models.
                ControlBindings.AddCommandBinding(_footer.OkButton, viewModel.OkCommand);
            };
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        /// <summary>
        /// Null when the view model is not an IDialogViewModel.
        /// </summary>
        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _footer.OkButton;

        public IButtonControl CancelButton => _footer.CancelButton;
    }

    /// <summary>
    /// The grid of the objects an import adds: the check that selects each, its type and title;
    /// the toolbar's buttons sit in the header.
    /// </summary>
    public class MigrationObjectsGridView : TableView
    {
        private readonly GarvanexXtraView _toolbar = new GarvanexXtraView { Name = "_toolbar", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private readonly Button _selectAll = new Button { Name = "_selectAll", Text = "Select all", AutoSize = true };
        private readonly Button _selectNone = new Button { Name = "_selectNone", Text = "Select none", AutoSize = true };

        public MigrationObjectsGridView()
        {
            // GetGridColumn hands the check column out so that its editor can be set once the
            // columns exist.
            GridColumn selected = null;
            GridViewBinder
                .AddColumn(c => c.NewColumn<MigrationObjectGridItem, bool>(string.Empty, 30, x => x.IsSelected).SetFixedWidth().GetGridColumn(out selected))
                .AddColumn(c => c.NewTextColumn<MigrationObjectGridItem, string>("Type", 150, x => x.TypeName))
                .AddColumn(c => c.NewTextColumn<MigrationObjectGridItem, string>("Title", 300, x => x.Title));
            selected.ColumnEdit = new RepositoryItemCheckEdit();
            // Without an editable grid the check column would only show the value and could not be
            // ticked.
            _gridView.OptionsBehavior.Editable = true;
            var buttons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            buttons.Controls.Add(_selectAll);
            buttons.Controls.Add(_selectNone);
            _toolbar.Controls.Add(buttons);
            // The toolbar goes into the grid header's control panel rather than beside the grid.
            _header.ControlPanel.Controls.Add(_toolbar);
            ViewModelBinding += (sender, e) =>
            {
                var toolbar = ((MigrationObjectsGridViewModel)ViewModel).Toolbar;
                _toolbar.ViewModel = toolbar;
                ControlBindings.AddCommandBinding(_selectAll, toolbar.SelectAllCommand);
                ControlBindings.AddCommandBinding(_selectNone, toolbar.SelectNoneCommand);
            };
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }
    }
}
