using System.ComponentModel;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A check edit with its caption and a description under it.
    /// </summary>
    public class GarvanexCheckBox : DetailedCheckbox
    {
        public GarvanexCheckBox()
        {
            AutoSize = true;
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
