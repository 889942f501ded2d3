using System;

namespace CentralServer
{
    /// <summary>
    /// A video wall: monitors that show channels to operators together.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.VideoWall)]
    public class VideoWall : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.VideoWall; }
        }
    }
}
