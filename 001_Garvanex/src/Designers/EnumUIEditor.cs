/*
 * Supplies a drop-down property-grid editor for enum values. One FlagEnumCheckedListBox is created
 * per editor and reused: it is loaded with the incoming value, shown through the Windows Forms
 * editor service, and read back after the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Garvanex.Designers
{
    public class EnumUiEditor : UITypeEditor
    {
        private readonly FlagEnumCheckedListBox _listBox;

        public EnumUiEditor()
        {
            _listBox = new FlagEnumCheckedListBox
            {
                BorderStyle = System.Windows.Forms.BorderStyle.None
            };
        }

        public override object EditValue(ITypeDescriptorContext? context, IServiceProvider provider, object value)
        {
            // Without a context instance, provider or editor service, the edit returns null
            // instead of the original value.
            if (context is null || context.Instance is null || provider is null)
                return null;

            var editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService is null)
                return null;

            var selectedValue = (Enum)value;
            _listBox.EditValue = selectedValue;
            editorService.DropDownControl(_listBox);
            return _listBox.EditValue;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext? context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
