// Stand-in for Ri.Serialization.MsgPackSerializer (the RPC library's MessagePack helpers), over the MessagePack package.
using MessagePack;

namespace Ri.Serialization
{
    /// <summary>
    /// Writes and reads the scalar values of a hand-written MessagePack layout: nil, ints, bools
    /// and strings (a null string is written as nil and read back as null).
    /// </summary>
    public static class MsgPackSerializer
    {
        public static void SerializeNil(ref MessagePackWriter writer)
        {
            writer.WriteNil();
        }

        public static void Serialize(ref MessagePackWriter writer, int value)
        {
            writer.Write(value);
        }

        public static void Serialize(ref MessagePackWriter writer, bool value)
        {
            writer.Write(value);
        }

        public static void Serialize(ref MessagePackWriter writer, string value)
        {
            writer.Write(value);
        }

        /// <summary>
        /// Consumes the next value and returns true when it is nil; leaves any other value unread.
        /// </summary>
        public static bool IsNilRead(ref MessagePackReader reader)
        {
            return reader.TryReadNil();
        }

        public static void Deserialize(ref MessagePackReader reader, out int value)
        {
            value = reader.ReadInt32();
        }

        public static void Deserialize(ref MessagePackReader reader, out bool value)
        {
            value = reader.ReadBoolean();
        }

        public static void Deserialize(ref MessagePackReader reader, out string value)
        {
            value = reader.ReadString();
        }
    }
}
