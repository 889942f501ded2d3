using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// How a tracked member's value is compared with the one it had at the last ResetChanges.
    /// </summary>
    [Flags]
    public enum TrackChangesDetectionOptions
    {
        /// <summary>The value itself; a collection by its items.</summary>
        None = 0,
        /// <summary>Only the reference (or value) itself, even for a collection.</summary>
        Self = 1,
        /// <summary>The items of a collection and the public properties of an object, all the way down.</summary>
        Deep = 2,
        /// <summary>The value is a changeable view model whose own changes count.</summary>
        SubModel = 4,
        DetectSubModel = 8,
        CheckSubModel = 16,
        /// <summary>The public properties of the object, one level down.</summary>
        SubPropertyChanges = 32,
        /// <summary>The public properties of simple types (numbers, strings, enums …) of the object.</summary>
        OnlyPrimitives = 64,
        /// <summary>The value has no equality of its own: its public properties are compared.</summary>
        NotEquatable = 128,
        /// <summary>Compared property by property even where the value's own equality says equal.</summary>
        ForceHasChanges = 256,
    }

    /// <summary>
    /// Puts a property or field in the change tracking of its ChangeableViewModel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class TrackChangesAttribute : Attribute
    {
        public TrackChangesAttribute()
        {
        }

        public TrackChangesAttribute(TrackChangesDetectionOptions options)
        {
            Options = options;
        }

        /// <summary>
        /// Compares the values with an IEqualityComparer of this type.
        /// </summary>
        public TrackChangesAttribute(Type comparerType)
        {
            ComparerType = comparerType;
        }

        public TrackChangesDetectionOptions Options { get; set; }

        public Type ComparerType { get; }
    }
}
