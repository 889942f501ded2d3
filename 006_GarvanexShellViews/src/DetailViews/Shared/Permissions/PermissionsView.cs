using System;
using System.Windows.Forms;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The page of a permissions view model: on the left the rows (resources or users) with their
    /// verbs to check, on the right the rows that may be added; the remove button takes the
    /// focused row off.
    /// </summary>
    public class PermissionsView : SelectorPageView
    {
        private readonly ResourcePermissionTreeListView _tree;

        public PermissionsView()
            : this(new ResourcePermissionTreeListView { Name = "_tree", Dock = DockStyle.Fill })
        {
        }

        private PermissionsView(ResourcePermissionTreeListView tree)
            : base(tree)
        {
            _tree = tree;
            _tree.ClearButton.Click += ClearButton_Click;
            _tree.UpdateStarted += (s, e) => PermissionsViewModel.SuspendUpdates();
            _tree.UpdateCompleted += (s, e) => PermissionsViewModel.ResumeUpdates(true);
        }

        private BasePermissionsViewModel PermissionsViewModel => (BasePermissionsViewModel)ViewModel;

        protected override void BindViewModel()
        {
            _tree.IsInheritedColumnVisible = PermissionsViewModel.SupportsPermissionInheritance;
            _tree.DataSource = PermissionsViewModel.PermissionGridItems;
            Available.DataSource = PermissionsViewModel.AvailableResources;
        }

        protected override void Pick(int id)
        {
            PermissionsViewModel.AddResource(id);
        }

        protected override void DropChosen()
        {
            var resource = _tree.FocusedResource;
            if (resource != null)
            {
                PermissionsViewModel.RemoveResource(resource.Id);
            }
        }

        /// <summary>
        /// Revokes every shown verb as one batch.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            PermissionsViewModel.SuspendUpdates();
            try
            {
                foreach (var item in PermissionsViewModel.PermissionGridItems)
                {
                    item.IsSelected = false;
                }
            }
            finally
            {
                PermissionsViewModel.ResumeUpdates(true);
            }
        }
    }
}
