using System.Web.Script.Serialization;

namespace Garvanex.Infrastructure.Serialization
{
    public static class CloneExtensions
    {
        /// <summary>
        /// A deep copy made by writing the value as JSON and reading it back: edits of the copy
        /// leave the value untouched.
        /// </summary>
        public static T CloneBySerialization<T>(this T value)
        {
            var serializer = new JavaScriptSerializer();
            return serializer.Deserialize<T>(serializer.Serialize(value));
        }
    }
}
