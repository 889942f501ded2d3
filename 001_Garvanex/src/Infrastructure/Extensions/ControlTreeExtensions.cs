using System.Windows.Forms;

namespace Garvanex.Infrastructure.Extensions
{
    /// <summary>
    /// Finds controls in the control tree.
    /// </summary>
    public static class ControlTreeExtensions
    {
        /// <summary>
        /// The innermost control that has the focus, following nested containers' active controls.
        /// </summary>
        public static Control FindFocusedControl(this ContainerControl container)
        {
            Control control = container.ActiveControl;
            while (control is ContainerControl inner && inner.ActiveControl != null)
            {
                control = inner.ActiveControl;
            }

            return control;
        }

        /// <summary>
        /// Whether the control is the parent itself or lies anywhere inside it.
        /// </summary>
        public static bool IsChildControl(this Control control, Control parent)
        {
            for (var current = control; current != null; current = current.Parent)
            {
                if (current == parent)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
