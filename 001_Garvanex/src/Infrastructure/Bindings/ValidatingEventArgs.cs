using System;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The view model that was validated and the result of its validation.
    /// </summary>
    public class ValidatingEventArgs : EventArgs
    {
        public ValidatingEventArgs(object source, ValidationResult result)
        {
            Source = source;
            Result = result;
        }

        public object Source { get; }

        public ValidationResult Result { get; }
    }

    /// <summary>
    /// An object whose validation errors editors show: the data sources it validates and when they
    /// change.
    /// </summary>
    public interface IErrorSource
    {
        event EventHandler DataObjectSourcesChanged;

        System.Collections.Generic.IEnumerable<DataObjectSource> GetDataObjectSources();
    }
}
