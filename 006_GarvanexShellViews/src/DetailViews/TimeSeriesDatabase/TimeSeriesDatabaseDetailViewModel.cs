/*
 * Edits a time-series database's title, enabled flag, retention in days and write interval. Load
 * sets the four properties, then ResetChanges makes them the baseline, so loaded values are not
 * counted as edits. Save copies them back onto the database. Validation rejects a blank title, a
 * retention of 0 or less, and an interval that is zero or negative. For example, MaxDaysToKeep 0
 * fails and 1 passes.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// The details of a time-series database: title, whether it is used, how many days its records
    /// are kept and how often the servers write.
    /// </summary>
    public class TimeSeriesDatabaseDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private bool _isEnabled;
        private int _maxDaysToKeep;
        private TimeSpan _writableInterval;

        public TimeSeriesDatabaseDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // Records are kept for one day at least, and the servers write now and then, not never.
            AddValidationRule(() => MaxDaysToKeep, () => this, x => x.MaxDaysToKeep > 0,
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);
            // A TimeSpan of 00:00:00 fails this rule, and any positive interval passes.
            AddValidationRule(() => WritableInterval, () => this, x => x.WritableInterval > TimeSpan.Zero,
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int MaxDaysToKeep
        {
            get { return _maxDaysToKeep; }
            set { SetField2(ref _maxDaysToKeep, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public TimeSpan WritableInterval
        {
            get { return _writableInterval; }
            set { SetField2(ref _writableInterval, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The global:: prefix is needed because the enclosing namespace is itself named
            // TimeSeriesDatabase. A resource of any other type makes the cast throw.
            var database = (global::CentralServer.TimeSeriesDatabase)resource;
            Title = database.Title;
            IsEnabled = database.IsEnabled;
            MaxDaysToKeep = database.MaxDaysToKeep;
            WritableInterval = database.WritableInterval;
            // This runs after the setters, so the values just loaded do not count as unsaved
            // changes.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Writes back every edited value and leaves the request untouched.
            var database = (global::CentralServer.TimeSeriesDatabase)resource;
            database.Title = Title;
            database.IsEnabled = IsEnabled;
            database.MaxDaysToKeep = MaxDaysToKeep;
            database.WritableInterval = WritableInterval;
        }
    }
}
