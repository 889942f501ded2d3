/*
 * Lays out the storage directories page: a row of buttons on top, the directory editor docked to
 * the right, and the table filling the rest. The buttons run commands of the page view model.
 * Binding hands its TableViewModel and EditorViewModel to the table and the editor, and unbinding
 * clears them again. The children therefore work on whatever the page is bound to.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// The directories of the server's storages: the table with its add and delete buttons, and
    /// the editor of the chosen directory beside it.
    /// </summary>
    public class DirectoriesPageView : GarvanexXtraView
    {
        private readonly DirectoriesTableView _tableView = new DirectoriesTableView { Dock = DockStyle.Fill };
        private readonly DirectoryEditorView _editorView = new DirectoryEditorView { Dock = DockStyle.Right, Width = 380 };
        private readonly Button _addLocal = new Button { Text = "Add local directory", AutoSize = true };
        private readonly Button _addShared = new Button { Text = "Add network directory", AutoSize = true };
        private readonly Button _delete = new Button { Text = "Delete", AutoSize = true };

        public DirectoriesPageView()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { _addLocal, _addShared, _delete });
            Controls.Add(_tableView);
            Controls.Add(_editorView);
            // The button row is added last and so is docked first, taking the full width above
            // both the editor and the table.
            Controls.Add(buttons);
            Size = new System.Drawing.Size(760, 360);
            _addLocal.Click += (sender, e) => PageViewModel.AddLocalDirectoryCommand.Execute(null);
            _addShared.Click += (sender, e) => PageViewModel.AddSharedDirectoryCommand.Execute(null);
            _delete.Click += (sender, e) =>
            {
                // Delete runs only when its command allows it at the moment of the click.
                if (PageViewModel.DeleteCommand.CanExecute(null))
                {
                    PageViewModel.DeleteCommand.Execute(null);
                }
            };
            ViewModelBinding += (sender, e) =>
            {
                _tableView.ViewModel = PageViewModel.TableViewModel;
                _editorView.ViewModel = PageViewModel.EditorViewModel;
            };
            ViewModelUnbinding += (sender, e) =>
            {
                // Setting the children's view models to null lets them let go of the old page's
                // models.
                _tableView.ViewModel = null;
                _editorView.ViewModel = null;
            };
        }

        private DirectoriesPageViewModel PageViewModel => (DirectoriesPageViewModel)ViewModel;

        /// <summary>
        /// The table of the directories: path, storage and quota.
        /// </summary>
        private class DirectoriesTableView : TableView
        {
            public DirectoriesTableView()
            {
                // The storage column is bound to the int StorageId and shown through the storage
                // display-name formatter.
                GridViewBinder
                    .AddColumn(c => c.NewColumn<DirectoriesTableItem, string>(GridColumnType.Text, "Path", 260, x => x.Path))
                    .AddColumn(c => c.NewColumn<DirectoriesTableItem, int>(GridColumnType.Text, "Storage", 140, x => x.StorageId)
                        .FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter))
                    .AddColumn(c => c.NewColumn<DirectoriesTableItem, double>(GridColumnType.Text, "Quota, GB", 90, x => x.QuotaGB));
                // Rows are read-only and single-select; a chosen row is edited in the editor
                // beside the table.
                _gridView.SingleSelect().Readonly();
            }
        }
    }
}
