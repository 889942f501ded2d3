using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The program's way of filling grid lookups with lookup entries (see LookupHelpers).
    /// </summary>
    public static class GridLookupHelpers
    {
        /// <summary>
        /// The lookup shows the entries' Text, drawn as HTML, in its one column and stores their
        /// Key.
        /// </summary>
        public static void FormatForLookupEntryHtmlDraw(RepositoryItemGridLookUpEdit properties)
        {
            properties.FormatForLookupEntry();
            properties.AllowHtmlDraw = DefaultBoolean.True;
            var view = properties.View;
            var column = view.Columns.ColumnByFieldName(LookupHelpers.TextMember);
            if (column == null)
            {
                column = new GridColumn { Name = "colText", FieldName = LookupHelpers.TextMember };
                view.Columns.Add(column);
            }
            column.ColumnEdit = new RepositoryItemTextEdit { AllowHtmlDraw = DefaultBoolean.True };
            column.Visible = true;
        }
    }

    /// <summary>
    /// The program's look of combo boxes.
    /// </summary>
    public static class ComboBoxHelper
    {
        /// <summary>
        /// Nothing is shown for no value, and the items' texts are plain.
        /// </summary>
        public static void DefaultUi(RepositoryItemButtonEdit properties)
        {
            properties.NullText = string.Empty;
            properties.AllowHtmlDraw = DefaultBoolean.False;
        }
    }
}
