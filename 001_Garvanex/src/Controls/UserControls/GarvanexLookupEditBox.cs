using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A lookup with a caption and a description.
    /// </summary>
    public class GarvanexLookupEditBox : GarvanexEditBox<GarvanexLookupEdit>
    {
        public GarvanexLookupEditBox()
            : base(new GarvanexLookupEdit { Name = "LookUpEdit" })
        {
        }

        public GarvanexLookupEdit LookUpEdit => Edit;
    }

    /// <summary>
    /// A lookup box whose lookup settings the designer writes.
    /// </summary>
    public class GarvanexLookupEditBox2 : GarvanexLookupEditBox
    {
        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemLookUpEdit LookUpEditProperties => Edit.Properties;
    }
}
