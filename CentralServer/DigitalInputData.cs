using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a digital input event: the input and the mode (state change) that raises
    /// the event, by id, with their titles when they were picked.
    /// </summary>
    [Serializable]
    public class DigitalInputData
    {
        public string Id { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string ModeId { get; set; } = string.Empty;

        public string ModeTitle { get; set; } = string.Empty;
    }
}
