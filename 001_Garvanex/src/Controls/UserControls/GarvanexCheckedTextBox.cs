using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A text that can be entered while a check box is checked: the checked password box with a
    /// plain text box and no box to enter it again.
    /// </summary>
    public class GarvanexCheckedTextBox1 : GarvanexCheckedPasswordBox2
    {
        public GarvanexCheckedTextBox1()
        {
            IsReenterPasswordEnabled = false;
            TextEdit.Properties.UseSystemPasswordChar = false;
        }
    }

    /// <summary>
    /// A checked text box whose check state and text settings the designer writes.
    /// </summary>
    public class GarvanexCheckedTextBox : GarvanexCheckedTextBox1
    {
        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemTextEdit TextEditProperties => TextEdit.Properties;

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
    }
}
