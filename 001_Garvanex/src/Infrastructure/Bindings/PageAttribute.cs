using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Names the page of an editor a property of the editor's own view model is shown on, so the
    /// page can tell its own changes from the others'.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PageAttribute : Attribute
    {
        public PageAttribute(string category)
        {
            Category = category;
        }

        public string Category { get; }
    }
}
