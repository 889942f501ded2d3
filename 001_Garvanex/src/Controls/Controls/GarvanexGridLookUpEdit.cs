using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Grid lookup settings; MaxRows is how many rows the popup shows before it scrolls.
    /// </summary>
    public class GarvanexRepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEdit
    {
        public int MaxRows
        {
            get { return DropDownRows; }
            set { DropDownRows = value; }
        }
    }

    /// <summary>
    /// A grid lookup that takes the program's styles.
    /// </summary>
    public class GarvanexGridLookUpEdit : GridLookUpEdit
    {
        public GarvanexGridLookUpEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public new GarvanexRepositoryItemGridLookUpEdit Properties => (GarvanexRepositoryItemGridLookUpEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemGridLookUpEdit();
        }
    }
}
