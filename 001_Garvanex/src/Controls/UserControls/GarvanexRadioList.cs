using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// One choice of a radio list: the value it stands for, its text and a description under it.
    /// </summary>
    public class RadioListItem
    {
        public object Key { get; set; }

        [Localizable(true)]
        public string Text { get; set; }

        [Localizable(true)]
        public string Description { get; set; }
    }

    /// <summary>
    /// A list of radio buttons, one per item, of which at most one is checked: SelectedValue is
    /// the checked item's Key (null while none is), and checking a button sets it.
    /// </summary>
    public class GarvanexRadioList : GarvanexXtraUserControl
    {
        private readonly FlowLayoutPanel _panel;
        private object _selectedValue;

        public GarvanexRadioList()
        {
            _panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Margin = new Padding(0),
            };
            Controls.Add(_panel);
            Items = new RadioListItemCollection(this);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public event EventHandler SelectedValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioListItemCollection Items { get; }

        [Bindable(true), DefaultValue(null)]
        public object SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                if (Equals(_selectedValue, value))
                {
                    return;
                }
                _selectedValue = value;
                ShowSelection();
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Makes the items from the entries: RadioListItems are taken as they are, other entries
        /// give their Key, Text and (when they have one) Description.
        /// </summary>
        public void SetData(IEnumerable entries)
        {
            var items = new Collection<RadioListItem>();
            foreach (var entry in entries)
            {
                items.Add(entry as RadioListItem ?? new RadioListItem
                {
                    Key = Read(entry, LookupHelpers.KeyMember),
                    Text = Convert.ToString(Read(entry, LookupHelpers.TextMember)),
                    Description = Read(entry, "Description") as string,
                });
            }
            Items.ReplaceAll(items);
        }

        private static object Read(object entry, string member)
        {
            return entry == null ? null : TypeDescriptor.GetProperties(entry).Find(member, false)?.GetValue(entry);
        }

        /// <summary>
        /// A radio button per item, each with its description (if any) under it.
        /// </summary>
        private void BuildButtons()
        {
            _panel.SuspendLayout();
            try
            {
                while (_panel.Controls.Count > 0)
                {
                    var control = _panel.Controls[0];
                    _panel.Controls.RemoveAt(0);
                    control.Dispose();
                }
                foreach (var item in Items)
                {
                    var button = new RadioButton
                    {
                        Text = item.Text,
                        Tag = item,
                        AutoSize = true,
                        Margin = new Padding(0, 3, 0, 0),
                    };
                    button.CheckedChanged += Button_CheckedChanged;
                    _panel.Controls.Add(button);
                    if (!string.IsNullOrEmpty(item.Description))
                    {
                        var description = new GarvanexLabel
                        {
                            Text = item.Description,
                            ForeColor = SystemColors.GrayText,
                            Margin = new Padding(17, 0, 0, 3),
                        };
                        _panel.Controls.Add(description);
                    }
                }
            }
            finally
            {
                _panel.ResumeLayout(true);
            }
            ShowSelection();
        }

        private void ShowSelection()
        {
            foreach (var button in _panel.Controls.OfType<RadioButton>())
            {
                button.Checked = Equals(((RadioListItem)button.Tag).Key, _selectedValue);
            }
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (button.Checked)
            {
                SelectedValue = ((RadioListItem)button.Tag).Key;
            }
        }

        /// <summary>
        /// The items of a radio list; every change lays out the buttons again.
        /// </summary>
        public class RadioListItemCollection : Collection<RadioListItem>
        {
            private readonly GarvanexRadioList _owner;
            private bool _replacing;

            internal RadioListItemCollection(GarvanexRadioList owner)
            {
                _owner = owner;
            }

            internal void ReplaceAll(Collection<RadioListItem> items)
            {
                _replacing = true;
                try
                {
                    Clear();
                    foreach (var item in items)
                    {
                        Add(item);
                    }
                }
                finally
                {
                    _replacing = false;
                }
                _owner.BuildButtons();
            }

            protected override void InsertItem(int index, RadioListItem item)
            {
                base.InsertItem(index, item);
                Changed();
            }

            protected override void SetItem(int index, RadioListItem item)
            {
                base.SetItem(index, item);
                Changed();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                Changed();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                Changed();
            }

            private void Changed()
            {
                if (!_replacing)
                {
                    _owner.BuildButtons();
                }
            }
        }
    }
}
