/*
 * Shows one child at a time. Setting SelectedControl hides every other child and brings the chosen
 * one to the front, and each child that is added is docked to fill the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Views
{
    /// <summary>
    /// Holds several views (its Controls), each filling it, and shows one of them at a time:
    /// SelectedControl.
    /// </summary>
    public class ViewCollection : GarvanexXtraUserControl
    {
        private Control _selectedControl;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control SelectedControl
        {
            get { return _selectedControl; }
            set
            {
                _selectedControl = value;
                foreach (Control control in Controls)
                {
                    // Null, or a control that is not a child, leaves every child hidden.
                    control.Visible = control == value;
                }
                value?.BringToFront();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            // A control chosen before it was added shows as soon as it arrives.
            e.Control.Visible = e.Control == _selectedControl;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == _selectedControl)
            {
                // The other children stay hidden, so nothing shows until a new one is selected.
                _selectedControl = null;
            }
        }
    }
}
