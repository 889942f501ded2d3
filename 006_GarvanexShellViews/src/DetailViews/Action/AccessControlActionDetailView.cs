/*
 * Connects the view's edit boxes to a ManageAccessControlSecurityItemActionDetailViewModel once a
 * view model is assigned. The action type box binds to the parent ActionViewModel's ActionType and
 * its select command, while title, target and action bind to the detail view model itself. The
 * action box is one-way: it shows the token's title from ActionDictionary when one is found,
 * otherwise the raw token, and null stays null.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class AccessControlActionDetailView : GarvanexXtraView
    {
        
        public AccessControlActionDetailView()
        {
            InitializeComponent();

            // Set after InitializeComponent, because the edit box does not exist before that call.
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // Bindings wait for this event because they need the assigned ViewModel.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // Any other view model type makes this cast throw, and ParentViewModel is likewise
            // cast to ActionViewModel below.
            var vm = (ManageAccessControlSecurityItemActionDetailViewModel)ViewModel;

            // ActionType binding
            ControlBindings.AddBinding(
                _actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)vm.ParentViewModel, x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton,
                ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand);

            // Title
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, vm, x => x.Title);

            // Target
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
            // The target button runs ChangeTargetCommand; a target change in the view model then
            // clears the action token and reloads the list.
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, vm.ChangeTargetCommand);

            // Action
            ControlBindings.AddOneWayBinding(_actionId.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ActionId, x => x == null ? null : ((vm.ActionDictionary?.GetValueOrDefault(x)?.Title) ?? x));
            // Bound by property expression rather than by instance.
            ControlBindings.AddCommandBinding(_actionId.GarvanexIconTextEditButton.SimpleButton, vm, x => x.SelectActionCommand);
            // Property errors
            vm.FieldNames["ActionId"] = _actionId.Caption;
            // Registered after all bindings, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
