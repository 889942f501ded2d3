/*
 * Builds a page of three stacked rows (action type, title and target) and binds it to an
 * ActionDetailViewModel each time a view model is bound. The action type and its select command
 * come from the parent ActionViewModel, while the title and target come from the page's own view
 * model. Unbinding clears every control binding, so each new view model gets a fresh set. The
 * three derived page types add nothing and share this layout.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// The plainest action page: action type, title and target, bound to any
    /// <see cref="ActionDetailViewModel"/>. Pages of action types with no layout of their own derive
    /// from it.
    /// </summary>
    public class PlainActionDetailView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        /// <summary>
        /// Created in the constructor, before the binding handler is attached, so they always exist
        /// when binding runs.
        /// </summary>
        private readonly GarvanexIconEditBox _actionType;
        private readonly GarvanexTextBox _title;
        private readonly GarvanexIconEditBox _target;

        public PlainActionDetailView()
        {
            // The type box is read-only with its button shown, so the action type changes only
            // through the command bound to that button.
            _actionType = new GarvanexIconEditBox { IsDescriptionVisible = false, Dock = DockStyle.Top, Caption = Properties.Resources.EventView_Caption, IsButtonVisible = true };
            _actionType.IconTextEditProperties.ReadOnly = true;
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            _title = new GarvanexTextBox { IsDescriptionVisible = false, Dock = DockStyle.Top, Name = "_title", Caption = "Title" };
            _target = new GarvanexIconEditBox { IsDescriptionVisible = false, Dock = DockStyle.Top, IsButtonVisible = true, Caption = "Target" };
            _target.IconTextEditProperties.ReadOnly = true;
            // Docked to the top in reverse order, so the type comes first.
            Controls.Add(_target);
            Controls.Add(_title);
            Controls.Add(_actionType);

            ViewModelBinding += PlainActionDetailView_ViewModelBinding;
            // Clearing every binding on unbind lets the next view model bind again without
            // leftover bindings to the old one.
            ViewModelUnbinding += (s, e) => ControlBindings.Clear();
        }

        private void PlainActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Both casts throw if the bound view model is not an ActionDetailViewModel or if its
            // parent is not an ActionViewModel.
            var viewModel = (ActionDetailViewModel)ViewModel;
            var parent = (ActionViewModel)viewModel.ParentViewModel;

            // The action type is read from the parent view model and shown through the enum
            // display-name formatter.
            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                parent, m => m.ActionType,
                x => Conversion.FormatWith(x, Garvanex.Shell.Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, parent.SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, m => m.Title);
            // A system action keeps its title but cannot rename it.
            ControlBindings.AddBinding(_title.Edit, x => x.ReadOnly, viewModel, m => m.IsSystem);

            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, m => m.TargetId);
            // The target's on-screen caption is stored under the TargetId property name in the
            // view model's field names.
            viewModel.FieldNames[nameof(viewModel.TargetId)] = _target.Caption;
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // Registered after all bindings, with the page's view model as data source.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });
        }
    }

    /// <summary>Page of an action of unknown type.</summary>
    public class UnknownActionDetailView : PlainActionDetailView
    {
    }

    /// <summary>Page of the channel action.</summary>
    public class ChannelActionDetailView : PlainActionDetailView
    {
    }

    /// <summary>Page of the export-snapshot action.</summary>
    public class ExportSnapshotActionDetailView : PlainActionDetailView
    {
    }
}
