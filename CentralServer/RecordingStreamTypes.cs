using System;

namespace CentralServer
{
    /// <summary>
    /// The streams of a channel a server records: the main stream and the sub-stream.
    /// </summary>
    [Flags]
    public enum RecordingStreamTypes
    {
        None = 0,
        Main = 1,
        Sub = 2
    }
}
