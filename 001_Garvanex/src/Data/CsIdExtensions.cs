using CentralServer;

namespace Garvanex.Data
{
    public static class CsIdExtensions
    {
        /// <summary>
        /// The id and object type that name the object.
        /// </summary>
        public static CsId GetCsId(this ICSObject csObject)
        {
            return new CsId(csObject.Id, csObject.ObjectType);
        }
    }
}
