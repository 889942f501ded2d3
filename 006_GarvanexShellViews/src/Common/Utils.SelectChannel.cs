using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the channels, by title, starting at the given one; with
        /// allowNone the list begins with "none" (id 0). Returns true and the picked id when the
        /// user accepts a choice.
        /// </summary>
        public static bool SelectChannel(ref int channelId, bool allowNone)
        {
            var items = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<DeviceChannel>().Values
                .OrderBy(x => x.Title)
                .Select(x => new ChannelItem(x.Id, x.Title))
                .ToList();
            if (allowNone)
            {
                items.Insert(0, new ChannelItem(0, Properties.Resources.None));
            }

            using (var list = new ListBox { Dock = DockStyle.Fill, Width = 300, Height = 300, DataSource = items, DisplayMember = nameof(ChannelItem.Title) })
            {
                var current = channelId;
                list.HandleCreated += (s, e) => list.SelectedItem = items.FirstOrDefault(x => x.Id == current);
                if (!DialogUtils.ShowDialogView(list) || !(list.SelectedItem is ChannelItem selected))
                {
                    return false;
                }

                channelId = selected.Id;
                return true;
            }
        }

        private sealed class ChannelItem
        {
            public ChannelItem(int id, string title)
            {
                Id = id;
                Title = title;
            }

            public int Id { get; }

            public string Title { get; }
        }
    }
}
