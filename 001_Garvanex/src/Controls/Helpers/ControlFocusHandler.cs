using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Watches the mouse clicks of the application while its owner (an editor panel) is shown and
    /// lets the owner keep the user in it: a click on a control outside the owner raises
    /// ControlMessageFilter first, and a cancelled click does not reach its control.
    /// </summary>
    public class ControlFocusHandler : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        private Control _owner;

        /// <summary>
        /// Raised for a click outside the owner; Cancel keeps the click from its control.
        /// </summary>
        public event EventHandler<ControlMessageEventArgs> ControlMessageFilter;

        /// <summary>
        /// While false, clicks pass unwatched.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// The panel the user is kept in; the handler watches clicks from when it is set until the
        /// owner is disposed.
        /// </summary>
        public Control Owner
        {
            get { return _owner; }
            set
            {
                if (_owner != null)
                {
                    _owner.Disposed -= Owner_Disposed;
                    Application.RemoveMessageFilter(this);
                }

                _owner = value;
                if (_owner != null)
                {
                    _owner.Disposed += Owner_Disposed;
                    Application.AddMessageFilter(this);
                }
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (!IsEnabled || _owner == null || !_owner.Visible || !IsClick(m.Msg))
            {
                return false;
            }

            var target = Control.FromChildHandle(m.HWnd);
            // Clicks inside the owner, and in other windows than the owner's form (a dialog it
            // opened), pass.
            if (target == null || target == _owner || _owner.Contains(target) || target.FindForm() != _owner.FindForm())
            {
                return false;
            }

            var args = new ControlMessageEventArgs(target);
            ControlMessageFilter?.Invoke(this, args);
            return args.Cancel;
        }

        private static bool IsClick(int msg)
        {
            return msg == WM_LBUTTONDOWN || msg == WM_RBUTTONDOWN || msg == WM_MBUTTONDOWN || msg == WM_NCLBUTTONDOWN;
        }

        private void Owner_Disposed(object sender, EventArgs e)
        {
            Owner = null;
        }
    }

    /// <summary>
    /// A click on a control outside the watched owner.
    /// </summary>
    public class ControlMessageEventArgs : CancelEventArgs
    {
        public ControlMessageEventArgs(Control control)
        {
            Control = control;
        }

        /// <summary>
        /// The control clicked.
        /// </summary>
        public Control Control { get; }

        /// <summary>
        /// Set once a handler has dealt with the click (warned the user), so that others leave it.
        /// </summary>
        public bool Handled { get; set; }
    }
}
