using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AuditData;
using CentralServer.Audit;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Data.AuditRecords;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    /// <summary>
    /// A row of an audit journal table: one record of the server's journal, with the fields its
    /// event shows formatted by the audit record formatter.
    /// </summary>
    public class AuditRecordTableItem
    {
        public AuditRecordTableItem(AuditRecord record)
        {
            Record = record;
            Time = ConversionHelpers.DoubleToDate(record.Timestamp).FromServerToUiTime();
            var names = AuditRecordFormatter.Default.FormatNames(record);
            var values = AuditRecordFormatter.Default.FormatValues(record, Globals.Formatters.AuditRecordFormatterHelper);
            // "Label: value" of each field the event shows, in the event's order; empty values are left out.
            Details = string.Join("; ", names.Where(x => !string.IsNullOrEmpty(values[x.Key])).Select(x => x.Value + ": " + values[x.Key]));
        }

        public AuditRecord Record { get; }

        public DateTime Time { get; }

        public EventType EventId => Record.EventId;

        /// <summary>
        /// The fields of the record's event, each as "label: value".
        /// </summary>
        public string Details { get; }

        public int ServerId => Record.ServerId;

        public string UserName => Record.UserName;

        public int Result => Record.Result;
    }

    /// <summary>
    /// A read-only table of the records of the server's audit journal that one view lists, newest
    /// first until the user filters them otherwise.
    /// </summary>
    public abstract class AuditJournalTableViewModel : BaseTableViewModel<AuditRecordTableItem>
    {
        /// <summary>
        /// A table of the records of a class (<see cref="AuditRecordClasses"/>) of the current
        /// database of the session's server.
        /// </summary>
        protected AuditJournalTableViewModel(int recordClass)
        {
            Query = new AuditQuery
            {
                Database = SourceDatabase.CurrentDatabase,
                ServerId = Globals.CurrentSession?.Server?.Id ?? 0,
                Filter = { OrderBy = AuditRecordsOrder.ByTimestampDecreasing, Classes = { recordClass } }
            };
            Actions.Add(new UserAction(ExecuteFilterCommand)
            {
                Text = Resources.FilterViewModel_Filter,
                Image = Images.icon_16_search_active
            });
        }

        /// <summary>
        /// The query whose records the table lists; the filter action edits it.
        /// </summary>
        public AuditQuery Query { get; }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var result = await Query.GetAuditRecordsResultAsync(cancellationToken);
            return new GetDataResponse(result.AuditRecords.Select(x => new AuditRecordTableItem(x)).ToList());
        }

        protected override object GetItemKey(AuditRecordTableItem item)
        {
            return item.Record.Id;
        }

        /// <summary>
        /// Opens the filter dialog on the table's query; the records are read again after OK.
        /// </summary>
        private async void ExecuteFilterCommand()
        {
            var dialog = new FilterMultiPageDialogViewModel();
            dialog.FilterViewModel.AuditQuery = Query;
            dialog.FilterViewModel.Load();
            if (DialogUtils.ShowDialogView(new FilterView { ViewModel = dialog }).IsSuccess)
            {
                await RefreshAsync();
            }
        }
    }

    /// <summary>
    /// Renders an audit journal table: the record's time, event, server, user, result and details.
    /// </summary>
    public abstract class AuditJournalTableView<TViewModel> : TableView<AuditRecordTableItem, TViewModel>
        where TViewModel : AuditJournalTableViewModel
    {
        protected AuditJournalTableView()
        {
            GridViewBinder
                .AddColumn(c => c.NewTextColumn<AuditRecordTableItem, DateTime>(Resources.AuditJournalTableView_TimeColumn_Caption, 150, x => x.Time)
                                 .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, EventType>(Resources.AuditJournalTableView_EventColumn_Caption, 150, x => x.EventId)
                                 .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, int>(Resources.AuditJournalTableView_ServerColumn_Caption, 150, x => x.ServerId)
                                 .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, string>(Resources.AuditJournalTableView_UserColumn_Caption, 150, x => x.UserName)
                                 .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, int>(Resources.AuditJournalTableView_ResultColumn_Caption, 200, x => x.Result)
                                 .FormatWith(Globals.Formatters.ResultFormatter))
                .AddColumn(c => c.NewTextColumn<AuditRecordTableItem, string>(Resources.AuditJournalTableView_DetailsColumn_Caption, 400, x => x.Details));
        }
    }
}
