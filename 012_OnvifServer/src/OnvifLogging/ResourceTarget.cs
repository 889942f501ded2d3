/*
 * NLog target that keeps a bounded in-memory log for each integer resource id, taken from the
 * ResourceId scope property of each event. A log exists only after StartLog for that id; events
 * for unknown ids, or without an int ResourceId, are dropped. Each ResourceLog counts its users
 * and trims its oldest entries to stay within a character budget derived from MaxSize. It also
 * numbers entries with a running index, so readers fetch only what is new through TryGetLog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace OnvifLogging;


[Target("resource")]
public sealed class ResourceTarget : TargetWithContext
{
    public static readonly string IdPropertyName = "ResourceId";

    /// <summary>
    /// Nothing removes entries from this dictionary; RemoveLog only clears a log's contents.
    /// </summary>
    private readonly ConcurrentDictionary<int, ResourceLog> _logs = new();

    public ResourceTarget()
    {
        MaxSize = 1024 * 1024;
    }

    public ResourceTarget(string name) : this()
    {
        Name = name;
    }

    /// <summary>
    /// Read when a ResourceLog is created; later changes do not resize existing logs.
    /// </summary>
    public int MaxSize { get; set; }

    public void RemoveLog(int id)
    {
        // Decrements the use count and clears the entries once no users remain; the running index
        // is kept.
        if (_logs.TryGetValue(id, out var log))
        {
            log.Release(true);
        }
    }

    public void StartLog(int id)
    {
        // Creates the log on the first start and counts each start, so two StartLog calls need two
        // RemoveLog calls before the log is cleared.
        _logs.GetOrAdd(id, _ => new ResourceLog(this)).Use();
    }

    public bool TryGetLog(int id, long startFrom, out List<string> entries, out long timeStamp)
    {
        entries = null;
        timeStamp = 0;
        // Returns false for an unknown id, or when nothing has been written yet (index still 0).
        if (!_logs.TryGetValue(id, out var log)) return false;

        // The returned index is the startFrom value for the caller's next read.
        timeStamp = log.GetEntries(startFrom, out entries);
        return timeStamp != 0;
    }

    protected override void Write(LogEventInfo logEvent)
    {
        // Errors while rendering or storing are swallowed, so a logging call never throws to its
        // caller.
        try
        {
            var context = GetContextProperties(logEvent);
            if (context == null) return;
            if (!context.TryGetValue(IdPropertyName, out var id)) return;

            // A ResourceId pushed as another type, such as the string "5", is ignored.
            if (!(id is int intId))
                return;

            if (!_logs.TryGetValue(intId, out var log))
                return;

            log.Write(RenderLogEvent(Layout, logEvent));
        }
        catch
        {
            // ignored
        }
    }

    private class ResourceLog
    {
        /// <summary>
        /// Each character is counted as two bytes, so a 1 MiB MaxSize allows 524,288 characters.
        /// </summary>
        private static readonly int CharSize = 2;
        private readonly int _maxCharCount;
        private readonly List<string> _entries = new();
        private long _charsCount;
        /// <summary>
        /// Counts every entry ever written, including trimmed ones; readers use it as a position.
        /// </summary>
        private long _index;
        private int _useCount;

        public ResourceLog(ResourceTarget target)
        {
            _maxCharCount = target.MaxSize / CharSize;
        }

        public void Clear()
        {
            lock (_entries)
            {
                _entries.Clear();
                _charsCount = 0;
            }
        }

        public long GetEntries(long start, out List<string> entries)
        {
            lock (_entries)
            {
                entries = null;
                // Count is the number of entries the caller has not seen. With index 14 and start
                // 10, the last 4 are returned. If fewer than 4 are retained, all are returned. A
                // start beyond the index returns everything.
                var count = _index - start;
                if (count == 0)
                {
                    entries = new List<string>();
                }
                else if (count < 0)
                {
                    entries = _entries.ToList();
                }
                else
                {
                    if (count > _entries.Count)
                        count = _entries.Count;

                    var from = (int) (_entries.Count - count);
                    if (from < 0) from = 0;
                    var length = _entries.Count - from;

                    entries = _entries.GetRange(from, length).ToList();
                }

                return _index;
            }
        }

        public void Release(bool clear)
        {
            lock (_entries)
            {
                _useCount--;

                // Clears only when asked and no users remain; a count below zero, from more
                // releases than uses, also clears.
                if (_useCount <= 0 & clear)
                {
                    // Clear takes the same lock again, which Monitor allows on the same thread.
                    Clear();
                }
            }
        }

        public void Use()
        {
            lock (_entries)
            {
                _useCount++;
            }
        }

        public void Write(string text)
        {
            // A zero budget (MaxSize below 2) stores nothing and leaves the index unchanged.
            if (_maxCharCount == 0) return;
            lock (_entries)
            {
                _index++;
                _entries.Add(text);
                _charsCount += text.Length;

                int index;
                // Drops the oldest entries until the total fits, always keeping the newest one
                // even if it alone exceeds the budget. For example, with a budget of 10 and
                // entries of 6 and 5 characters, the total is 11; dropping the first leaves 5.
                for (index = 0; _charsCount > _maxCharCount && index < _entries.Count - 1; index++)
                {
                    _charsCount -= _entries[index].Length;
                }

                if (index > 0)
                {
                    _entries.RemoveRange(0, index);
                }
            }
        }
    }
}
