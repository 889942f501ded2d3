using System;

namespace CentralServer
{
    /// <summary>
    /// A named resource of the server. Also used on its own as a placeholder that carries only an
    /// id and a title.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.NIObjTyp_Resource)]
    public class Resource : CSObject, IResource
    {
        public string Title { get; set; }

        public int FolderId { get; set; }

        public virtual ResourceType Type
        {
            get { return ResourceType.None; }
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
