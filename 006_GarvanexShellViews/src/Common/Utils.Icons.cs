using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the built-in icons (those of UiGlobals.BitmapCache), each
        /// shown with its id, starting at the given one, in a dialog with OK and Cancel. Returns
        /// true and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectBuiltInIcon(ref string iconId)
        {
            var ids = UiGlobals.BitmapCache.Keys.OrderBy(x => x).ToList();
            using (var images = new ImageList())
            using (var list = new ListView { Dock = DockStyle.Fill, Width = 300, Height = 300, View = View.List, MultiSelect = false, HideSelection = false, SmallImageList = images })
            {
                foreach (var id in ids)
                {
                    images.Images.Add(id, UiGlobals.BitmapCache[id]);
                    list.Items.Add(new ListViewItem(id, id) { Name = id, Selected = id == iconId });
                }

                if (!DialogUtils.ShowDialogView(new ViewWrapper { View = list, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons }) || list.SelectedItems.Count == 0)
                {
                    return false;
                }

                iconId = list.SelectedItems[0].Name;
                return true;
            }
        }
    }
}
