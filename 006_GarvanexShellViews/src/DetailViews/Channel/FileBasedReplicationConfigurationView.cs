/*
 * Binds one text box to the view model's replication offset days once the view loads, and
 * registers an error manager that shows that view model's property errors on this view.
 */
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class FileBasedReplicationConfigurationView : DetailPageView
    {
        public FileBasedReplicationConfigurationView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // The cast throws if ViewModel is another type.
            var vm = (FileBasedReplicationConfigurationViewModel)ViewModel;

            // OnPropertyChanged writes each edit to the view model as it happens.
            ControlBindings.AddBinding(_replicationOffsetDays.Edit, x => x.EditValue,
                vm, x => x.ReplicationOffsetDays, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
            vm.FieldNames["ReplicationOffsetDays"] = _replicationOffsetDays.Caption;
        }

    }
}
