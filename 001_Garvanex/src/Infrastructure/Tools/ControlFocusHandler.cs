using System;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// Lets an editor keep the focus: each mouse press on a control outside <see cref="Owner"/>
    /// (while the owner is shown) is first offered to <see cref="ControlMessageFilter"/>, which may
    /// cancel it, so the user can't leave an editor that is not complete.
    /// </summary>
    public class ControlFocusHandler : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;

        private Control _owner;

        public event EventHandler<ControlMessageEventArgs> ControlMessageFilter;

        /// <summary>
        /// While false, presses pass unwatched.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// The editor whose presses outside are watched; the handler stops with the owner's disposal.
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
            if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN)
            {
                return false;
            }

            if (!IsEnabled || _owner == null || !_owner.Visible || !_owner.IsHandleCreated)
            {
                return false;
            }

            var target = Control.FromChildHandle(m.HWnd);
            // Presses inside the editor, and on other windows of the application, pass.
            if (target == null || target == _owner || _owner.Contains(target) || target.FindForm() != _owner.FindForm())
            {
                return false;
            }

            var args = new ControlMessageEventArgs(target);
            ControlMessageFilter?.Invoke(this, args);
            return args.Cancel;
        }

        private void Owner_Disposed(object sender, EventArgs e)
        {
            Owner = null;
        }
    }
}
