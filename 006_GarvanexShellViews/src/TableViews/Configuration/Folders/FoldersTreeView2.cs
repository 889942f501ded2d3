/*
 * Lists the server's user folders as a tree and lets the user create, edit and delete them.
 * FoldersTreeViewModel reads the folders into Items, tracks the focused folder in Current and owns
 * the three actions. FoldersTreeView2 binds the tree and one button per allowed action to that
 * model, then starts the first read. Focus moves both ways: a focus change in the tree sets
 * Current, and setting Current from the model refocuses the tree. After a save or a delete, the
 * model reads the folders again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    /// <summary>
    /// The folders of the server, each under its parent folder (<see cref="Resource.FolderId"/>);
    /// its actions create (under the current folder), edit and delete them through the folder
    /// editor and the server.
    /// </summary>
    public class FoldersTreeViewModel : ViewModel
    {
        /// <summary>
        /// Backing field that the action delegates read directly, so each action always works on
        /// the folder focused at the moment it runs.
        /// </summary>
        private Folder _current;

        /// <summary>
        /// The action list is built once here and never replaced, so the view can create its
        /// buttons from it once per bind.
        /// </summary>
        public FoldersTreeViewModel()
        {
            Actions = new List<UserAction>
            {
                new UserAction(() => ShowResult(Utils.CreateResource<Folder>(new ResourceContext { AfterCreate = x => ((Folder)x).FolderId = _current?.Id ?? 0 })))
                {
                    Text = CSObjectTypes.UserFolder.GetCsObjectInfo().NewItemCommandTitle,
                    ActionType = UserActionType.Create,
                    Restrictions = { new ObjectTypesRestriction(CSObjectTypes.UserFolder) }
                },
                new UserAction(() => ShowResult(Utils.EditCSObject(_current, null, null)), () => _current != null)
                {
                    Text = Resources.TableViewModel_EditAction_Text,
                    ActionType = UserActionType.Edit
                },
                new UserAction(ExecuteDelete, () => _current != null && !_current.IsSystemObject)
                {
                    Text = Resources.TableViewModel_DeleteAction_Text,
                    ActionType = UserActionType.Delete
                }
            };
        }

        /// <summary>
        /// The tree's data source; each refresh clears and refills this same instance, so the
        /// binding is never swapped.
        /// </summary>
        public UiBindingList<Folder> Items { get; } = new UiBindingList<Folder>();

        public List<UserAction> Actions { get; }

        /// <summary>
        /// The folder the tree has focused; the actions follow it.
        /// </summary>
        public Folder Current
        {
            get { return _current; }
            set
            {
                // SetProperty reports a change only when the value differs, and only then are the
                // actions asked to re-evaluate whether they can run, which enables or disables
                // their buttons.
                if (SetProperty(ref _current, value))
                {
                    Actions.ForEach(x => x.RaiseCanExecuteChanged());
                }
            }
        }

        /// <summary>
        /// Reads the folders from the server again, ordered by title.
        /// </summary>
        public async Task RefreshAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var types = new[] { CSObjectTypes.UserFolder };
            var reader = Globals.CurrentSession.DataReader;
            await reader.RefreshAsync(types);
            // The token is checked only after the server read finishes, so cancelling stops the
            // list from being replaced but does not abort the read itself.
            cancellationToken.ThrowIfCancellationRequested();
            // The cache copy is flattened and ordered by title; the tree rebuilds the hierarchy
            // itself from each folder's FolderId.
            var folders = reader.CopyCache(types).GetReadOnlyEntityMap<Folder>().Values.OrderBy(x => x.Title).ToList();

            // Change notifications are held while the list is emptied and refilled, so the bound
            // tree is not updated row by row.
            using (Items.SuspendListChangedEvents())
            {
                Items.Clear();
                Items.AddRange(folders);
            }
        }

        /// <summary>
        /// After a save the folders are read again and the saved one becomes current.
        /// </summary>
        private async void ShowResult(CsObjectViewDialogResult result)
        {
            // A null or unapplied result means nothing was saved, so neither a refresh nor a focus
            // change happens.
            if (result == null || !result.IsApplied)
            {
                return;
            }

            await RefreshAsync();
            // The saved folder is found by Id in the freshly read list; if it is not there,
            // Current becomes null.
            Current = Items.FirstOrDefault(x => x.Id == result.Id);
        }

        private async void ExecuteDelete()
        {
            // Nothing is sent to the server unless the user answers Yes.
            if (DialogUtils.ShowConfirmation(Resources.TableViewModel_DeleteConfirmation_Header, _current.Title, Resources.Dialog_Caption_Confirmation) != DialogResult.Yes)
            {
                return;
            }

            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(_current.ToDeleteRequestObject());
            var dataManager = Globals.CurrentSession.DataManager;
            // The server update runs on a worker thread so the UI stays responsive while it waits.
            await Task.Run(() => dataManager.Update(request));
            // Current is cleared before the refresh so the deleted folder is not left current and
            // the Edit and Delete actions become disabled.
            Current = null;
            await RefreshAsync();
        }
    }

    /// <summary>
    /// The folders view: the tree of the server's folders, read when the view binds.
    /// </summary>
    public class FoldersTreeView2 : GarvanexXtraView
    {
        /// <summary>
        /// The tree builds its hierarchy by matching each folder's FolderId against another
        /// folder's Id.
        /// </summary>
        private readonly GarvanexTreeList2 _treeList = new GarvanexTreeList2
        {
            Name = "_treeList",
            Dock = DockStyle.Fill,
            KeyFieldName = nameof(Folder.Id),
            ParentFieldName = nameof(Folder.FolderId)
        };

        /// <summary>
        /// Holds one button per allowed action; the buttons are created in BindViewModel and
        /// removed in UnbindViewModel.
        /// </summary>
        private readonly FlowLayoutPanel _buttonPanel = new FlowLayoutPanel { Name = "_buttonPanel", Dock = DockStyle.Top, AutoSize = true, WrapContents = false };

        public FoldersTreeView2()
        {
            ViewModelType = typeof(FoldersTreeViewModel);
            _treeList.Columns.AddRange(new[]
            {
                new TreeListColumn { Caption = Properties.Resources.TitleColumn_Caption, FieldName = nameof(Folder.Title), VisibleIndex = 0 }
            });
            // The fill-docked tree is added before the top-docked panel because WinForms docks the
            // last-added control first: the panel takes the top edge and the tree fills the rest.
            Controls.Add(_treeList);
            Controls.Add(_buttonPanel);
            // A focus change with no node sets Current to null, which disables Edit and Delete.
            _treeList.FocusedNodeChanged += (sender, e) => TreeViewModel.Current = e.Node == null ? null : (Folder)_treeList.GetDataRecordByNode(e.Node);
            // Double-clicking runs the single Edit action, the same one its button runs.
            _treeList.DoubleClick += (sender, e) => TreeViewModel.Actions.Single(x => x.ActionType == UserActionType.Edit).Execute(null);
        }

        /// <summary>
        /// Valid only once the base class has created a view model of the type set in
        /// ViewModelType.
        /// </summary>
        protected FoldersTreeViewModel TreeViewModel => (FoldersTreeViewModel)ViewModel;

        protected override void BindViewModel()
        {
            base.BindViewModel();
            _treeList.DataSource = TreeViewModel.Items;
            TreeViewModel.Items.ListChanged += Items_ListChanged;
            TreeViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Only allowed actions get a button, and each button's enabled state follows its
            // action through the command binding.
            foreach (var action in TreeViewModel.Actions.Where(x => x.IsAllowed))
            {
                var button = new GarvanexSimpleButton { Text = action.Text, AutoSize = true };
                _buttonPanel.Controls.Add(button);
                ControlBindings.AddCommandBinding(button, action);
            }
            // The model is captured in a local so the started read works on this model even if the
            // view is rebound later.
            var model = TreeViewModel;
            ViewRefresh.Run(() => model.RefreshAsync());
        }

        protected override void UnbindViewModel()
        {
            // Undoes BindViewModel: it unsubscribes, removes the buttons and detaches the tree
            // before the base class lets go of the model.
            TreeViewModel.Items.ListChanged -= Items_ListChanged;
            TreeViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ControlBindings.Clear();
            _buttonPanel.Controls.Clear();
            _treeList.DataSource = null;
            base.UnbindViewModel();
        }

        /// <summary>
        /// The tree is shown unfolded whenever the folders are read again.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a reset, not a single-row change, expands every node again.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                _treeList.ExpandAll();
            }
        }

        /// <summary>
        /// The tree focuses the folder the view model makes current (a saved one).
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var current = TreeViewModel.Current;
            // A null Current leaves the tree's focus where it is; otherwise the node with the same
            // Id is focused.
            if (e.PropertyName == nameof(FoldersTreeViewModel.Current) && current != null)
            {
                _treeList.FocusedNode = _treeList.FindNodeByFieldValue(nameof(Folder.Id), current.Id);
            }
        }
    }
}
