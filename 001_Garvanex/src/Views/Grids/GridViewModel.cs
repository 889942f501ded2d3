using System.ComponentModel;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// The view model of a table of items of type T, over the given list (a new one when none).
    /// </summary>
    public class GridViewModel<T> : BaseGridViewModel<T> where T : class
    {
        public GridViewModel(BindingList<T> items) : base(items)
        {
        }
    }
}
