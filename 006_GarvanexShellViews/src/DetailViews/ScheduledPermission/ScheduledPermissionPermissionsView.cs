/*
 * Hosts a permission tree for a scheduled permission, filled from the view model's grid items once
 * the form loads outside the designer. The tree's update start and end events suspend and resume
 * the view model's updates, and the tree's clear button deselects every grid item.
 */
using System;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public partial class ScheduledPermissionPermissionsView : DetailPageView
    {
        public ScheduledPermissionPermissionsView()
        {
            InitializeComponent();

            _tree.UpdateStarted += OnTreeUpdateStarted;
            _tree.UpdateCompleted += OnTreeUpdateEnded;
            _tree.ClearButton.Click += ClearButton_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer there is no view model, so both the base load and the binding are
            // skipped.
            if (DesignMode)
                return;

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = (ScheduledPermissionPermissionsViewModel)ViewModel;

            _tree.DataSource = viewModel.PermissionGridItems;
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
            new DxPropertyErrorManager(this).DataSource = viewModel;
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            var viewModel = (ScheduledPermissionPermissionsViewModel)ViewModel;
            if (viewModel is null)
                return;

            // List-changed notifications stay suspended until the method returns, so the loop's
            // changes are not announced one item at a time while they are made.
            using var _ = Helpers.SuspendListChangedEvents(viewModel.PermissionGridItems, true);

            foreach (var permission in viewModel.PermissionGridItems)
                permission.IsSelected = false;
        }

        private void OnTreeUpdateEnded(object sender, EventArgs e)
        {
            (ViewModel as ISupportUpdate)?.ResumeUpdates(true);
        }

        private void OnTreeUpdateStarted(object sender, EventArgs e)
        {
            (ViewModel as ISupportUpdate)?.SuspendUpdates();
        }
    }
}
