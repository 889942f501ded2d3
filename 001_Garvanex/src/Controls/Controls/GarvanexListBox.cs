using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A list box over a binding list that draws a row again when its item changes (Mono's list
    /// box keeps showing the old text of a replaced or reset item).
    /// </summary>
    public class GarvanexListBox : ListBox
    {
        private IBindingList _list;

        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            if (_list != null)
            {
                _list.ListChanged -= List_ListChanged;
            }

            _list = DataSource as IBindingList;
            if (_list != null)
            {
                _list.ListChanged += List_ListChanged;
            }

            base.OnDataSourceChanged(e);
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Items.Count)
            {
                // Mono reads a bound list's rows only when it is bound: bind it again, keeping
                // the shown member and the selected row.
                var list = _list;
                var displayMember = DisplayMember;
                var selectedIndex = SelectedIndex;
                BeginUpdate();
                DataSource = null;
                DataSource = list;
                DisplayMember = displayMember;
                SelectedIndex = selectedIndex;
                EndUpdate();
            }
        }
    }
}
