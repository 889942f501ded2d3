/*
 * Details page for a software counter. On ViewModelBinding it binds the title, server, reset
 * value, auto-reset limit and auto-reset checkbox to a SoftwareCounterDetailViewModel, records
 * field captions under property names, and registers an error manager with that view model as its
 * data source.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Counter
{
    public partial class SoftwareCounterDetailPageView : DetailPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareCounterDetailPageView"/> class.
        /// </summary>
        public SoftwareCounterDetailPageView()
        {
            InitializeComponent();

            ViewModelType = typeof (SoftwareCounterDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (SoftwareCounterDetailViewModel) ViewModel;

            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title);
            // The server editor is set read-only in the designer, so ServerId is shown here
            // through BindResourceId and changed only through the button, whose Enabled state
            // follows SelectServerIdCommand's can-execute result.
            ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand, BindingOptions.Enabled);
            ControlBindings.AddBinding(_resetValue.Edit, x => x.EditValue, viewModel, x => x.ResetValue);
            ControlBindings.AddBinding(_autoResetValueLimit.Edit, x => x.EditValue, viewModel, x => x.AutoResetValueLimit);
            ControlBindings.AddBinding(_enableAutoReset.Edit, x => x.EditValue, viewModel, x => x.IsEnableAutoResetFlagSet);

            // Each entry pairs a property's name with the caption the designer gave to the editor
            // bound to it.
            viewModel.FieldNames[viewModel.PropertyName(x => x.Title)] = _title.Caption;
            viewModel.FieldNames[viewModel.PropertyName(x => x.ServerId)] = _server.Caption;
            viewModel.FieldNames[viewModel.PropertyName(x => x.AutoResetValueLimit)] = _autoResetValueLimit.Caption;
            viewModel.FieldNames[viewModel.PropertyName(x => x.ResetValue)] = _resetValue.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
