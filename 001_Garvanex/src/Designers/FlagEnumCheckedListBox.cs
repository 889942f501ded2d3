/*
 * Shows every value of an enum type as a checkable item and keeps the checks consistent with the
 * value's bits. Setting EditValue rebuilds the items and checks those contained in the value. Each
 * user check change is merged into the combined value, and the checks are then recomputed. A flag
 * suppresses the recursion that the control's own SetItemChecked calls would otherwise cause.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Designers
{
    public class FlagEnumCheckedListBox : CheckedListBox
    {
        private Enum _editValue;
        private Type _editValueType;
        private bool _isUpdatingCheckStates;

        public FlagEnumCheckedListBox()
        {
            CheckOnClick = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Enum EditValue
        {
            // The value is the bitwise OR of all checked items, converted back to the enum type of
            // the last assigned value.
            get => (Enum)Enum.ToObject(_editValueType, GetCurrentValue());
            set
            {
                Items.Clear();

                _editValue = value;
                _editValueType = value.GetType();

                foreach (var item in Enum.GetValues(_editValueType).Cast<Enum>())
                    Items.Add(new EnumFlagCheckedListBoxItem(item));

                UpdateCheckedItems(Convert.ToInt32(_editValue));
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);

            if (_isUpdatingCheckStates)
                return;

            // Toggling the zero member first resets every item to the state for 0, so the value
            // computed below starts from 0.
            var intValue = ((EnumFlagCheckedListBoxItem)Items[e.Index]).GetIntValue();
            if (intValue == 0)
                UpdateCheckedItems(0);

            // CheckedItems still holds the state before this change, so the clicked item's bits
            // are added or removed explicitly; for flags A=1 and B=2 with A checked, checking B
            // gives 1|2=3.
            var currentValue = GetCurrentValue();

            if (e.NewValue == CheckState.Unchecked)
                currentValue &= ~intValue;
            else
                currentValue |= intValue;

            UpdateCheckedItems(currentValue);
        }

        private void UpdateCheckedItems(int value)
        {
            _isUpdatingCheckStates = true;

            for (var index = 0; index < Items.Count; index++)
            {
                var item = (EnumFlagCheckedListBoxItem)Items[index];
                // A zero member is checked only for value 0; any other item is checked when all
                // its bits are in the value, so a combined member 3 is checked for value 7 but not
                // for value 1.
                if (item.GetIntValue() == 0)
                {
                    SetItemChecked(index, value == 0);
                }
                else if ((item.GetIntValue() & value) == item.GetIntValue() && item.GetIntValue() != 0)
                {
                    SetItemChecked(index, true);
                }
                else
                {
                    SetItemChecked(index, false);
                }
            }

            _isUpdatingCheckStates = false;
        }

        private int GetCurrentValue()
        {
            return CheckedItems
                .Cast<EnumFlagCheckedListBoxItem>()
                .Aggregate(0, (current, item) => current | item.GetIntValue());
        }

        private class EnumFlagCheckedListBoxItem
        {
            private readonly Enum _value;

            public EnumFlagCheckedListBoxItem(Enum value)
            {
                _value = value;
            }

            public override string ToString()
            {
                return _value.ToString()!;
            }

            public int GetIntValue()
            {
                return Convert.ToInt32(_value);
            }
        }
    }
}
