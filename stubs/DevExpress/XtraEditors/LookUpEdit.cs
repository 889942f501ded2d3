// Stand-in for the DevExpress lookup edits (DevExpress can't be had here): a value picked from a list
// of records, in a drop-down list or in a grid popup.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Lists the records of Properties.DataSource by DisplayMember in a drop-down list; EditValue is
    /// the ValueMember of the chosen record, and null when none is chosen.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat };
        private IList _records;
        private bool _hasValueItem;

        public LookUpEdit()
        {
            _comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            _comboBox.KeyDown += ComboBox_KeyDown;
            HostControl(_comboBox);
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        /// <summary>
        /// The display text of the chosen record; setting it chooses the first record shown so.
        /// </summary>
        public override string Text
        {
            get { return Properties.GetDisplayText(EditValue); }
            set
            {
                int index = _comboBox.FindStringExact(value);
                EditValue = index < 0 || _records == null ? null : Properties.GetValue(_records[index]);
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        protected override void OnPropertiesChanged()
        {
            _comboBox.Enabled = !Properties.ReadOnly;
            _comboBox.MaxDropDownItems = Math.Min(100, Properties.DropDownRows);
            FillItems();
            base.OnPropertiesChanged();
            if (Properties.AutoHeight)
            {
                Height = _comboBox.PreferredHeight;
            }
        }

        /// <summary>
        /// Selects the record of EditValue. A value with no record is shown by its display text
        /// (NullText for null) as an extra last item, when that text is not empty.
        /// </summary>
        protected override void UpdateDisplayCore()
        {
            int index = Properties.FindIndexByValue(EditValue);
            if (_hasValueItem)
            {
                _comboBox.Items.RemoveAt(_comboBox.Items.Count - 1);
                _hasValueItem = false;
            }
            if (index >= _comboBox.Items.Count)
            {
                FillItems();
            }
            if (index < 0)
            {
                var text = Properties.GetDisplayText(EditValue);
                if (!string.IsNullOrEmpty(text))
                {
                    index = _comboBox.Items.Add(text);
                    _hasValueItem = true;
                }
            }
            _comboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Lists the records' display texts; called again when the data source has grown.
        /// </summary>
        private void FillItems()
        {
            _hasValueItem = false;
            _records = Properties.GetRecords();
            _comboBox.BeginUpdate();
            try
            {
                _comboBox.Items.Clear();
                foreach (var record in _records)
                {
                    _comboBox.Items.Add(Properties.GetDisplayText(record, true));
                }
            }
            finally
            {
                _comboBox.EndUpdate();
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            OnTextChanged(EventArgs.Empty);
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = _comboBox.SelectedIndex;
            if (_records != null && index >= 0 && index < _records.Count)
            {
                SetEditValueFromInput(Properties.GetValue(_records[index]));
            }
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && Properties.AllowNullInput != DefaultBoolean.False && !Properties.ReadOnly)
            {
                EditValue = null;
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// A lookup whose button drops down a grid of the records (Properties.View); a click on a row
    /// picks it.
    /// </summary>
    public class GridLookUpEdit : ButtonEdit, IPopupControl
    {
        private PopupGridLookUpEditForm _popup;

        public GridLookUpEdit()
        {
            MaskBox.ReadOnly = true;
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;

        public bool IsPopupOpen => _popup != null && _popup.Visible;

        public Form PopupWindow => _popup;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            MaskBox.ReadOnly = true;
        }

        /// <summary>
        /// Shows the display text of the record whose value is EditValue (plain, where it is HTML).
        /// </summary>
        protected override void UpdateDisplayCore()
        {
            var text = Properties.GetDisplayText(EditValue);
            MaskBox.Text = Properties.AllowHtmlDraw == DefaultBoolean.True ? HtmlText.ToPlain(text) : text;
        }

        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo && !Properties.ReadOnly)
            {
                if (IsPopupOpen)
                {
                    ClosePopup();
                }
                else
                {
                    ShowPopup();
                }
            }
            base.OnButtonClick(button);
        }

        public void ShowPopup()
        {
            if (_popup == null)
            {
                _popup = new PopupGridLookUpEditForm(this);
            }
            _popup.ShowBelow(this);
        }

        public void ClosePopup()
        {
            _popup?.Hide();
        }

        internal void PickRecord(object record)
        {
            ClosePopup();
            SetEditValueFromInput(Properties.GetValue(record));
            UpdateDisplay();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _popup?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
