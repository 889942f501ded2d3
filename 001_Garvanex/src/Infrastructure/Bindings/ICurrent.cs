using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A list view model's current item: the row its view focuses.
    /// </summary>
    public interface ICurrent
    {
        object Current { get; set; }

        event EventHandler CurrentChanged;
    }
}
