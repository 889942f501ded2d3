using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer.Audit;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    /// <summary>
    /// A row of an audit journal table: one record of the server's journal.
    /// </summary>
    public class AuditRecordTableItem
    {
        public AuditRecordTableItem(AuditRecord record)
        {
            Record = record;
            Time = ConversionHelpers.DoubleToDate(record.Timestamp).FromServerToUiTime();
        }

        public AuditRecord Record { get; }

        public DateTime Time { get; }

        public int ServerId => Record.ServerId;

        public string UserName => Record.UserName;

        public int Result => Record.Result;
    }

    /// <summary>
    /// A read-only table of the records of the server's audit journal that one view lists, newest
    /// first.
    /// </summary>
    public abstract class AuditJournalTableViewModel : BaseTableViewModel<AuditRecordTableItem>
    {
        /// <summary>
        /// Whether the table lists the record.
        /// </summary>
        protected abstract bool Lists(AuditRecord record);

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var records = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetAuditRecords(), cancellationToken);
            return new GetDataResponse(records.Where(Lists).OrderByDescending(x => x.Timestamp).ThenByDescending(x => x.Id)
                                              .Select(x => new AuditRecordTableItem(x)).ToList());
        }

        protected override object GetItemKey(AuditRecordTableItem item)
        {
            return item.Record.Id;
        }
    }

    /// <summary>
    /// Renders an audit journal table: the record's time, server, user and result.
    /// </summary>
    public abstract class AuditJournalTableView<TViewModel> : TableView<AuditRecordTableItem, TViewModel>
        where TViewModel : AuditJournalTableViewModel
    {
        protected AuditJournalTableView()
        {
            GridViewBinder
                .AddColumn(c => c.NewTextColumn<AuditRecordTableItem, DateTime>(Resources.AuditJournalTableView_TimeColumn_Caption, 150, x => x.Time)
                                 .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, int>(Resources.AuditJournalTableView_ServerColumn_Caption, 150, x => x.ServerId)
                                 .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, string>(Resources.AuditJournalTableView_UserColumn_Caption, 150, x => x.UserName)
                                 .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<AuditRecordTableItem, int>(Resources.AuditJournalTableView_ResultColumn_Caption, 200, x => x.Result)
                                 .FormatWith(Globals.Formatters.ResultFormatter));
        }
    }
}
