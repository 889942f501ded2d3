using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// The kinds of text an action writes; each offers its own set of fields.
    /// </summary>
    public enum FieldMenuPopupType
    {
        None,
        Normal,
        Default,
        Generic,
        Text,
        StandAlone,
        Event,
        Narrative,
        AgencyAlerts,
    }

    /// <summary>
    /// The context menu of a text editor that inserts one of the fields the server fills in when
    /// it runs an action (the field's text goes in at the caret).
    /// </summary>
    public static class FieldMenu
    {
        /// <summary>
        /// The fields of a kind of text, as (text inserted, text shown) pairs: the names of the
        /// event that fired the rule; none for <see cref="FieldMenuPopupType.None"/>.
        /// </summary>
        public static ICollection<KeyValuePair<string, string>> GetFieldMap(FieldMenuPopupType type)
        {
            if (type == FieldMenuPopupType.None)
            {
                return new KeyValuePair<string, string>[0];
            }

            return new[] { "{EventTitle}", "{SourceTitle}", "{DateTime}" }
                .Select(x => new KeyValuePair<string, string>(x, x))
                .ToArray();
        }

        /// <summary>
        /// Gives the editor a context menu with an item per field.
        /// </summary>
        public static ContextMenuStrip CreateAndAttach(Control edit, ICollection<KeyValuePair<string, string>> fieldMap)
        {
            var menu = CreateMenu(edit, fieldMap);
            edit.ContextMenuStrip = menu;
            return menu;
        }

        /// <summary>
        /// A menu with an item per field, each putting its field into the editor.
        /// </summary>
        internal static ContextMenuStrip CreateMenu(Control edit, ICollection<KeyValuePair<string, string>> fieldMap)
        {
            var menu = new ContextMenuStrip();
            foreach (var field in fieldMap)
            {
                var text = field.Key;
                menu.Items.Add(field.Value, null, (s, e) => Insert(edit, text));
            }

            return menu;
        }

        /// <summary>
        /// Puts the text in place of the editor's selection.
        /// </summary>
        internal static void Insert(Control edit, string text)
        {
            var textBox = (edit as TextEdit)?.MaskBox ?? edit as TextBoxBase;
            if (textBox != null)
            {
                textBox.SelectedText = text;
            }
            else
            {
                edit.Text += text;
            }
        }
    }

    /// <summary>
    /// Offers the fields in a popup as the user types "{" in a registered editor.
    /// </summary>
    public class FieldPopupManager
    {
        private readonly Control _owner;
        private readonly ICollection<KeyValuePair<string, string>> _fieldMap;

        private FieldPopupManager(Control owner, ICollection<KeyValuePair<string, string>> fieldMap)
        {
            _owner = owner;
            _fieldMap = fieldMap;
        }

        public static FieldPopupManager Create(Control owner, ICollection<KeyValuePair<string, string>> fieldMap)
        {
            return new FieldPopupManager(owner, fieldMap);
        }

        public void Register(Control edit)
        {
            var textBox = (edit as TextEdit)?.MaskBox ?? edit;
            textBox.KeyPress += (s, e) =>
            {
                if (e.KeyChar != '{' || _fieldMap.Count == 0)
                {
                    return;
                }

                // The typed brace is dropped: the chosen field brings its own.
                e.Handled = true;
                FieldMenu.CreateMenu(edit, _fieldMap).Show(textBox, textBox.PointToClient(Cursor.Position));
            };
        }
    }
}
