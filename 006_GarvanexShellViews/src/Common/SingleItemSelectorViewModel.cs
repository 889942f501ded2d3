using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Views
{
    /// <summary>
    /// The list of a selector dialog in which the user picks one item (<see cref="GridSelectorViewModelBase{TItem}.Current"/>),
    /// with the dialog's caption and icon.
    /// </summary>
    public class SingleItemSelectorViewModel<T> : GridSelectorViewModelBase<T> where T : class
    {
        /// <summary>
        /// Lists the items the function gives, in its order.
        /// </summary>
        public SingleItemSelectorViewModel(Func<IEnumerable<T>> getItems)
            : base(new BindingList<T>(getItems().ToList()))
        {
        }
    }
}
