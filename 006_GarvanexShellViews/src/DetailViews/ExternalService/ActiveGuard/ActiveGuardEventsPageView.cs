/*
 * Builds an events tab from a header, a warning strip, a table view and an editor view separated
 * by a splitter, and ties them to a page view model. When a view model is bound, the table and
 * editor views receive its sub-models, and one-way bindings drive the warning text, the warning's
 * visibility and the editor's enabled state from the page model's data state. Unbinding clears
 * both child models and the control bindings.
 */
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard {
    /// <summary>
    /// A view for Active Guard database connection's events tab
    /// </summary>
    public partial class ActiveGuardEventsPageView : GarvanexXtraView {
        /// <summary>
        /// Constructs Active Guard events tab
        /// </summary>
        public ActiveGuardEventsPageView() {
            InitializeComponent();

            _editorView.VisibleChanged += _editorView_VisibleChanged;
            this.ViewModelBinding += ActiveGuardEventsPageView_ViewModelBinding;
            this.ViewModelUnbinding += ActiveGuardEventsPageView_ViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e) {
            // The splitter follows the editor, so hiding the editor also hides the splitter.
            _splitter.Visible = _editorView.Visible;
        }

        private void ActiveGuardEventsPageView_ViewModelBinding(object sender, EventArgs e) {
            // A direct cast, so a bound view model of another type throws InvalidCastException
            // here.
            ActiveGuardEventsPageViewModel viewModel = (ActiveGuardEventsPageViewModel)this.ViewModel;

            _tableView.ViewModel = (object)viewModel.TableViewModel;
            _editorView.ViewModel = (object)viewModel.EditorViewModel;

            // An empty or whitespace DataErrorMessage falls back to the data-not-available text
            // before it is formatted into the warning, and the result is trimmed.
            this.ControlBindings.AddOneWayBinding<GarvanexLabel, string, ActiveGuardEventsPageViewModel, string>(
                _warningLabel,
                x => x.Text,
                (ActiveGuardEventsPageViewModel)this.ViewModel, x => x.DataErrorMessage,
                x => string.Format(
                    Resources.ActiveGuardEventsPageView_Unable_to_edit_page_properties,
                    string.IsNullOrWhiteSpace(x) ? Resources.ActiveGuardEventsPageView_Data_is_not_available : x).Trim()
            );

            // The warning is shown only while IsDataReceived is false.
            this.ControlBindings.AddOneWayBinding<Garvanex.Controls.UserControls.GarvanexBorder, bool, ActiveGuardEventsPageViewModel, bool>(
                _warning,
                x => x.Visible,
                (ActiveGuardEventsPageViewModel)this.ViewModel, x => x.IsDataReceived,
                x => !x
            );

            // The editor is enabled exactly when the warning is hidden.
            this.ControlBindings.AddOneWayBinding<ActiveGuardEventsEditorView, bool, ActiveGuardEventsPageViewModel, bool>(
                _editorView, x => x.Enabled,
                (ActiveGuardEventsPageViewModel)this.ViewModel, x => x.IsDataReceived
            );
        }

        private void ActiveGuardEventsPageView_ViewModelUnbinding(object sender, EventArgs e) {
            _tableView.ViewModel = (object)null;
            _editorView.ViewModel = (object)null;

            // Drops the bindings added when binding, along with the child models cleared above.
            this.ControlBindings.Clear();
        }
    }
}
