/*
 * Builds the audit filter editor: one navigation group with six items, each paired with a page
 * whose Parent points back here and registered as a sub-model. AuditQuery is shared by the pages
 * and must be assigned before loading, since the Loading handler reads its filter. Items, Pages
 * and the typed page properties are reached by position, so the order of the Add calls matters.
 * UpdateFirstRecordTime asks for the oldest audit record of the selected database and server and
 * publishes its time, cancelling any earlier request; ResetQueryCommand writes default query
 * settings and reloads.
 */
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Controls.NavBar;

using Garvanex.Data;
using Garvanex.Views;
using Garvanex.Infrastructure.Bindings;
using System;
using System.Diagnostics;
using Garvanex.Shell.Helpers;
using ConversionHelpers = Garvanex.Shell.Helpers.ConversionHelpers;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
	public class FilterViewModel: MultiPageViewModel
	{
		private CancellationToken _cancellationToken;
		/// <summary>
		/// Source of the lookup in progress, or null; Closing cancels it.
		/// </summary>
		private CancellationTokenSource _cancellationTokenSource;

		public FilterViewModel()
		{
			_cancellationTokenSource = new CancellationTokenSource();
			Groups.Add(new NavBarGroupViewModel
			{
				Image = Images.icon_16_assign,
				Text = Properties.Resources.FilterViewModel_Filter
			});

			Items.Add(new NavBarItemViewModel
			{
				Text = Properties.Resources.FilterView_FilterSetPeriod_Text,
				Image = Images.icon_16_assign,
				Group = Groups[0],
				Value = PageType.FilterPeriod
			});
			Pages.Add(new FilterPeriodPageViewModel
			{
				NavBarItem = Items[0],
				Parent = this
			});

			Items.Add(new NavBarItemViewModel
			{
				Text = Properties.Resources.FilterView_FilterSelectEvents_Text,
				Image = ImageHelper.GetImage16(ImageType.Events),
				Group = Groups[0],
				Value = PageType.FilterEvents
			});
			Pages.Add(new FilterEventsPageViewModel
			{
				NavBarItem = Items[1],
				Parent = this
			});

			Items.Add(new NavBarItemViewModel
			{
				Text = Properties.Resources.FilterView_FilterSelectServers_Text,
				Image = ImageHelper.GetImage16(ImageType.Server),
				Group = Groups[0],
				Value = PageType.FilterServers
			});
			Pages.Add(new FilterServersPageViewModel
			{
				NavBarItem = Items[2],
				Parent = this
			});

			Items.Add(new NavBarItemViewModel
			{
				Text = Properties.Resources.FilterView_FilterSelectUsers_Text,
				Image = ImageHelper.GetImage16(ImageType.SystemUser),
				Group = Groups[0],
				Value = PageType.FilterUsers
			});
			Pages.Add(new FilterUsersPageViewModel
			{
				NavBarItem = Items[3],
				Parent = this
			});

			Items.Add(new NavBarItemViewModel
			{
				Text = Properties.Resources.FilterView_FilterSelectResources_Text,
				Image = ImageHelper.GetImage16(ImageType.DisplayItem),
				Group = Groups[0],
				Value = PageType.FilterResources
			});
			Pages.Add(new FilterResourcesPageViewModel
			{
				NavBarItem = Items[4],
				Parent = this
			});

			Items.Add(new NavBarItemViewModel
			{
				Text = Properties.Resources.FilterView_FilterSelectSource_Text,
				Image = ImageHelper.GetImage16(ImageType.PlayerFunctionality),
				Group = Groups[0],
				Value = PageType.FilterDatabase
			});
			Pages.Add(new FilterDatabasePageViewModel
			{
				NavBarItem = Items[5],
				Parent = this
			});

			// These indices follow the Add order above: the period page is first, the database
			// page sixth.
			FilterDatabasePageViewModel = (FilterDatabasePageViewModel)Pages[5];
			FilterPeriodPageViewModel = (FilterPeriodPageViewModel)Pages[0];

			//Register
			foreach (var page in Pages)
			{
				// Each page's sub-model key is the name of its PageType value, for example
				// "FilterPeriod".
				RegisterSubModel(page.NavBarItem.Value.ToString(), page);
			}

			var resetQuery = new HardCommand(
				ExecuteResetQueryCommand
				);
			ResetQueryCommand = resetQuery;
			RegisterCommand(resetQuery);

			Loading += FilterViewModel_Loading;
		}

		public FilterDatabasePageViewModel FilterDatabasePageViewModel { get; }

		public FilterPeriodPageViewModel FilterPeriodPageViewModel { get; }

		public AuditQuery AuditQuery { get; set; }

		[NotifyPropertyChanged(false)]
		public DateTime? FirstEventDateTimeUtc { get; set; }

		public ICommand ResetQueryCommand { get; }

		public override bool Closing(bool result)
		{
			// Cancelling turns a pending lookup into the DateTime.MinValue result.
			_cancellationTokenSource?.Cancel();
			_cancellationTokenSource = null;
			return base.Closing(result);
		}

		/// <summary>
		/// An async void method: callers can't await it, and the result reaches views only through
		/// FirstEventDateTimeUtc and the Update calls.
		/// </summary>
		public async void UpdateFirstRecordTime()
		{
			// Starting a new lookup cancels the previous one, whose own await then returns null.
			_cancellationTokenSource?.Cancel();
			var cancellationTokenSource = new CancellationTokenSource();
			_cancellationTokenSource = cancellationTokenSource;

			// Null means the lookup is still running; Update shows that state before the await.
			FirstEventDateTimeUtc = null;
			Update();
			try
			{
				var firstEventDateTimeUtc = await GetFirstRecordTimeAsync(cancellationTokenSource.Token);
				// DateTime.MinValue stands for no record found or a failed or cancelled lookup,
				// kept apart from null, which means still loading.
				FirstEventDateTimeUtc = firstEventDateTimeUtc ?? DateTime.MinValue;
			}
			catch
			{
				FirstEventDateTimeUtc = DateTime.MinValue;
			}
			finally
			{
				_cancellationTokenSource = null;
			}
			Update();
		}

		private void ExecuteResetQueryCommand()
		{
			AuditQuery.Filter.Events.Clear();
			// Both dates become the invalid time, which the period page's Load reads as open
			// bounds.
			AuditQuery.Filter.DateFrom = AuditQuery.Filter.DateTo = ConversionHelpers.InvalidTime.ToOADate();
			AuditQuery.Filter.Resources.Clear();
			AuditQuery.Filter.Servers.Clear();
			AuditQuery.Filter.Users.Clear();
			AuditQuery.Filter.OrderBy = AuditData.AuditRecordsOrder.ByTimestampAscenging;
			AuditQuery.Database = AuditData.SourceDatabase.CurrentDatabase;
			// Falls back to server id 0 when there is no current session or it has no server.
			AuditQuery.ServerId = Globals.CurrentSession?.Server?.Id ?? 0;
			Load();
		}

		/// <summary>
		/// Runs on each load: the servers item is shown only with the Juniper feature, and the
		/// users item only when the filter's Classes contain 3.
		/// </summary>
		private void FilterViewModel_Loading(object sender, EventArgs e)
		{
			((NavBarItemViewModel)Items[2]).IsVisible = Globals.Features.Contains(Feature.Juniper);
			((NavBarItemViewModel)Items[3]).IsVisible = AuditQuery.Filter.Classes.Contains(3);
		}

		private async Task<DateTime?> GetFirstRecordTimeAsync(CancellationToken cancellationToken = default)
		{
			// Cancellation and every other exception are caught below and become a null result.
			try
			{
				// Debug.Assert checks only in debug builds; otherwise a null Database goes into
				// the query unchanged.
				Debug.Assert(FilterDatabasePageViewModel.Database.HasValue);
				// A one-record query sorted by ascending timestamp, built without the user's
				// filter, returns just the oldest record of the chosen database and server.
				var auditQuery = new AuditQuery
				{
					Database = FilterDatabasePageViewModel.Database,
					ServerId = FilterDatabasePageViewModel.ServerId,
					Filter = new AuditData.AuditRecordsFilter
					{
						RecordLimit = 1,
						OrderBy = AuditData.AuditRecordsOrder.ByTimestampAscenging
					}
				};
				var result = await auditQuery.GetAuditRecordsResultAsync(cancellationToken);
				var firstAuditRecord = result.AuditRecords?.FirstOrDefault();
				if (firstAuditRecord == null)
					return null;
				// The record timestamp is an OLE Automation date in server time and is converted
				// to UI time.
				return firstAuditRecord.Timestamp.FromAODate().FromServerToUiTime();
			}
			catch
			{
				return null;
			}
		}
	}
}
