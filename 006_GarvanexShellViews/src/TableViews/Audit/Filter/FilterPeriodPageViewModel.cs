/*
 * Edits the time range and sort order of the audit filter held by the parent FilterViewModel's
 * AuditQuery. Load reads the filter's OLE Automation dates: a zero or invalid date means an open
 * bound and turns on IsFromBeginning or IsTillNow, while the date field still gets a value. Load
 * then resets change tracking. Save converts back, storing the zero time for open bounds and
 * converting set bounds from UI to server time. ApplyPeriodCommand fills in preset ranges ending
 * now. Parent must be set before Load, Save or FirstEventDateTimeUtc are used.
 */
using System;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
	[View(typeof (FilterPeriodPageView))]
	public class FilterPeriodPageViewModel: PageViewModel
	{
		private bool _isFromBeginning;
		private bool _isTillNow;
		private bool _sortAsc;

		public FilterPeriodPageViewModel()
		{
			From = new DateTimeProperty();
			To = new DateTimeProperty();
			this.RegisterSubModel(() => From);
			this.RegisterSubModel(() => To);
			// To must be later than From only when both bounds are set; with either bound open the
			// dates aren't compared.
			To.AddValidationRule<FilterPeriodPageViewModel, DateTime>(
				() => To.Time,
				() => this,
				(x) => IsFromBeginning || IsTillNow || To.Value > From.Value,
				(x) => Properties.Resources.FilterPeriodPageViewModel_ToMustBeGreaterThanFrom
				);
			var applyPeriod = new HardCommand<Period>(
				ExecuteApplyPeriodCommand,
				(x) => true
				);
			ApplyPeriodCommand = applyPeriod;
			RegisterCommand(applyPeriod);
		}

		[NotifyPropertyChanged(false)]
		public DateTime? FirstEventDateTimeUtc
		{
			// Forwarded from Parent, so reading it before Parent is assigned throws a
			// NullReferenceException.
			get { return Parent.FirstEventDateTimeUtc; }
		}

		public ICommand ApplyPeriodCommand { get; }

		[TrackChanges(TrackChangesDetectionOptions.Deep)]
		public DateTimeProperty From
		{
			get;
			private set;
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsFromBeginning
		{
			get { return _isFromBeginning; }
			set { SetField2(ref _isFromBeginning, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsTillNow
		{
			get { return _isTillNow; }
			set { SetField2(ref _isTillNow, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool SortAsc
		{
			get { return _sortAsc; }
			[UsedImplicitly]
			set { SetField2(ref _sortAsc, value); }
		}

		public FilterViewModel Parent
		{
			get;
			set;
		}

		[TrackChanges(TrackChangesDetectionOptions.Deep)]
		public DateTimeProperty To
		{
			get;
			private set;
		}

		public override void Load()
		{
			var oldFilter = Parent.AuditQuery.Filter;

			if (oldFilter.DateFrom.FromAODate() == ConversionHelpers.ZeroTime || oldFilter.DateFrom.FromAODate() == ConversionHelpers.InvalidTime)
			{
				// An open start still gives From a value, three months before now (see
				// InitFromDate).
				From.Value = InitFromDate();
				IsFromBeginning = true;
			}
			else
			{
				From.Value = oldFilter.DateFrom.FromAODate().FromServerToUiTime();
				IsFromBeginning = false;
			}

			if (oldFilter.DateTo.FromAODate() == ConversionHelpers.ZeroTime || oldFilter.DateTo.FromAODate() == ConversionHelpers.InvalidTime)
			{
				To.Value = DateTime.Now;
				IsTillNow = true;
			}
			else
			{
				To.Value = oldFilter.DateTo.FromAODate().FromServerToUiTime();
				IsTillNow = false;
			}

			// Any stored order other than ascending, descending included, loads as SortAsc false.
			SortAsc = oldFilter.OrderBy == AuditData.AuditRecordsOrder.ByTimestampAscenging;

			// Runs after every field is set, so the values just read from the filter don't count
			// as user changes.
			ResetChanges();
		}

		public override void Save()
		{
			var filter = Parent.AuditQuery.Filter;

			// From is rounded down and To rounded up before conversion to server time, so the
			// stored range can only grow around the chosen values.
			filter.DateFrom = IsFromBeginning ? ConversionHelpers.ZeroTime.ToOADate() : From.Value.Floor().FromUiToServerTime().ToOADate();

			filter.DateTo = IsTillNow ? ConversionHelpers.ZeroTime.ToOADate() : To.Value.Ceil().FromUiToServerTime().ToOADate();

			Parent.AuditQuery.Filter.OrderBy = SortAsc ? AuditData.AuditRecordsOrder.ByTimestampAscenging : AuditData.AuditRecordsOrder.ByTimestampDecreasing;
		}

		private void ExecuteApplyPeriodCommand(Period period)
		{
			switch (period)
			{
				case Period.AllTime:
					// Both bounds become open; the dates are filled the same way Load fills them
					// for open bounds.
					To.Value = DateTime.Now;
					From.Value = InitFromDate();
					IsFromBeginning = true;
					IsTillNow = true;
					break;

				case Period.LastDay:
					To.Value = DateTime.Now;
					// Presets leave IsTillNow on, so Save stores an open end and the range runs to
					// query time rather than to the moment the preset was applied.
					From.Value = To.Value.Subtract(TimeSpan.FromDays(1));
					IsFromBeginning = false;
					IsTillNow = true;
					break;

				case Period.LastWeek:
					To.Value = DateTime.Now;
					From.Value = To.Value.Subtract(TimeSpan.FromDays(7));
					IsFromBeginning = false;
					IsTillNow = true;
					break;

				case Period.LastMonth:
					To.Value = DateTime.Now;
					// A month here is a fixed 31 days, not a calendar month: applied on 15 March
					// of a non-leap year, From lands on 12 February at the same time of day.
					From.Value = To.Value.Subtract(TimeSpan.FromDays(31));
					IsFromBeginning = false;
					IsTillNow = true;
					break;

				default:
					// Any Period value without a case here throws.
					throw new ArgumentOutOfRangeException(nameof(period));
			}
		}

		private DateTime InitFromDate()
		{
			return DateTime.Now.AddMonths(-3);
		}
	}
}
