using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The page of a permissions view model: on the left the rows (resources or users) with their
    /// verbs to check, on the right the rows that may be added, and buttons between them that add
    /// the chosen row or take the focused one off (a double click adds too).
    /// </summary>
    public class PermissionsView : DetailPageView
    {
        private readonly GarvanexHeading2 _leftHeading = new GarvanexHeading2 { Name = "_leftHeading", AutoSize = true };
        private readonly GarvanexHeading2 _rightHeading = new GarvanexHeading2 { Name = "_rightHeading", AutoSize = true };
        private readonly ResourcePermissionTreeListView _tree = new ResourcePermissionTreeListView { Name = "_tree", Dock = DockStyle.Fill };
        private readonly ListBox _available = new ListBox { Name = "_available", Dock = DockStyle.Fill, DisplayMember = nameof(IResource.Title), IntegralHeight = false };
        private readonly Button _add = new Button { Name = "_add", Text = "<", AutoSize = true };
        private readonly Button _remove = new Button { Name = "_remove", Text = ">", AutoSize = true };

        public PermissionsView()
        {
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Anchor = AnchorStyles.None };
            buttons.Controls.Add(_add);
            buttons.Controls.Add(_remove);

            var table = new TableLayoutPanel { Name = "_table", ColumnCount = 3, RowCount = 2, Dock = DockStyle.Top, Height = 380 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.Controls.Add(_leftHeading, 0, 0);
            table.Controls.Add(_rightHeading, 2, 0);
            table.Controls.Add(_tree, 0, 1);
            table.Controls.Add(buttons, 1, 1);
            table.Controls.Add(_available, 2, 1);
            Panel.Controls.Add(table);

            _add.Click += (s, e) => AddChosen();
            _available.DoubleClick += (s, e) => AddChosen();
            _remove.Click += (s, e) => RemoveFocused();
            _tree.ClearButton.Click += ClearButton_Click;
            _tree.UpdateStarted += (s, e) => PermissionsViewModel.SuspendUpdates();
            _tree.UpdateCompleted += (s, e) => PermissionsViewModel.ResumeUpdates(true);
        }

        public string LeftHeadingText
        {
            get { return _leftHeading.Text; }
            set { _leftHeading.Text = value; }
        }

        public string RightHeadingText
        {
            get { return _rightHeading.Text; }
            set { _rightHeading.Text = value; }
        }

        private BasePermissionsViewModel PermissionsViewModel => (BasePermissionsViewModel)ViewModel;

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            _tree.IsInheritedColumnVisible = PermissionsViewModel.SupportsPermissionInheritance;
            _tree.DataSource = PermissionsViewModel.PermissionGridItems;
            _available.DataSource = PermissionsViewModel.AvailableResources;
        }

        private void AddChosen()
        {
            if (_available.SelectedItem is IResource resource)
            {
                PermissionsViewModel.AddResource(resource.Id);
            }
        }

        private void RemoveFocused()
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
