using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Names the view that shows a view model, or the view of a page or navigation item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public sealed class ViewAttribute : Attribute
    {
        public ViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; }

        /// <summary>
        /// Whether one view is kept and reused instead of a new one each time.
        /// </summary>
        public bool Cache { get; set; }

        public bool IsEnabled { get; set; } = true;

        public bool IsVisible { get; set; } = true;
    }
}
