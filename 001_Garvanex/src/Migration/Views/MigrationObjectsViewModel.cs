using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    using Garvanex.Migration.Migrations;
    using Garvanex.Migration.Properties;

    /// <summary>
    /// A row of the import's grid: an object the import adds, and whether it is selected.
    /// </summary>
    public class MigrationObjectGridItem
    {
        private readonly Migration _migration;

        public MigrationObjectGridItem(Migration migration)
        {
            _migration = migration;
        }

        public bool IsSelected
        {
            get { return _migration.IsSelected; }
            set { _migration.IsSelected = value; }
        }

        public string TypeName => Garvanex.Data.Localization.Utils.GetDisplayName(_migration.Definition.CsObjectType);

        public string Title => (_migration.Source as IResource)?.Title;
    }

    /// <summary>
    /// The grid of the objects an import adds, and the toolbar that selects all or none of them.
    /// </summary>
    public class MigrationObjectsGridViewModel : BaseGridViewModel<MigrationObjectGridItem>
    {
        public MigrationObjectsGridViewModel(BindingList<MigrationObjectGridItem> items, MigrationContext context) : base(items)
        {
            Toolbar = new NonStandardToolbarViewModel(new HardCommand(() => SetSelected(context.SelectAll)), new HardCommand(() => SetSelected(() =>
            {
                foreach (MigrationObjectGridItem item in Items)
                {
                    item.IsSelected = false;
                }
            })));
        }

        public NonStandardToolbarViewModel Toolbar { get; }

        private void SetSelected(System.Action select)
        {
            select();
            RefreshProperties();
        }
    }

    /// <summary>
    /// The import's dialog: the grid of the objects it adds. OK runs OkDelegate, and closes the
    /// dialog when it answers true.
    /// </summary>
    public class MigrationObjectsViewModel : DialogViewModel
    {
        public MigrationObjectsViewModel(MigrationObjectsGridViewModel gridViewModel)
        {
            GridViewModel = gridViewModel;
            Caption = Resources.MigrationViewModel_ApplyChanges_Proceed_Caption;
            OkCommand = new HardCommand(ExecuteOkCommand);
        }

        public MigrationObjectsGridViewModel GridViewModel { get; }

        public Func<Task<bool>> OkDelegate { get; set; }

        public ICommand OkCommand { get; }

        private async void ExecuteOkCommand()
        {
            if (await OkDelegate())
            {
                Close(true);
            }
        }
    }

    /// <summary>
    /// The buttons of a dialog's toolbar besides OK and Cancel, each with its key: Select all
    /// (Ctrl+A) and Select none (Ctrl+Shift+A).
    /// </summary>
    public class NonStandardToolbarViewModel : ViewModel, IInputEventPerformer
    {
        public NonStandardToolbarViewModel(ICommand selectAllCommand, ICommand selectNoneCommand)
        {
            SelectAllCommand = selectAllCommand;
            SelectNoneCommand = selectNoneCommand;
        }

        public ICommand SelectAllCommand { get; }

        public ICommand SelectNoneCommand { get; }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return GetCommand(e.KeyData)?.CanExecute(null) == true;
        }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            GetCommand(e.KeyData).Execute(null);
        }

        private ICommand GetCommand(Keys keys)
        {
            return keys == (Keys.Control | Keys.A) ? SelectAllCommand : keys == (Keys.Control | Keys.Shift | Keys.A) ? SelectNoneCommand : null;
        }
    }
}
