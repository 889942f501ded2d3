using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A check edit with its caption and a description under it.
    /// </summary>
    public class GarvanexCheckBox : CheckedEditorWrapper
    {
        public GarvanexCheckBox()
        {
            AutoSize = true;
        }

        public GarvanexCheckEdit Edit => CheckEdit;

        [DefaultValue(false)]
        public bool Checked
        {
            get { return CheckEdit.Checked; }
            set { CheckEdit.Checked = value; }
        }

        public CheckStyles CheckStyle
        {
            get { return CheckEdit.Properties.CheckStyle; }
            set { CheckEdit.Properties.CheckStyle = value; }
        }

        /// <summary>
        /// Whether the check edit can be used; the description stays as it is.
        /// </summary>
        [DefaultValue(true)]
        public bool CheckEditEnabled
        {
            get { return CheckEdit.Enabled; }
            set { CheckEdit.Enabled = value; }
        }
    }
}
