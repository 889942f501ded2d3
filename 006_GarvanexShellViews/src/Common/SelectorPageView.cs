using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Base of the pages that pick resources: the picked ones in a control on the left, the ones
    /// that may be picked in a list on the right, and buttons between them that pick the chosen
    /// resource or drop the one chosen on the left (a double click on the right list picks too).
    /// </summary>
    public abstract class SelectorPageView : DetailPageView
    {
        private readonly GarvanexHeading2 _leftHeading = new GarvanexHeading2 { Name = "_leftHeading", AutoSize = true };
        private readonly GarvanexHeading2 _rightHeading = new GarvanexHeading2 { Name = "_rightHeading", AutoSize = true };
        private readonly Button _add = new Button { Name = "_add", Text = "<", AutoSize = true };
        private readonly Button _remove = new Button { Name = "_remove", Text = ">", AutoSize = true };

        protected SelectorPageView(Control selected)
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
            table.Controls.Add(selected, 0, 1);
            table.Controls.Add(buttons, 1, 1);
            table.Controls.Add(Available, 2, 1);
            Panel.Controls.Add(table);

            _add.Click += (s, e) => PickChosen();
            Available.DoubleClick += (s, e) => PickChosen();
            _remove.Click += (s, e) => DropChosen();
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

        /// <summary>
        /// The resources that may be picked.
        /// </summary>
        protected ListBox Available { get; } = new ListBox { Name = "_available", Dock = DockStyle.Fill, DisplayMember = nameof(IResource.Title), IntegralHeight = false };

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        /// <summary>
        /// Shows the view model's resources, once the page loads.
        /// </summary>
        protected abstract void BindViewModel();

        /// <summary>
        /// Picks the resource with the id.
        /// </summary>
        protected abstract void Pick(int id);

        /// <summary>
        /// Drops the resource chosen on the left, if any.
        /// </summary>
        protected abstract void DropChosen();

        private void PickChosen()
        {
            if (Available.SelectedItem is IResource resource)
            {
                Pick(resource.Id);
            }
        }
    }
}
