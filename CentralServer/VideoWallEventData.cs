using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a video wall event: the screen and viewport watched (-1: any), the object
    /// shown on them and the mode.
    /// </summary>
    [Serializable]
    public class VideoWallEventData
    {
        public int ScreenId { get; set; } = -1;

        public int ViewPortId { get; set; } = -1;

        public int ObjectId { get; set; }

        public VideoWallEventMode Mode { get; set; }
    }
}
