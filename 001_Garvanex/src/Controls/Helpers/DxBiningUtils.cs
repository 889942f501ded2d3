using DevExpress.XtraEditors;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Wiring of editors to the error display of their view.
    /// </summary>
    public static class DxBiningUtils
    {
        /// <summary>
        /// The edit's error follows its value as it is typed and when it is validated, not only
        /// the view model's own notifications.
        /// </summary>
        public static void SetupErrorProvider(this BaseEdit edit, DxPropertyErrorManager errorManager)
        {
            edit.EditValueChanged += (sender, e) => errorManager.UpdateErrors();
            edit.Validated += (sender, e) => errorManager.UpdateErrors();
        }
    }
}
