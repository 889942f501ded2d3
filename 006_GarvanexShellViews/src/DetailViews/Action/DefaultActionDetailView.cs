using System;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Provides a view for viewing and editing all information about an action model.
    /// </summary>
    public partial class DefaultActionDetailView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultActionDetailView"/> class.
        /// </summary>
        public DefaultActionDetailView()
        {
            // Must run first: _actionType and its inner edit are created here, so setting the
            // prompt earlier would hit a null control.
            InitializeComponent();

            // Assigns the appropriate model null value prompts
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Occurs when the view model is bound
            ViewModelBinding += new EventHandler(DefaultActionDetailView_ViewModelBinding);

            // Occurs when the view model is unbound
            ViewModelUnbinding += new EventHandler(DefaultActionDetailView_ViewModelUnbinding);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Occurs when the view model is bound.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event's arguments</param>
        private void DefaultActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw. The action type and its select
            // command live on the parent, which must be an ActionViewModel.
            var viewModel = (DefaultActionDetailViewModel)this.ViewModel;

            // Bind action type
            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel, m => m.ActionType,
                x => Conversion.FormatWith(x, Garvanex.Shell.Globals.Formatters.EnumDisplayNameFormatter));

            // The designer makes the action type edit read-only, so this button's command is the
            // only way to change it.
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            // Bind title
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, m => m.Title);
            // The title is editable only while IsSystem is false; system actions keep their title.
            ControlBindings.AddBinding(_title.Edit, x => x.ReadOnly, viewModel, m => m.IsSystem);

            // Bind Target
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, m => m.TargetId);
            // The button stays visible, but CanExecuteChangeTargetCommand always returns false in
            // this view model, so the target cannot change.
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });

            // Assign the field names accordingly
            viewModel.FieldNames["TargetId"] = _target.Caption;
        }

        /// <summary>
        /// Occurs when the view model is unbound
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event's arguments</param>
        private void DefaultActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears all of the control bindings
            ControlBindings.Clear();
        }

        #endregion
    }
}
