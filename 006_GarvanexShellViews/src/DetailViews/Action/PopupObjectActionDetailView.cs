/*
 * A Windows Forms view for a popup-object action that ties its editors to a
 * PopupObjectActionDetailViewModel. The constructor sets up the screen-index lookup after the
 * designer code has built the controls. OnBindViewModel needs ViewModel to be set first; it wires
 * the title, target, video wall, screen and viewport fields to model properties and commands. The
 * screen lookup is visible only while a video wall with a non-zero Id is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Editors;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// PopupObjectActionDetailView
    /// </summary>
    public partial class PopupObjectActionDetailView : ActionDetailView
    {
        #region Fields

        private readonly RepositoryItemLookUpEditManager _screenIndexManager;

        private PopupObjectActionDetailViewModel _viewModel;

        #endregion

        #region Constructors and Finalizer

        public PopupObjectActionDetailView()
        {
            InitializeComponent();

            // Runs after InitializeComponent because _screenIndex is only created there.
            _screenIndex.LookUpEdit.Properties.FormatForLookupEntry();
            _screenIndexManager = new RepositoryItemLookUpEditManager(_screenIndex.LookUpEdit.Properties);
            _screenIndexManager.HandleEmpty();
            _screenIndexManager.HandleNotInList();
            // A value missing from the list still shows its own text: a stored index 5 with no
            // matching entry displays "5", and a null value gives null display text.
            _screenIndexManager.NotInList += (sender, e) => e.DisplayText = e.Value?.ToString();
        }

        #endregion

        #region Implementation of BaseControl<PopupObjectActionDetailViewModel>

        /// <summary>
        /// ViewModel Type
        /// </summary>
        public override object ViewModel
        {
            get => _viewModel;
            // A non-null object of any other type throws InvalidCastException here, before any
            // binding is attempted.
            set => _viewModel = (PopupObjectActionDetailViewModel)value;
        }

        protected override void OnBindViewModel()
        {
            // The same object as _viewModel, since the getter returns that field; both names are
            // used below.
            var viewModel = (PopupObjectActionDetailViewModel)ViewModel;

            // Two-way, and the model is written on each change of the editor value rather than on
            // leaving the editor.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, _viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand);


            // Text and image only flow from model to view; the video wall changes only through the
            // command button.
            ControlBindings.AddOneWayBinding(_videoWall.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.VideoWallTitle, null);
            ControlBindings.AddOneWayBinding(_videoWall.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.RecordingProfileImage, null);
            ControlBindings.AddCommandBinding(_videoWall.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeVideoWallCommand);

            ControlBindings.AddActionBinding(this, _viewModel, x => x.VideoWall, (view, model) => 
            {
                // Re-evaluated whenever VideoWall changes, hiding the screen choice when there is
                // no wall or the wall has Id 0.
                view._screenIndex.Visible = model.VideoWall != null && model.VideoWall.Id != 0;
            });

            // Lookup entries come from the model's Screens collection; the selected one is kept in
            // ScreenDisplayIndex.
            _screenIndexManager.BindLookupEditSource(_viewModel.Screens);
            ControlBindings.AddBinding(_screenIndex.LookUpEdit, x => x.EditValue, _viewModel, x => x.ScreenDisplayIndex, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_viewPortIndex.TextEdit, x => x.EditValue, viewModel, x => x.ViewPortId, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            // Stores the on-screen captions under the property names ViewPortId and TargetId.
            viewModel.FieldNames["ViewPortId"] = _viewPortIndex.Caption;
            viewModel.FieldNames["TargetId"] = _target.Caption;
        }
        #endregion
    }
}
