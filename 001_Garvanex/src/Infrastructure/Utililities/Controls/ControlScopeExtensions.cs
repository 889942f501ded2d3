using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Utililities.Controls
{
    public static class ControlScopeExtensions
    {
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// Suspends the control's layout until the returned scope is disposed; with performLayout
        /// it is laid out then, else only the pending layout requests are dropped.
        /// </summary>
        public static IDisposable NoLayout(this Control control, bool performLayout)
        {
            control.SuspendLayout();
            return new DisposableAction(() => control.ResumeLayout(performLayout));
        }

        /// <summary>
        /// Stops the control from painting and laying out until the returned scope is disposed,
        /// then lays it out and repaints it with its children once.
        /// </summary>
        public static IDisposable NoRedraw(this Control control)
        {
            var layout = control.NoLayout();
            bool redrawOff = SetRedraw(control, false);
            return new DisposableAction(() =>
            {
                layout.Dispose();
                if (redrawOff)
                {
                    SetRedraw(control, true);
                }
                control.Invalidate(true);
            });
        }

        /// <summary>
        /// Windows stops painting a window on WM_SETREDRAW; elsewhere (Mono) only layout is held
        /// back, which costs some flicker.
        /// </summary>
        private static bool SetRedraw(Control control, bool redraw)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || !control.IsHandleCreated)
            {
                return false;
            }
            SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)(redraw ? 1 : 0), IntPtr.Zero);
            return true;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
