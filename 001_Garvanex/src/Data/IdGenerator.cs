using System.Threading;

namespace Garvanex.Data
{
    /// <summary>
    /// Hands out the temporary ids of new objects: -1, -2, … The server replaces them with stored
    /// ids when an update adds the objects.
    /// </summary>
    public class IdGenerator
    {
        private int _lastId;

        public int GetNextId()
        {
            return Interlocked.Decrement(ref _lastId);
        }
    }
}
