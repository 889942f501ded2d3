using System;

namespace Garvanex.Shell.ViewModels
{
    /// <summary>
    /// The lasting id of a table's view model, under which the table's settings (such as the
    /// sorting the user chose) are kept.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class IdAttribute : Attribute
    {
        public IdAttribute(string id)
        {
            Id = new Guid(id);
        }

        public Guid Id { get; }
    }
}
