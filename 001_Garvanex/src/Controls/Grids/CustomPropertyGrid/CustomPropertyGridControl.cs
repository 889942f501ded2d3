using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.CustomRepositoryItem.Generic;

namespace Garvanex.Controls.Grids.CustomPropertyGrid
{
    /// <summary>
    /// Shows the browsable public properties of an object in rows of a caption and an edit,
    /// grouped under their categories and ordered by their Display attributes (whose names,
    /// read from the resources, are the captions). A property with an <see cref="EditorControlAttribute"/>
    /// gets that edit; any other is edited as text through its type converter (read-only when the
    /// converter reads no text). An edit is written into the property at once or when it is left,
    /// as its attribute says (text: when left).
    /// </summary>
    public class CustomPropertyGridControl : UserControl
    {
        private readonly TableLayoutPanel _table;
        private readonly List<Row> _rows = new List<Row>();
        private object _selectedObject;
        private bool _updatingValues;

        public CustomPropertyGridControl()
        {
            _table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Name = "_table" };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55));
            AutoScroll = true;
            Controls.Add(_table);
        }

        /// <summary>
        /// Raised after an edit was written into a property of the selected object.
        /// </summary>
        public event EventHandler PropertyValueChanged;

        /// <summary>
        /// The object whose properties are shown; null shows none.
        /// </summary>
        public object SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                if (ReferenceEquals(_selectedObject, value))
                {
                    return;
                }

                _selectedObject = value;
                CreateRows();
            }
        }

        /// <summary>
        /// Reads the values of the selected object into the edits again.
        /// </summary>
        public void UpdateValues()
        {
            _updatingValues = true;
            try
            {
                foreach (Row row in _rows)
                {
                    object value = row.Property.GetValue(_selectedObject);
                    row.Editor.EditValue = row.IsText ? row.Property.Converter.ConvertToString(null, CultureInfo.CurrentCulture, value) : value;
                    row.Editor.ErrorText = string.Empty;
                }
            }
            finally
            {
                _updatingValues = false;
            }
        }

        private void CreateRows()
        {
            _table.SuspendLayout();
            foreach (Control control in _table.Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }

            _table.Controls.Clear();
            _table.RowStyles.Clear();
            _table.RowCount = 0;
            _rows.Clear();
            if (_selectedObject != null)
            {
                var properties = TypeDescriptor.GetProperties(_selectedObject).Cast<PropertyDescriptor>()
                    .Where(x => x.IsBrowsable)
                    .OrderBy(x => x.Category)
                    .ThenBy(x => GetDisplay(x)?.GetOrder() ?? int.MaxValue);
                string category = null;
                foreach (PropertyDescriptor property in properties)
                {
                    if (property.Category != category)
                    {
                        category = property.Category;
                        var header = new Label { Text = category, AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
                        _table.Controls.Add(header, 0, _table.RowCount);
                        _table.SetColumnSpan(header, 2);
                        _table.RowCount++;
                    }

                    AddRow(property);
                }
            }

            _table.ResumeLayout();
            UpdateValues();
        }

        private void AddRow(PropertyDescriptor property)
        {
            var attribute = (EditorControlAttribute)property.Attributes[typeof(EditorControlAttribute)];
            BaseEdit editor;
            bool postOnChange;
            if (attribute != null)
            {
                var repositoryItem = (CustomRepositoryItemBase)Activator.CreateInstance(attribute.RepositoryItemType);
                repositoryItem.ReadOnly = !attribute.IsEditable || property.IsReadOnly;
                editor = repositoryItem.CreateEditor();
                postOnChange = attribute.PostOnChange;
            }
            else
            {
                editor = new TextEdit { ReadOnly = property.IsReadOnly || !property.Converter.CanConvertFrom(typeof(string)) };
                postOnChange = false;
            }

            var row = new Row { Property = property, Editor = editor, IsText = attribute == null };
            editor.Name = "_edit" + property.Name;
            editor.Dock = DockStyle.Fill;
            if (postOnChange)
            {
                editor.EditValueChanged += (sender, e) => WriteValue(row);
            }
            else
            {
                editor.Validated += (sender, e) => WriteValue(row);
            }

            var caption = new Label { Name = "_caption" + property.Name, Text = GetDisplay(property)?.GetName() ?? property.DisplayName, AutoSize = true, Anchor = AnchorStyles.Left };
            _table.Controls.Add(caption, 0, _table.RowCount);
            _table.Controls.Add(editor, 1, _table.RowCount);
            _table.RowCount++;
            _rows.Add(row);
        }

        private static DisplayAttribute GetDisplay(PropertyDescriptor property)
        {
            return (DisplayAttribute)property.Attributes[typeof(DisplayAttribute)];
        }

        /// <summary>
        /// Writes the edit's value into its property; a text the property's type can't take shows
        /// its error on the edit and is not written.
        /// </summary>
        private void WriteValue(Row row)
        {
            if (_updatingValues || row.Editor.ReadOnly || _selectedObject == null)
            {
                return;
            }

            object value = row.Editor.EditValue;
            try
            {
                if (row.IsText)
                {
                    value = row.Property.Converter.ConvertFromString(null, CultureInfo.CurrentCulture, Convert.ToString(value, CultureInfo.CurrentCulture));
                }
                else if (value == null && row.Property.PropertyType.IsValueType)
                {
                    // An edit cleared to nothing gives the type's empty value (0 for an id).
                    value = Activator.CreateInstance(row.Property.PropertyType);
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException)
            {
                row.Editor.ErrorText = ex.Message;
                return;
            }

            row.Editor.ErrorText = string.Empty;
            if (Equals(row.Property.GetValue(_selectedObject), value))
            {
                return;
            }

            row.Property.SetValue(_selectedObject, value);
            PropertyValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private class Row
        {
            public PropertyDescriptor Property;

            public BaseEdit Editor;

            /// <summary>
            /// True for a text edit, whose value goes through the property's type converter.
            /// </summary>
            public bool IsText;
        }
    }
}
