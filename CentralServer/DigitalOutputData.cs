using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a control-digital-output action: the output and the mode it is switched
    /// to, by id, with their titles when they were picked.
    /// </summary>
    [Serializable]
    public class DigitalOutputData
    {
        public string Id { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string ModeId { get; set; } = string.Empty;

        public string ModeTitle { get; set; } = string.Empty;
    }
}
