using System;

namespace Garvanex.Controls.Grids.CustomPropertyGrid
{
    /// <summary>
    /// Names the edit a property grid shows for the property: the grid makes it through a
    /// <see cref="CustomRepositoryItem.Generic.CustomRepositoryItemBase"/> of the given type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EditorControlAttribute : Attribute
    {
        /// <param name="repositoryItemType">A CustomRepositoryItem type whose edit the grid shows.</param>
        /// <param name="isEditable">False shows the value in the edit read-only.</param>
        /// <param name="postOnChange">True writes each change of the edit into the property at once;
        /// false when the edit is left.</param>
        public EditorControlAttribute(Type repositoryItemType, bool isEditable, bool postOnChange)
        {
            RepositoryItemType = repositoryItemType;
            IsEditable = isEditable;
            PostOnChange = postOnChange;
        }

        public Type RepositoryItemType { get; }

        public bool IsEditable { get; }

        public bool PostOnChange { get; }
    }
}
