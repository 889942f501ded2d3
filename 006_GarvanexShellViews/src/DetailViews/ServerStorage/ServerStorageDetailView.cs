/*
 * Edits a server storage view model's title: on load the title box is bound two-way to Title, and
 * an error manager over the same model reports validation on that box.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
    public partial class ServerStorageDetailView : DetailPageView
    {
        private ServerStorageDetailViewModel _viewModel;

        public override object ViewModel
        {
            get => _viewModel;
            // A value of any other type throws InvalidCastException here.
            set => _viewModel = (ServerStorageDetailViewModel)value;
        }

        public ServerStorageDetailView()
        {
            InitializeComponent();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            // In the designer, loading stops before base loading and binding.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();

            var errorProvider = new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            };
            DxBiningUtils.SetupErrorProvider(_title.TextEdit, errorProvider);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                _viewModel,
                x => x.Title);
        }
    }
}
