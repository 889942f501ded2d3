using System.IO;

namespace Garvanex.Infrastructure.Service
{
    /// <summary>
    /// Small helpers of streams and data.
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// The rest of the stream, from its position to its end, as an array.
        /// </summary>
        public static byte[] CopyToArray(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
