/*
 * Page view model that edits a user calendar's date-to-day mapping as grid rows of DayItem. Load
 * casts the resource and, when a response is present, rebuilds a date-sorted snapshot and fills
 * the grid with clones of it. The page counts as changed when the grid, sorted by date, no longer
 * matches the snapshot element by element under the update comparer. Save writes the grid back as
 * a dictionary keyed by date.
 */
using Garvanex.Infrastructure.Bindings;
using CentralServer;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Filters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public sealed class DaysPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public DaysPageViewModel()
        {
            DayItems = new DaysGridViewModel();
            RegisterSubModel(() => DayItems);

            // IsChanged is the negation of CompareItems, so any difference between the grid and
            // the snapshot marks the page as changed.
            RegisterGetIsChangedDelegate(() => !CompareItems());
        }

        public DaysGridViewModel DayItems { get; private set; }

        private CentralServer.UserCalendar _resource;

        private readonly List<DayItem> _originalItems = new List<DayItem>();
        private readonly EqualityComparer _scheduleItemUpdateComparer = new EqualityComparer();

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.UserCalendar)resource;

            // Without a response, the snapshot and grid keep their previous contents, but
            // _resource is still replaced and changes are reset below.
            if (response != null)
            {
                _originalItems.Clear();

                var items = _resource.GetDayMapping()
                    .Select(x => new DayItem
                    {
                        Date = x.Key,
                        Day = x.Value
                    })
                    .OrderBy(x => x.Date);
                _originalItems.AddRange(items);

                // The clear and the adds run inside the suspension scope, which ends when the
                // using block disposes it, even if an exception is thrown.
                using (DayItems.Items.SuspendListChangedEvents())
                {
                    DayItems.Items.Clear();
                    foreach (DayItem item in _originalItems)
                    {
                        // Cloning keeps grid rows separate from the snapshot. Editing a shared row
                        // in place would change both sides, and CompareItems would never see the
                        // edit.
                        DayItems.Items.Add(item.Clone());
                    }
                }
            }

            ResetChanges();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var userCalendar = (CentralServer.UserCalendar)resource;

            // ToDictionary throws ArgumentException if two rows share a date, so duplicate dates
            // in the grid make Save fail.
            Dictionary<DateTime, int> mapping = DayItems.Items
                .OrderBy(x => x.Date)
                .ToDictionary(x => x.Date, x => x.Day);

            userCalendar.SetDayMapping(mapping);
        }

        private bool CompareItems()
        {
            // Both sides are ordered by date, the snapshot at load and the grid here, so moving
            // rows alone is not a change. Adding or removing a row alters the length and fails
            // SequenceEqual.
            return _originalItems.SequenceEqual(
                DayItems.Items.OrderBy(x => x.Date),
                _scheduleItemUpdateComparer.GetComparer<DayItem>());
        }
    }
}
