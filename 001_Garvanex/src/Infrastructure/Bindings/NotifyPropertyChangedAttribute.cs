using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// With false, ViewModel.NotifyProperties leaves the property out: its changes are published
    /// another way.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
        public NotifyPropertyChangedAttribute(bool raiseEvent = true)
        {
            RaiseEvent = raiseEvent;
        }

        public bool RaiseEvent { get; }
    }
}
