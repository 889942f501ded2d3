using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.Server;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// The directories of a server's storages on its storage page: the table, the editor of the
    /// chosen or added directory, and what saving the server adds, changes and deletes.
    /// </summary>
    public class DirectoriesPageViewModel : ChangeableViewModel
    {
        private readonly List<StorageDirectory> _loaded = new List<StorageDirectory>();

        public DirectoriesPageViewModel(StorageViewModel parent)
        {
            Parent = parent;
            TableViewModel = new DirectoriesTableViewModel(() => Parent.Connection.DataManager.Do(x => x.GetRecordingDisks(Parent.Server.Id)));
            EditorViewModel = new DirectoryEditorViewModel(this);
            TableViewModel.CurrentChanged += (sender, e) => EditorViewModel.TableItem = TableViewModel.Current;
            // A directory added, saved or deleted changes the storage page too.
            TableViewModel.Items.ListChanged += (sender, e) =>
            {
                Update();
                Parent.Update();
            };
            EditorViewModel.Saved += EditorViewModel_Saved;
            // A cancelled edit goes back to the chosen row, dropping what was typed.
            EditorViewModel.Cancelled += (sender, e) => EditorViewModel.TableItem = TableViewModel.Current;
            this.SetCommand(x => x.AddLocalDirectoryCommand, new HardCommand(() => AddDirectory(StorageDriveType.Local)));
            this.SetCommand(x => x.AddSharedDirectoryCommand, new HardCommand(() => AddDirectory(StorageDriveType.Shared)));
            this.SetCommand(x => x.DeleteCommand, new HardCommand(ExecuteDeleteCommand, () => TableViewModel.Current != null));
            RegisterGetIsChangedDelegate(GetIsListChanged);
        }

        public StorageViewModel Parent { get; }

        public DirectoriesTableViewModel TableViewModel { get; }

        public DirectoryEditorViewModel EditorViewModel { get; }

        public ICommand AddLocalDirectoryCommand { get; private set; }

        public ICommand AddSharedDirectoryCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Shows the server's directories; the table keeps copies, so the loaded ones stay as the
        /// server has them.
        /// </summary>
        public void Load(IEnumerable<StorageDirectory> directories)
        {
            _loaded.Clear();
            _loaded.AddRange(directories.OrderBy(x => x.Path));
            TableViewModel.Items.Clear();
            foreach (var directory in _loaded)
            {
                TableViewModel.Items.Add(new DirectoriesTableItem(new StorageDirectoryData(directory), false));
            }

            EditorViewModel.TableItem = TableViewModel.Current;
            ResetChanges();
        }

        /// <summary>
        /// Adds the new directories to the request, and the changed and deleted ones.
        /// </summary>
        public void Save(UpdateRequest request)
        {
            var current = TableViewModel.Items.Select(x => x.DirectoryData.Directory).ToList();
            foreach (var directory in current)
            {
                if (directory.Id < 0)
                {
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, directory));
                }
                else if (!_loaded.Contains(directory))
                {
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, directory));
                }
            }

            foreach (var directory in _loaded.Where(x => current.All(y => y.Id != x.Id)))
            {
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, directory));
            }
        }

        /// <summary>
        /// Opens the editor on a new directory of the drive type, on the server's first storage.
        /// </summary>
        private void AddDirectory(StorageDriveType driveType)
        {
            var directory = new StorageDirectory
            {
                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                ServerId = Parent.Server.Id,
                StorageId = Parent.GetStorages().Select(x => x.Id).FirstOrDefault(),
                DriveType = driveType,
            };
            EditorViewModel.TableItem = new DirectoriesTableItem(new StorageDirectoryData(directory), true);
        }

        private void ExecuteDeleteCommand()
        {
            TableViewModel.Items.Remove(TableViewModel.Current);
            EditorViewModel.TableItem = TableViewModel.Current;
        }

        private void EditorViewModel_Saved(object sender, DirectoryEditorViewModel.EditItemEventArgs e)
        {
            if (e.Item.IsNew)
            {
                e.Item.IsNew = false;
                TableViewModel.Items.Add(e.Item);
                TableViewModel.Current = e.Item;
            }

            TableViewModel.Items.ResetBindings();
        }

        /// <summary>
        /// Changed when a directory was added, deleted or saved by the editor (which puts a new
        /// copy into its row).
        /// </summary>
        private bool GetIsListChanged()
        {
            return TableViewModel.Items.Count != _loaded.Count
                || TableViewModel.Items.Any(x => !_loaded.Contains(x.DirectoryData.Directory));
        }
    }
}
