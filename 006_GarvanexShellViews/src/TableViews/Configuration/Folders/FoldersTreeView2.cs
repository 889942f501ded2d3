using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    /// <summary>
    /// The folders of the server, each under its parent folder (<see cref="Resource.FolderId"/>).
    /// </summary>
    public class FoldersTreeViewModel : ViewModel
    {
        public UiBindingList<Folder> Items { get; } = new UiBindingList<Folder>();

        /// <summary>
        /// Reads the folders from the server again, ordered by title.
        /// </summary>
        public async Task RefreshAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var types = new[] { CSObjectTypes.UserFolder };
            var reader = Globals.CurrentSession.DataReader;
            await reader.RefreshAsync(types);
            cancellationToken.ThrowIfCancellationRequested();
            var folders = reader.CopyCache(types).GetReadOnlyEntityMap<Folder>().Values.OrderBy(x => x.Title).ToList();

            using (Items.SuspendListChangedEvents())
            {
                Items.Clear();
                Items.AddRange(folders);
            }
        }
    }

    /// <summary>
    /// The folders view: the tree of the server's folders, read when the view binds.
    /// </summary>
    public class FoldersTreeView2 : GarvanexXtraView
    {
        private readonly GarvanexTreeList2 _treeList = new GarvanexTreeList2
        {
            Name = "_treeList",
            Dock = DockStyle.Fill,
            KeyFieldName = nameof(Folder.Id),
            ParentFieldName = nameof(Folder.FolderId)
        };

        public FoldersTreeView2()
        {
            ViewModelType = typeof(FoldersTreeViewModel);
            _treeList.Columns.AddRange(new[]
            {
                new TreeListColumn { Caption = Properties.Resources.TitleColumn_Caption, FieldName = nameof(Folder.Title), VisibleIndex = 0 }
            });
            Controls.Add(_treeList);
        }

        protected FoldersTreeViewModel TreeViewModel => (FoldersTreeViewModel)ViewModel;

        protected override void BindViewModel()
        {
            base.BindViewModel();
            _treeList.DataSource = TreeViewModel.Items;
            TreeViewModel.Items.ListChanged += Items_ListChanged;
            var model = TreeViewModel;
            ViewRefresh.Run(() => model.RefreshAsync());
        }

        protected override void UnbindViewModel()
        {
            TreeViewModel.Items.ListChanged -= Items_ListChanged;
            _treeList.DataSource = null;
            base.UnbindViewModel();
        }

        /// <summary>
        /// The tree is shown unfolded whenever the folders are read again.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                _treeList.ExpandAll();
            }
        }
    }
}
