// Stand-in helper for DevExpress data binding (DevExpress can't be had here): follows the change
// notifications of a bound list.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Data
{
    internal static class ListSource
    {
        /// <summary>
        /// Stops listening to the old list and listens to the data source's list when it is an
        /// IBindingList, which it returns (else null).
        /// </summary>
        public static IBindingList Rebind(IBindingList old, object dataSource, ListChangedEventHandler handler)
        {
            if (old != null)
            {
                old.ListChanged -= handler;
            }
            var list = ListBindingHelper.GetList(dataSource) as IBindingList;
            if (list != null)
            {
                list.ListChanged += handler;
            }
            return list;
        }
    }
}
