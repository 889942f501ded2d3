using Newtonsoft.Json;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// Writes objects as JSON for the log (their public fields and properties).
    /// </summary>
    public sealed class Serializer
    {
        public static Serializer Default { get; } = new Serializer();

        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
