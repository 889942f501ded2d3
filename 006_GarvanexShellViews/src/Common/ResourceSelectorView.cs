using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// The page of a <see cref="ResourceSelectorViewModel"/>: the picked resources on the left,
    /// the ones that may be picked on the right, and buttons between them that move the chosen
    /// resource across (a double click moves it too).
    /// </summary>
    public class ResourceSelectorView : DetailPageView
    {
        private readonly GarvanexHeading2 _leftHeading = new GarvanexHeading2 { Name = "_leftHeading", AutoSize = true };
        private readonly GarvanexHeading2 _rightHeading = new GarvanexHeading2 { Name = "_rightHeading", AutoSize = true };
        private readonly ListBox _selected = new ListBox { Name = "_selected", Dock = DockStyle.Fill, DisplayMember = nameof(IResource.Title), IntegralHeight = false };
        private readonly ListBox _available = new ListBox { Name = "_available", Dock = DockStyle.Fill, DisplayMember = nameof(IResource.Title), IntegralHeight = false };
        private readonly Button _add = new Button { Name = "_add", Text = "<", AutoSize = true, Anchor = AnchorStyles.None };
        private readonly Button _remove = new Button { Name = "_remove", Text = ">", AutoSize = true, Anchor = AnchorStyles.None };

        public ResourceSelectorView()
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
            table.Controls.Add(_selected, 0, 1);
            table.Controls.Add(buttons, 1, 1);
            table.Controls.Add(_available, 2, 1);
            Panel.Controls.Add(table);

            _add.Click += (s, e) => Move(_available, id => SelectorViewModel.Select(id));
            _remove.Click += (s, e) => Move(_selected, id => SelectorViewModel.Unselect(id));
            _available.DoubleClick += (s, e) => Move(_available, id => SelectorViewModel.Select(id));
            _selected.DoubleClick += (s, e) => Move(_selected, id => SelectorViewModel.Unselect(id));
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

        private ResourceSelectorViewModel SelectorViewModel => (ResourceSelectorViewModel)ViewModel;

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            _selected.DataSource = SelectorViewModel.SelectedItems;
            _available.DataSource = SelectorViewModel.AvailableItems;
        }

        /// <summary>
        /// Moves the resource chosen in the list to the other side through the view model.
        /// </summary>
        private static void Move(ListBox list, Action<int> move)
        {
            var resource = list.SelectedItem as IResource;
            if (resource != null)
            {
                move(resource.Id);
            }
        }
    }
}
