using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A grid lookup with a caption and a description.
    /// </summary>
    public class GarvanexGridLookupEditBox : GarvanexEditBox<GarvanexGridLookUpEdit>
    {
        public GarvanexGridLookupEditBox()
            : base(new GarvanexGridLookUpEdit { Name = "GridLookUpEdit" })
        {
        }

        public GarvanexGridLookUpEdit GridLookUpEdit => Edit;
    }

    /// <summary>
    /// A grid lookup box whose lookup settings the designer writes.
    /// </summary>
    public class GarvanexGridLookupEditBox2 : GarvanexGridLookupEditBox
    {
        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemGridLookUpEdit GridLookupEditProperties => Edit.Properties;
    }
}
