using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// What names a server object: its id and its object type. Equal when both are.
    /// </summary>
    public struct CsId
    {
        public CsId(int id, CSObjectTypes objectType)
        {
            Id = id;
            ObjectType = objectType;
        }

        public int Id { get; }

        public CSObjectTypes ObjectType { get; }
    }
}
