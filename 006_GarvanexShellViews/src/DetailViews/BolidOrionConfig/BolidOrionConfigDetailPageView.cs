/*
 * Binds a details page's three text editors to the title, host and port of a
 * BolidOrionConfigViewModel, which it reaches through the page view model's parent. It also
 * records each editor's caption under its property name and attaches an error manager for that
 * view model. Bindings are built on the ViewModelBinding event and all cleared on
 * ViewModelUnbinding, so the page can be bound again without keeping old bindings.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig
{
    public partial class BolidOrionConfigDetailPageView : GarvanexXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BolidOrionConfigDetailPageView"/> class.
        /// </summary>
        public BolidOrionConfigDetailPageView()
        {
            InitializeComponent();

            ViewModelType = typeof (GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += BolidOrionConfigDetailPageView_ViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast requires the assigned page view model to be a GarvanexPageViewModel whose
            // ParentViewModel is a BolidOrionConfigViewModel; BolidOrionConfigView supplies such a
            // wrapper around its shared view model.
            var viewModel                                                                     = (BolidOrionConfigViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host);
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port);

            viewModel.FieldNames[viewModel.PropertyName(x => x.Title)] = _title.Caption;
            viewModel.FieldNames[viewModel.PropertyName(x => x.Host)] = _host.Caption;
            viewModel.FieldNames[viewModel.PropertyName(x => x.Port)] = _port.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void BolidOrionConfigDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
