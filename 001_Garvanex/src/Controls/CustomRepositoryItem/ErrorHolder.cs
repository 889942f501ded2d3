using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.CustomRepositoryItem
{
    /// <summary>
    /// Shows nothing but the error of the view model property it is bound to: a view puts it
    /// where the error of a property without an editor of its own (a list, a state) belongs,
    /// and the view's error manager shows the property's error on it.
    /// </summary>
    public class ErrorHolder : BaseEdit
    {
        public ErrorHolder()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            TabStop = false;
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }

        protected override Size DefaultSize => new Size(1, 16);

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }
    }
}
