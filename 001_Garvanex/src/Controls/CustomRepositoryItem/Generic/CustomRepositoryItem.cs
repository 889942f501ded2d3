using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.CustomRepositoryItem.Generic
{
    /// <summary>
    /// The settings of a grid cell whose edit is a control of its own kind, which the grid makes
    /// through <see cref="CustomRepositoryItemBase.CreateEditor"/>.
    /// </summary>
    public abstract class CustomRepositoryItemBase : RepositoryItem
    {
        /// <summary>
        /// A new edit of the item's kind, with the item's read-only setting.
        /// </summary>
        public abstract BaseEdit CreateEditor();
    }

    /// <summary>
    /// The settings of a grid cell edited by a control of type T.
    /// </summary>
    public class CustomRepositoryItem<T> : CustomRepositoryItemBase where T : BaseEdit, new()
    {
        public override BaseEdit CreateEditor()
        {
            return new T { ReadOnly = ReadOnly };
        }
    }
}
