/*
 * Binds the severity editor's controls to a SeverityEditorViewModel while a view model is
 * attached, and keeps focus in the editor while the color has unapplied changes. All bindings are
 * registered on ViewModelBinding and all are dropped on ViewModelUnbinding, so each attach starts
 * from an empty binding set. The Validating handler reads the same view model to decide whether
 * focus may leave.
 */
using System.ComponentModel;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public partial class SeverityEditorView : GarvanexXtraView // View with context bindings
    {
        #region Constructors

        public SeverityEditorView()
        {
            InitializeComponent();

            // Validating fires when focus is about to leave the view, so cancelling it keeps the
            // user in the editor while changes are pending.
            Validating += SeverityEditorView_Validating;
            ViewModelBinding += SeverityEditorView_ViewModelBinding;
            ViewModelUnbinding += SeverityEditorView_ViewModelUnbinding;
        }

        #endregion

        #region Private methods

        private void SeverityEditorView_Validating(object sender, CancelEventArgs e)
        {
            if (!this.IsBound)
            {
                return;
            }

            // The cast expects a SeverityEditorViewModel whenever IsBound is true; any other view
            // model type throws InvalidCastException here.
            var viewModel = (SeverityEditorViewModel) ViewModel;

            // DetectChanges runs before IsChanged is read so that the check covers edits made
            // since changes were last detected.
            viewModel.DetectChanges();
            if (!viewModel.IsChanged)
            {
                return;
            }

            DialogUtils.ShowWarning(Properties.Resources.BookmarkSeverityEditorView_NotSaved_Header,
                                    Properties.Resources.BookmarkSeverityEditorView_NotSaved_Text,
                                    Properties.Resources.Dialog_Caption_Warning);
            // Setting Cancel after the warning stops the focus change, so the unsaved color stays
            // on screen.
            e.Cancel = true;
        }

        private void SeverityEditorView_ViewModelBinding(object sender, System.EventArgs e)
        {
            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = this.ViewModel
                });

            var viewModel = (SeverityEditorViewModel) ViewModel;
            // The title is one-way and read-only: the Severity value is shown as its display name
            // through the enum formatter.
            ControlBindings.AddOneWayBinding(_title.TextEdit, tc => tc.EditValue, viewModel, m => m.Severity,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // The color editor is bound both ways, and BindIsChanged below ties its changed
            // marking to the Color property.
            ControlBindings.AddBinding(_color, tc => tc.EditValue, viewModel, m => m.Color);

            ControlBindings.BindIsChanged(_color, viewModel, x => x.Color);

            // The apply button caption switches between the IsNew and IsNotNew resource texts each
            // time IsNew changes.
            ControlBindings.AddActionBinding(_apply, viewModel, x => x.IsNew,
                (c, m) =>
                {
                    c.Text = m.IsNew
                        ? Properties.Resources.EditorView_AddButtonText_IsNew
                        : Properties.Resources.EditorView_AddButtonText_IsNotNew;
                });

            ControlBindings.Register(new ValidationErrorUiInformer(this)
            {
                DataSource = this.ViewModel
            });

            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);

            // The whole editor hides while HasItem is false, that is, while no table item is
            // loaded.
            ControlBindings.AddOneWayBinding(this, x => x.Visible, viewModel, x => x.HasItem);
        }

        private void SeverityEditorView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Clearing removes every binding added above, including the error manager and the
            // informer, so the next bind does not stack duplicates.
            ControlBindings.Clear();
        }

        #endregion
    }
}
