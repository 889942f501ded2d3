/*
 * Sets up a table view whose rows are ArchiveStatsEntryGridItem objects, one row per archive
 * statistics entry. The constructor adds ten columns to GridViewBinder through one fluent chain.
 * Each column reads one item property through a lambda and gets a header caption from the
 * resources, a width and a display formatter. The columns cover the image, stream type, begin and
 * end times, durations, data sizes and protected values.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class ArchiveStatsEntryGridView : BaseTableView<ArchiveStatsEntryGridItem>
    {
        public ArchiveStatsEntryGridView()
        {
            // Columns are added in the order of the chained calls. The image column passes null as
            // its caption and has width 30 with a fixed width. It is excluded from search and is
            // drawn as HTML through the ImageStore16 image collection.
            GridViewBinder
                .AddColumn(c =>
                    c.NewColumn<ArchiveStatsEntryGridItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                        .SetFixedWidth()
                        .Search(false))
                .AddColumn(c =>
                    c.NewTextColumn<ArchiveStatsEntryGridItem, RecordingStreamTypes>(
                            Properties.Resources.ArchiveStatsEntryDetailView_StreamType_FieldCaption, 200,
                            x => x.RecordingStreamType)
                        .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn(Properties.Resources.ArchiveStatsEntryDetailView_BeginDate_FieldCaption, 200,
                        (ArchiveStatsEntryGridItem x) => x.BeginTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn(Properties.Resources.ArchiveStatsEntryDetailView_EndDate_FieldCaption, 200,
                        (ArchiveStatsEntryGridItem x) => x.EndTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c =>
                    c.NewColumn(Properties.Resources.ArchiveStatsEntryDetailView_Duration_FieldCaption, 200,
                            (ArchiveStatsEntryGridItem x) => x.Duration)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(c =>
                    c.NewColumn(Properties.Resources.ArchiveStatsTableView_DataDuration_FieldName, 200,
                            (ArchiveStatsEntryGridItem x) => x.DataDuration)
                        .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(c =>
                    c.NewColumn(Properties.Resources.ArchiveStatsEntryDetailView_DataSize_FieldCaption, 100,
                            (ArchiveStatsEntryGridItem x) => x.DataSize)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(HorzAlignment.Near))
                .AddColumn(c => c.NewColumn<ArchiveStatsEntryGridItem, long?>(
                        Properties.Resources.ArchiveStatsEntryDetailView_DataSizePerDay_FieldCaption, 100,
                        x => x.DataSizePerDay)
                    .FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(HorzAlignment.Near))
                .AddColumn(c => c.NewColumn(Properties.Resources.ArchiveStatsEntryDetailView_ProtectedInterval_FieldCaption,
                        200, (ArchiveStatsEntryGridItem x) => x.ProtectedInterval)
                    .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(c =>
                    c.NewColumn(Properties.Resources.ArchiveStatsEntryDetailView_ProtectedDataSize_FieldCaption, 100,
                            (ArchiveStatsEntryGridItem x) => x.ProtectedDataSize)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(HorzAlignment.Near));
        }
    }
}
