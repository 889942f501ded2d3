using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// A mouse press aimed at a control outside the owner of a <see cref="ControlFocusHandler"/>:
    /// Cancel drops the press; Handled tells later handlers it was dealt with.
    /// </summary>
    public class ControlMessageEventArgs : CancelEventArgs
    {
        public ControlMessageEventArgs(Control target)
        {
            Target = target;
        }

        /// <summary>
        /// The control the press is aimed at.
        /// </summary>
        public Control Target { get; }

        public bool Handled { get; set; }
    }
}
