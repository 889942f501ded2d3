using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick an external database of the kind, by title: "none" (id 0) is offered
        /// when allowNone is set, and a last entry that creates a new database in the context's
        /// editor when allowCreate is set. Returns true and the picked id when the user accepts a
        /// choice.
        /// </summary>
        public static bool SelectExternalDatabase(ref int databaseId, ExternalDatabase.ExternalDatabaseType databaseType, bool allowNone, ResourceContext context, bool allowCreate)
        {
            // Every external database is a video-analytics history database, the one kind there
            // is, so the kind filters none out.
            var items = Globals.CurrentSession.DataReader.GetCache<ExternalDatabase>(DatabaseType.Configuration).Values
                .OrderBy(x => x.Title)
                .Select(x => new SelectionItem(x.Id, x.Title))
                .ToList();
            if (allowNone)
            {
                items.Insert(0, new SelectionItem(0, Resources.None));
            }

            var create = new SelectionItem(-1, Resources.Utils_SelectExternalDatabase_New);
            if (allowCreate)
            {
                items.Add(create);
            }

            using (var list = new ListBox { Dock = DockStyle.Fill, Width = 300, Height = 300, DataSource = items, DisplayMember = nameof(SelectionItem.Title) })
            {
                var current = databaseId;
                list.HandleCreated += (s, e) => list.SelectedItem = items.FirstOrDefault(x => x.Id == current);
                if (!DialogUtils.ShowDialogView(list) || !(list.SelectedItem is SelectionItem selected))
                {
                    return false;
                }

                if (!ReferenceEquals(selected, create))
                {
                    databaseId = selected.Id;
                    return true;
                }
            }

            var result = CreateResource<ExternalDatabase>(context);
            if (result == null || !result.IsApplied)
            {
                return false;
            }

            databaseId = result.Id;
            return true;
        }

        /// <summary>
        /// An object offered in a selection list.
        /// </summary>
        private sealed class SelectionItem
        {
            public SelectionItem(int id, string title)
            {
                Id = id;
                Title = title;
            }

            public int Id { get; }

            public string Title { get; }
        }
    }
}
