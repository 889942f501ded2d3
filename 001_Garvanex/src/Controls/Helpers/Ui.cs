using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Ready-made looks of the program's lists.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// TreeStyle is the roomy look of navigation trees; CompactTreeGridStyle fits more rows,
        /// with lines between them, for trees that show data in columns.
        /// </summary>
        public enum ControlStyles
        {
            TreeStyle,
            CompactTreeGridStyle,
        }

        public static void ApplyUiStyle(this TreeList treeList, ControlStyles style)
        {
            switch (style)
            {
                case ControlStyles.TreeStyle:
                    treeList.RowHeight = 24;
                    treeList.OptionsView.ShowHorzLines = false;
                    break;
                case ControlStyles.CompactTreeGridStyle:
                    treeList.RowHeight = 20;
                    treeList.OptionsView.ShowHorzLines = true;
                    break;
            }
        }

        /// <summary>
        /// The look of a grid lookup's popup: a plain read-only list of rows to click, without
        /// column headers, row indicator or grid lines; nothing is shown for no value.
        /// </summary>
        public static void DefaultUi(RepositoryItemGridLookUpEdit properties)
        {
            properties.NullText = string.Empty;
            var view = properties.View;
            view.OptionsView.ShowColumnHeaders = false;
            view.OptionsView.ShowIndicator = false;
            view.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            view.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            view.OptionsView.ColumnAutoWidth = true;
            view.OptionsBehavior.Editable = false;
            view.OptionsSelection.MultiSelect = false;
        }

        /// <summary>
        /// The edit draws its texts as HTML, whose image tags name the images of the collection.
        /// </summary>
        public static void AllowHtmlDraw(RepositoryItem properties, ImageCollection images)
        {
            properties.AllowHtmlDraw = DefaultBoolean.True;
            properties.HtmlImages = images;
        }
    }
}
