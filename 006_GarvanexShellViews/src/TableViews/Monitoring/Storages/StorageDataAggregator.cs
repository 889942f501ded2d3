/*
 * Merges the per-stream archive statistics of one storage into one summary record per recording
 * stream type. Aggregate walks every stream of every channel and looks up the record for that
 * stream's type, creating it on first use. It then widens the record's time range and adds the
 * stream's quantities to the record's running totals. StoragesTableItem calls it lazily when its
 * StorageData property is first read.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using CentralServer.ArchiveStatistic;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class StorageDataAggregator
    {
        /// <summary>
        /// Returns an empty dictionary when the storage has no channels or streams. Streams of the
        /// same type on different channels all feed one entry.
        /// </summary>
        public Dictionary<RecordingStreamTypes, AggregatedStorageData> Aggregate(Storage storage)
        {
            var aggregatedStorageData = new Dictionary<RecordingStreamTypes, AggregatedStorageData>();
            foreach (var channel in storage.Channels)
                foreach (var stream in channel.Streams)
                {
                    // Creates the entry with StreamType set the first time a type is seen, so the
                    // checks below always have a record to update.
                    var streamData = aggregatedStorageData.GetOrCreate(stream.Type,
                        () => new AggregatedStorageData
                                  {
                            StreamType = stream.Type
                        });

                    var aoBeginTime = ConversionHelpers.FromAODate(stream.BeginTime);
                    // The record keeps the earliest valid begin time. For begin times of 10:00 and
                    // 09:00, the second stream lowers BeginTime to 09:00. Dates that
                    // IsInvalidOrZero rejects are skipped so they never become the minimum.
                    if (!ConversionHelpers.IsInvalidOrZero(aoBeginTime) && (!streamData.BeginTime.HasValue || aoBeginTime < streamData.BeginTime))
                        streamData.BeginTime = aoBeginTime;

                    var aoEndTime = ConversionHelpers.FromAODate(stream.EndTime);
                    // In the same way, the record keeps the latest valid end time.
                    if (!ConversionHelpers.IsInvalidOrZero(aoEndTime) && (!streamData.EndTime.HasValue || aoEndTime > streamData.EndTime))
                        streamData.EndTime = aoEndTime;

                    // Each stream's Duration is summed into DataDuration. Zero or negative values
                    // are skipped, so they never lower the total.
                    if (stream.Duration > TimeSpan.Zero)
                        streamData.DataDuration = streamData.DataDuration + stream.Duration;

                    if (stream.SampleCount > 0)
                        streamData.SampleCount = streamData.SampleCount + stream.SampleCount;

                    if (stream.DataSize > 0)
                        streamData.DataSize = streamData.DataSize + stream.DataSize;

                    if (stream.ProtectedDataSize > 0)
                        streamData.ProtectedDataSize = streamData.ProtectedDataSize + stream.ProtectedDataSize;

                    // SampleCount, DataSize, ProtectedDataSize and ProtectedInterval are each
                    // summed only from positive values.
                    if (stream.ProtectedInterval > 0)
                        streamData.ProtectedInterval = streamData.ProtectedInterval + stream.ProtectedInterval;
                }

            return aggregatedStorageData;
        }
    }
}
