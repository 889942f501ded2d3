/*
 * Holds a list of picked strings drawn from an offered list and shows them as tokens in a token
 * edit that has a button, a caption and a description. Setting SelectedItems rebuilds the token
 * items and the edit's text, then raises SelectedItemsChanged. ShowPopup opens a modal checked
 * list of the DataSource values, with the current picks already ticked. On OK it writes the ticked
 * values back through SelectedItems, so the same rebuild and event follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Common.TokenEdit
{
    /// <summary>
    /// A token edit with a button, a caption and a description: it shows the picked values
    /// (SelectedItems) of the offered ones (DataSource); the popup ticks them.
    /// </summary>
    public class TokenEditButtonBox : GarvanexEditBox<TokenEditButton>
    {
        private IList<string> _dataSource;
        private IList<string> _selectedItems;

        public TokenEditButtonBox()
            : base(new TokenEditButton { Name = "TokenEditButton" })
        {
        }

        public event EventHandler SelectedItemsChanged;

        public DevExpress.XtraEditors.TokenEdit TokenEdit => Edit.TokenEdit;

        public GarvanexSimpleButton Button => Edit.SimpleButton;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTokenEdit TokenEditProperties => TokenEdit.Properties;

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return Edit.IsButtonVisible; }
            set { Edit.IsButtonVisible = value; }
        }

        /// <summary>
        /// The values that may be picked.
        /// </summary>
        [Browsable(false)]
        public IList<string> DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// The picked values, shown as tokens.
        /// </summary>
        [Browsable(false)]
        public IList<string> SelectedItems
        {
            get { return _selectedItems; }
            set
            {
                _selectedItems = value;
                // A null value counts as empty; Items gets one TokenItem per value, in the same
                // order.
                Items = (value ?? new string[0]).Select(x => new TokenItem { Value = x }).ToArray();
                // The values are joined by the first configured separator plus a space, or ", "
                // when none is set: ["a","b"] becomes "a, b".
                var separator = TokenEditProperties.Separators.FirstOrDefault() ?? ",";
                TokenEdit.EditValue = string.Join(separator + " ", value ?? new string[0]);
                // Raised on every assignment, even a null or unchanged list.
                SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Browsable(false)]
        public TokenItem[] Items { get; set; } = new TokenItem[0];

        /// <summary>
        /// Lets the user tick the picked values among the offered ones.
        /// </summary>
        public void ShowPopup()
        {
            // The using blocks dispose the list, the button and the form once the dialog closes.
            using (var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true })
            using (var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom })
            using (var form = new Form { Text = Caption, Width = 240, Height = 320, StartPosition = FormStartPosition.CenterParent, AcceptButton = ok })
            {
                foreach (var value in _dataSource ?? new string[0])
                {
                    // A value is ticked only when it is already picked; with no picks, Contains
                    // yields null, which "== true" treats as unticked.
                    list.Items.Add(value, _selectedItems?.Contains(value) == true);
                }

                form.Controls.Add(list);
                form.Controls.Add(ok);
                // The OK button's DialogResult closes the form with OK; closing it any other way
                // leaves the picks unchanged.
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // The new picks follow DataSource order, not the order they were picked in.
                    SelectedItems = list.CheckedItems.Cast<string>().ToList();
                }
            }
        }
    }

    /// <summary>
    /// A token edit with a button at its right.
    /// </summary>
    public class TokenEditButton : GarvanexEditButton<DevExpress.XtraEditors.TokenEdit>
    {
        public TokenEditButton()
            : base(new DevExpress.XtraEditors.TokenEdit { Name = "TokenEdit" })
        {
        }

        public DevExpress.XtraEditors.TokenEdit TokenEdit => Edit;
    }
}
