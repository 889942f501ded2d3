using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Garvanex.Views.Grids;

namespace Garvanex.Views
{
    /// <summary>
    /// The list of a selector dialog in which the user picks one item (<see cref="BaseGridViewModel{T}.Current"/>),
    /// with the dialog's caption and icon.
    /// </summary>
    public class SingleItemSelectorViewModel<T> : BaseGridViewModel<T> where T : class
    {
        /// <summary>
        /// Lists the items the function gives, in its order.
        /// </summary>
        public SingleItemSelectorViewModel(Func<IEnumerable<T>> getItems)
            : base(new BindingList<T>(getItems().ToList()))
        {
        }

        public string Caption { get; set; }

        public Bitmap IconBitmap { get; set; }
    }
}
