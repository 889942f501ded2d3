using System;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Represents a view for the <see cref="ActionDetailViewModel"/>
    /// </summary>
    public partial class ActionDetailView : DetailPageView
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="ActionDetailView"/>.
        /// </summary>
        public ActionDetailView()
        {
            InitializeComponent();

            // Here to make the control look consistent compared to other similar controls before it is bound to a viewModel
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Resources.EventDetailView_BindViewModel_NullValuePrompt;
        }

        #endregion

        /// <summary>
        /// Gets a ViewModel as a <see cref="ActionDetailViewModel"/>.
        /// </summary>
        private ActionDetailViewModel ActionDetailViewModel => (ActionDetailViewModel)ViewModel;

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            // Skipping binding in the designer avoids casting a missing ViewModel and touching the
            // session.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            // Binding runs after base.OnLoad so the ViewModel and ParentViewModel are in place
            // before the casts below.
            BindViewModel();
        }

        /// <summary>
        /// Create bindings between the ViewModel and controls on the View.
        /// </summary>
        private void BindViewModel()
        {
            var viewModel = (ActionDetailViewModel)ViewModel;

            // Type
            ControlBindings.AddBinding(
                _actionType.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel,
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // The select button runs the parent's SelectActionTypeCommand; Dynamic lets its
            // enabled state follow CanExecute changes.
            ControlBindings.AddCommandBinding(
                _actionType.GarvanexIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand,
                BindingOptions.Enabled);

            // The error manager reads validation errors from the ViewModel and shows them next to
            // the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // Derived views add their own bindings here, after the shared ones exist.
            OnBindViewModel();
        }

        /// <summary>
        /// This method is called after BindViewModel() has completed.
        /// </summary>
        protected virtual void OnBindViewModel()
        {
        }

        /// <summary>
        /// Docks the fields at the top of the page's panel under the action type, in the order given.
        /// </summary>
        protected void AddFields(params System.Windows.Forms.Control[] fields)
        {
            foreach (var field in fields)
            {
                field.Dock = System.Windows.Forms.DockStyle.Top;
                Panel.Controls.Add(field);
                Panel.Controls.SetChildIndex(field, 0);
            }
        }
    }
}
