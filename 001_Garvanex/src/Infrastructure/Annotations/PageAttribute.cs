using System;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>
    /// Names the editor page that shows a property of an editor's view model, so a page standing
    /// for part of that view model knows which of its properties are its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PageAttribute : Attribute
    {
        public PageAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
