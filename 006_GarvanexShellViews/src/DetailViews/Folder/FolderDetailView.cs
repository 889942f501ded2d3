/*
 * Binds the folder form's title editor and parent-folder picker to a FolderDetailViewModel when
 * the control loads. The title edits two-way; the parent editor shows FolderId read-only, and its
 * button runs the view model's select-parent command. A system folder gets a read-only title and a
 * hidden parent picker.
 */
#region Using

using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using System.Windows.Forms;

#endregion Using

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    public partial class FolderDetailView : DetailPageView
    {
        #region Constructor

        public FolderDetailView()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // Throws InvalidCastException if ViewModel holds any other type.
            var vm = (FolderDetailViewModel)ViewModel;

            ControlBindings
                .AddBinding(_title.TextEdit,
                    x => x.EditValue,
                    vm, x => x.Title);
            ControlBindings
                .BindResourceId(_parentId.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.FolderId);
            ControlBindings
                .AddCommandBinding(_parentId.GarvanexIconTextEditButton.SimpleButton,
                    vm, x => x.SelectParentFolderIdCommand);
            ControlBindings
                .AddOneWayBinding(_title.Edit,
                    x => x.ReadOnly,
                    vm, x => x.IsSystem);
            // The converter inverts the flag: IsSystem true gives Visible false.
            ControlBindings
                .AddOneWayBinding(_parentId,
                    x => x.Visible,
                    vm, x => x.IsSystem, x => !x);

            // Maps view-model property names to the on-screen captions.
            vm.FieldNames["Title"] = _title.Caption;
            vm.FieldNames["FolderId"] = _parentId.Caption;

            // Registered last, so both FieldNames entries exist before it reads ViewModel.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        #endregion Methods
    }
}
