using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of an activate-PTZ-preset action: the preset's id on the channel's camera, its
    /// title when it was picked (shown while the camera's list is not at hand) and the priority of
    /// the move.
    /// </summary>
    [Serializable]
    public class PTZPresetData
    {
        public string Preset { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public int Priority { get; set; }
    }
}
