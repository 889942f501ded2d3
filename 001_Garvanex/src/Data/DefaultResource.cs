using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// A resource the client makes up to stand for a choice that is no stored object ("none",
    /// "any"): it carries an object type, a resource type, a title and an id, and is never saved.
    /// </summary>
    public class DefaultResource : IResource
    {
        private readonly CSObjectTypes _objectType;
        private readonly ResourceType _type;

        public DefaultResource(CSObjectTypes objectType, ResourceType type, string title, int id = 0)
        {
            _objectType = objectType;
            _type = type;
            Title = title;
            Id = id;
        }

        public int Id { get; set; }

        public string Title { get; set; }

        public int FolderId { get; set; }

        public CSObjectTypes ObjectType
        {
            get { return _objectType; }
        }

        public ResourceType Type
        {
            get { return _type; }
        }

        public bool IsSystemObject
        {
            get { return false; }
        }

        public bool IsNew()
        {
            return Id <= 0;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
