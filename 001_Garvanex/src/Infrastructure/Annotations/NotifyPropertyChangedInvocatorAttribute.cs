using System;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>
    /// Marks a method that raises PropertyChanged for the property named by its last argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
