using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the cached objects of type T, or none (id 0) with allowNone.
        /// </summary>
        public static bool SelectResource<T>(ref int id, bool allowNone) where T : class, IResource
        {
            return SelectResource(ref id, Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<T>().Values, allowNone);
        }

        /// <summary>
        /// A command that lets the user pick one of the cached objects of type T (or none with
        /// allowNone), starting at get(), and hands the picked id to set.
        /// </summary>
        public static HardCommand CreateSelectResourceCommand<T>(Func<int> get, Action<int> set, bool allowNone) where T : class, IResource
        {
            return new HardCommand(() =>
            {
                var id = get();
                if (SelectResource<T>(ref id, allowNone))
                {
                    set(id);
                }
            });
        }

        /// <summary>
        /// Lets the user pick one of the resources, by title, starting at the given one; with
        /// allowNone the list begins with "none" (id 0). Returns true and the picked id when the
        /// user accepts a choice.
        /// </summary>
        public static bool SelectResource(ref int id, IEnumerable<IResource> resources, bool allowNone)
        {
            return ShowPicker(ref id, GetResourceItems(resources, allowNone));
        }

        /// <summary>
        /// The picker's items of the resources, by title; with allowNone "none" (id 0) first.
        /// </summary>
        private static List<ResourceItem> GetResourceItems(IEnumerable<IResource> resources, bool allowNone)
        {
            var items = resources
                .Select(x => new ResourceItem(x.Id, x.GetTitle()))
                .OrderBy(x => x.Title)
                .ToList();
            if (allowNone)
            {
                items.Insert(0, new ResourceItem(0, Properties.Resources.None));
            }

            return items;
        }

        /// <summary>
        /// Lets the user pick one of the resources, by title, in the order given, starting at the
        /// given one. Returns true and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectResource(ref int id, IEnumerable<IResource> resources)
        {
            return ShowPicker(ref id, resources.Select(x => new ResourceItem(x.Id, x.GetTitle())).ToList());
        }

        /// <summary>
        /// The picker dialog: a list of the items' titles, in the order given, with the item of
        /// the given id selected. Returns true and the picked id when the user accepts a choice.
        /// </summary>
        internal static bool ShowPicker(ref int id, List<ResourceItem> items)
        {
            using (var list = new ListBox { Dock = DockStyle.Fill, Width = 300, Height = 300, DisplayMember = nameof(ResourceItem.Title) })
            {
                // Filled directly (not bound, whose binding would select the first item once the
                // dialog shows it), so the given item (else the first) stays selected.
                list.Items.AddRange(items.ToArray());
                var current = id;
                list.SelectedItem = items.FirstOrDefault(x => x.Id == current) ?? items.FirstOrDefault();
                // The search box leaves the items whose title has the text.
                Action<string> search = text =>
                {
                    list.Items.Clear();
                    list.Items.AddRange(items.Where(x => x.Title?.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0).ToArray());
                };
                if (!ShowSelectableDialog(list, search) || !(list.SelectedItem is ResourceItem selected))
                {
                    return false;
                }

                id = selected.Id;
                return true;
            }
        }

        /// <summary>
        /// Shows a plain control (a list, a text box) in a dialog with OK and Cancel; true for OK.
        /// The text of its search box, if any, goes to search.
        /// </summary>
        internal static bool ShowSelectableDialog(Control control, Action<string> search = null)
        {
            var view = new Garvanex.Views.ViewWrapper { View = control, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Selectable };
            if (search != null)
            {
                view.Header.SearchControl.SearchTextChanged += (s, e) => search(e.SearchString ?? string.Empty);
            }

            return DialogUtils.ShowDialogView(view);
        }

        internal sealed class ResourceItem
        {
            public ResourceItem(int id, string title)
            {
                Id = id;
                Title = title;
            }

            public int Id { get; }

            public string Title { get; }
        }
    }
}
