using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// A recording schedule: which recording profile is active when.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.RecordingSchedule)]
    public class RecordingSchedule : Resource
    {
        /// <summary>
        /// The schedule's slots.
        /// </summary>
        public List<RecordingScheduleItem> Items { get; set; } = new List<RecordingScheduleItem>();

        public override object Clone()
        {
            var clone = (RecordingSchedule)base.Clone();
            clone.Items = Items.Select(x => x.Clone()).ToList();
            return clone;
        }
    }
}
