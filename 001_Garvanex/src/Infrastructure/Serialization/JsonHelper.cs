using System;
using System.Web.Script.Serialization;

namespace Garvanex.Infrastructure.Serialization
{
    /// <summary>
    /// Writes values as JSON and reads them back.
    /// </summary>
    public static class JsonHelper
    {
        public static string Serialize(object value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }

        /// <summary>
        /// Reads the JSON as a T; false, with the default T, when the text is empty or not JSON of
        /// that shape.
        /// </summary>
        public static bool TryDeserialize<T>(string json, out T value)
        {
            value = default(T);
            if (string.IsNullOrWhiteSpace(json))
            {
                return false;
            }

            try
            {
                value = new JavaScriptSerializer().Deserialize<T>(json);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
