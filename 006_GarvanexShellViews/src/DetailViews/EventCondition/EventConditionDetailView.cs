/*
 * Serves as the detail page for an event condition, binding four designer-built editors to an
 * EventConditionDetailViewModel supplied through the ViewModel property. Bindings are made in
 * OnLoad, so the view model must be assigned before the control loads. The title, default state
 * and save state editors are two-way and push each edit to the view model at once. The server
 * editor is display-only: it shows a name and icon derived from ServerId, and its button runs the
 * view model's select-server command.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public partial class EventConditionDetailView : DetailPageView
    {
        #region Private Fields

        private EventConditionDetailViewModel _viewModel;

        #endregion

        #region Constructor

        public EventConditionDetailView()
        {
            InitializeComponent();

            // Fills the default-state lookup with the shared on/off list in the constructor, so
            // the list is in place before OnLoad binds EditValue to DefaultState.
            _defaultState.LookUpEdit.Properties.BindLookupEditSource(Globals.Lookups.BoolOnOffLookup).HandleEmpty(0);
        }

        #endregion

        #region Public Properties

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException if any other type is assigned.
            set { _viewModel = (EventConditionDetailViewModel)value; }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = _viewModel;

            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.EditValue, viewModel, x => x.Title, null, null,
                DataSourceUpdateMode.OnPropertyChanged);

            // A ServerId of 0 shows the "no server" resource text; any other id is formatted
            // through the resource display-name formatter.
            ControlBindings.AddOneWayBinding(_serverEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, _viewModel,
                x => x.ServerId, x => x == 0 ? Resources.Default_None_Server : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // A ServerId of 0 gives no icon; any other id is looked up in the current session's
            // data cache to pick its 16-pixel image.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_serverEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel,
                x => x.ServerId, x => x == 0 ? null : ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)));

            ControlBindings.AddCommandBinding(_serverEdit.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerCommand);

            ControlBindings.AddBinding(_defaultState.LookUpEdit, x => x.EditValue, viewModel, x => x.DefaultState, null, null,
                DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_saveState.CheckEdit, x => x.EditValue, viewModel, x => x.SaveState, null, null,
                DataSourceUpdateMode.OnPropertyChanged);

            // Registers an error manager over the same view model so its validation errors show
            // against the bound editors.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Passes the on-screen captions of the title and server editors into the view model's
            // FieldNames, keyed by property name.
            viewModel.FieldNames["Title"] = _titleDetailedTextbox.Caption;
            viewModel.FieldNames["ServerId"] = _serverEdit.Caption;
        }

        #endregion
    }
}
