// Stand-in for the DevExpress control-base helpers (DevExpress can't be had here).
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils.Controls
{
    public static class ControlBase
    {
        // WinForms keeps the "validation was cancelled" flag in an internal property, named
        // differently in the .NET Framework and in Mono.
        private static readonly PropertyInfo ValidationCancelledProperty =
            typeof(Control).GetProperty("ValidationCancelled", BindingFlags.Instance | BindingFlags.NonPublic)
            ?? typeof(Control).GetProperty("ValidationFailed", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Clears the flag a cancelled Validating left on the control and its containers, so focus
        /// can move on from it.
        /// </summary>
        public static void ResetValidationCanceled(Control control)
        {
            for (var current = control; current != null && ValidationCancelledProperty != null; current = current.Parent)
            {
                ValidationCancelledProperty.SetValue(current, false);
            }
        }
    }
}
