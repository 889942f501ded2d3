using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the event schedules, or none (id 0), starting at the given
        /// one. Returns true and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectEventSchedule(ref int scheduleId)
        {
            var none = new Resource { Title = Properties.Resources.None };
            return SelectResource(ref scheduleId, new[] { none }.Concat(Globals.CurrentSession.DataReader.GetCache<EventSchedule>().Values.OrderBy(x => x.Title)));
        }

        /// <summary>
        /// Lets the user pick one of the resources by title, starting at the given one. Returns
        /// true and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectResource(ref int id, IEnumerable<IResource> resources)
        {
            var items = resources.ToList();
            using (var list = new ListBox { Dock = DockStyle.Fill, Width = 300, Height = 300, DataSource = items, DisplayMember = nameof(IResource.Title) })
            {
                var current = id;
                list.HandleCreated += (s, e) => list.SelectedItem = items.FirstOrDefault(x => x.Id == current);
                if (!DialogUtils.ShowDialogView(list) || !(list.SelectedItem is IResource selected))
                {
                    return false;
                }

                id = selected.Id;
                return true;
            }
        }
    }
}
