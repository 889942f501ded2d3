using System;
using System.Linq;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// The dialog in which a shape's properties panel picks the resource the shape shows (a
    /// counter's resource, the POS receipts' data source) among the session's cached resources.
    /// </summary>
    internal static class LinkedResourcePicker
    {
        /// <summary>
        /// The id of the resource the user picked; null when the dialog was cancelled or closed
        /// with no row.
        /// </summary>
        public static int? Pick(int currentId, Func<Resource, bool> isOffered, string caption)
        {
            var items = Globals.CurrentSession.DataReader.GetCache<Resource>().Values
                .Where(isOffered)
                .Select(x => new CategorizedItemGridItem(x.Id, x.Title, x.Id.GetResourceImageType(Globals.CurrentSession.DataReader.Cache), x.Type, x.Type.ToString()))
                .ToList();
            var selector = new SingleItemSelectorViewModel<CategorizedItemGridItem>(() => items.OrderBy(x => x.Text, Comparers.DefaultStringComparer))
            {
                Caption = caption,
                Current = items.FirstOrDefault(x => (int)x.Id == currentId)
            };
            var view = new ViewWrapper
            {
                View = new CategorizedItemGridView { ViewModel = selector, TableCaption = caption },
                ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Selectable
            };
            if (DialogUtils.ShowDialogView(view) && selector.Current != null)
            {
                return (int)selector.Current.Id;
            }

            return null;
        }
    }
}
