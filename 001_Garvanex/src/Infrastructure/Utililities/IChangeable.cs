using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// An object that knows whether it differs from its loaded state.
    /// </summary>
    public interface IChangeable
    {
        bool IsChanged { get; }

        /// <summary>
        /// Makes the current state the unchanged one.
        /// </summary>
        void ResetChanges();

        /// <summary>
        /// Goes back to the unchanged state.
        /// </summary>
        void RevertChanges();

        event EventHandler DetectingChanges;
    }
}
