using System;

namespace CentralServer
{
    /// <summary>
    /// A video-analytics rule a camera runs (a line crossing, a zone …), known by the camera's id
    /// for it.
    /// </summary>
    [Serializable]
    public class VcaRule
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }

    /// <summary>
    /// The settings of a video-analytics event (its source is the channel): the camera rule that
    /// raises it, with the rule's title as last read.
    /// </summary>
    [Serializable]
    public class VcaEventData
    {
        public string VcaId { get; set; }

        public string VcaTitle { get; set; }
    }
}
