using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Mode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The settings of a table header as its designer writes them; each is the header's own.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TableHeaderOptions
    {
        private readonly GarvanexTableHeaderControl _header;

        internal TableHeaderOptions(GarvanexTableHeaderControl header)
        {
            _header = header;
        }

        public Mode HeaderMode
        {
            get { return _header.HeaderMode; }
            set { _header.HeaderMode = value; }
        }

        public bool IsFormHeader
        {
            get { return _header.IsFormHeader; }
            set { _header.IsFormHeader = value; }
        }

        [Localizable(true)]
        public string Text
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        /// <summary>
        /// Whether the header shows the button that collapses and expands the grid's groups
        /// (while it has GridCommands).
        /// </summary>
        public bool CommandVisiblity
        {
            get { return _header.CommandVisibility; }
            set { _header.CommandVisibility = value; }
        }
    }

    /// <summary>
    /// The header of a table: the view header, whose button panel can be hidden, and a button
    /// that collapses and expands all groups of the table's grid (GridCommands).
    /// </summary>
    public class GarvanexTableHeaderControl : GarvanexViewHeaderControl
    {
        private readonly GarvanexSimpleButton _groupsButton;
        private GridViewCommands _gridCommands;
        private bool _commandVisibility;
        private bool _isButtonPanelVisible = true;

        public GarvanexTableHeaderControl()
        {
            HeaderOptions = new TableHeaderOptions(this);
            _groupsButton = new GarvanexSimpleButton { Name = "_groupsButton", Dock = DockStyle.Right, Width = 26, Visible = false, TabStop = false };
            _groupsButton.Click += GroupsButton_Click;
            Controls.Add(_groupsButton);
            // Docked first, so that the header's content takes the width it leaves.
            _groupsButton.SendToBack();
            ShowGroupsButton();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TableHeaderOptions HeaderOptions { get; }

        [DefaultValue(true)]
        public bool IsButtonPanelVisible
        {
            get { return _isButtonPanelVisible; }
            set
            {
                _isButtonPanelVisible = value;
                ControlPanel.Visible = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridViewCommands GridCommands
        {
            get { return _gridCommands; }
            set
            {
                _gridCommands = value;
                ShowGroupsButton();
            }
        }

        internal bool CommandVisibility
        {
            get { return _commandVisibility; }
            set
            {
                _commandVisibility = value;
                ShowGroupsButton();
            }
        }

        private void ShowGroupsButton()
        {
            _groupsButton.Visible = _commandVisibility && _gridCommands != null;
            // A boxed minus collapses the groups, a boxed plus expands them.
            _groupsButton.Text = _gridCommands != null && _gridCommands.IsCollapsed ? "\u229E" : "\u229F";
        }

        private void GroupsButton_Click(object sender, EventArgs e)
        {
            _gridCommands?.Toggle();
            ShowGroupsButton();
        }
    }
}
