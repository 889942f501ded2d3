using System;

namespace CentralServer
{
    /// <summary>
    /// A named block of data (an image) that a map draws.
    /// </summary>
    [Serializable]
    public class BinaryData
    {
        public string Name { get; set; }

        public byte[] Data { get; set; }
    }
}
