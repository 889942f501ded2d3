/*
 * Holds one row for the categorized grid: an identifier, display text, image kind, a category
 * object and that category's HTML caption. Id, Text and ImageType can be set only inside the
 * class, while Category and CategoryHtmlText stay publicly settable.
 */
using System;
using Garvanex.Infrastructure.Validation;
using Garvanex.Views.Grids;
using Garvanex.Controls.Grids.DataGrids;

namespace Garvanex.Shell.Views.Common
{
    public class CategorizedItemGridItem : ValidatableGridItem
    {
        #region Constructors

        /// <summary>
        /// Passes a null validator to the base and copies each argument straight into its property.
        /// </summary>
        public CategorizedItemGridItem(Object id, String text, ImageType imageType, object category, string categoryHtmlText)
            : base((IValidator)null)
        {
            Id = id;
            Text = text;
            ImageType = imageType;
            Category = category;
            CategoryHtmlText = categoryHtmlText;
        }

        #endregion //Constructors

        #region Properties

        public Object Id { get; private set; }

        public ImageType ImageType { get; private set; }

        public Object Category { get; set; }

        public String CategoryHtmlText { get; set; }

        public String Text { get; private set; }

        #endregion //Properties
    }
}
