/*
 * Shows and edits one data source. The constructor fills the type lookup and hooks the placeholder
 * events, and OnLoad binds the title, type, server, profile and configuration controls to a
 * DataSourceDetailViewModel. When the placeholder gets a configuration view model, the
 * ViewAttribute on that model's class names a view type. A control of that type is created once,
 * cached, docked and given the model. Unbinding clears the control's view model and detaches it,
 * so the cached instance can be reused later.
 */
using Garvanex.Controls.Editors.CustomLookupEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using CentralServer;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public partial class DataSourceDetailView : DetailPageView
    {
        /// <summary>
        /// Holds one control per view type for as long as this view lives. Entries are only added
        /// here, so switching back to an earlier configuration type reuses its control instead of
        /// creating a new one.
        /// </summary>
        private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();

        /// <summary>
        /// Lookup items for every data source type except Unknown, built once for each view
        /// instance when the field initializer runs.
        /// </summary>
        private readonly BindingList<ILookupEntry> _dataSourceTypeList =
            new BindingList<ILookupEntry>(EnumHelpers
                .GetEnumValues<DataSourceTypes>()
                .Where(x => x != DataSourceTypes.Unknown)
                .ToLookupEntries()
                .Cast<ILookupEntry>()
                .ToList());

        public DataSourceDetailView()
        {
            InitializeComponent();
            _type.LookUpEdit.Properties.DefaultUi();
            _type.LookUpEdit.Properties.BindLookupEditSource(_dataSourceTypeList);
            _placeHolderView.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
            _placeHolderView.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            // Binding runs after base.OnLoad, and ViewModel must already be a
            // DataSourceDetailViewModel, or the cast in BindViewModel fails.
            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = (DataSourceDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.AddBinding(_type.LookUpEdit, x => x.EditValue, viewModel, x => x.DataSourceType);
            ControlBindings.AddOneWayBinding(_placeHolderView, x => x.ViewModel, viewModel, x => x.ConfigModel);
            ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand);
            ControlBindings.BindResourceId(_profile.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.DataSourceProfileId);
            ControlBindings.AddCommandBinding(_profile.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectDataSourceProfileIdCommand);
            ControlBindings.AddOneWayBinding(_profile, x => x.Visible, viewModel, x => x.HasProfile);
            // Maps property names to the captions shown beside their controls. The profile field
            // gets no entry here.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["DataSourceType"] = _type.Caption;
            viewModel.FieldNames["ServerId"] = _server.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
        {
            // Reads the first ViewAttribute declared on the new view model's class. If the
            // attribute or its ViewType is missing, the placeholder gets no new control.
            var viewAttribute = (sender as PlaceHolderView)?.ViewModel.GetClassAttributes<ViewAttribute>(false)
                ?.FirstOrDefault();
            var viewType = viewAttribute?.ViewType;
            if (viewType == null)
            {
                return;
            }

            // Creates the control only the first time this view type appears. For example,
            // switching configuration types A, B, A builds A once and reuses it the second time.
            if (!_cache.ContainsKey(viewAttribute.ViewType))
            {
                _cache[viewAttribute.ViewType] = (Control)Activator.CreateInstance(viewType);
            }

            var control = _cache[viewType];
            control.Dock = DockStyle.Top;
            control.AutoSize = true;
            if (control is IView view)
            {
                // Controls that implement IView receive the placeholder's view model; any other
                // control is shown without one.
                view.ViewModel = ((PlaceHolderView)sender).ViewModel;
            }

            ((PlaceHolderView)sender).Control = control;
        }

        private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
        {
            if (!(sender is PlaceHolderView control))
            {
                return;
            }

            if (control.Control is IView view)
            {
                // Detaches the view model before the control is removed, so the cached control
                // holds no old model when it is reused.
                view.ViewModel = null;
            }

            control.Control = null;
        }
    }
}
