using System;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Utililities.Controls
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Suspends the control's layout until the returned scope is disposed, then lays it out once.
        /// </summary>
        public static IDisposable NoLayout(this Control control)
        {
            control.SuspendLayout();
            return new DisposableAction(() => control.ResumeLayout(true));
        }
    }
}
