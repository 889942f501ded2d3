using System;

namespace Garvanex.Infrastructure.Exceptions
{
    /// <summary>
    /// An error of the program's own rules whose message is meant for the user.
    /// </summary>
    [Serializable]
    public class GarvanexException : Exception
    {
        public GarvanexException(string message)
            : base(message)
        {
        }

        public GarvanexException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected GarvanexException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
