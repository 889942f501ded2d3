using System;

namespace CentralServer
{
    /// <summary>
    /// A subject of recognition; the object type of every kind of subject.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Subject)]
    public abstract class Subject : Resource
    {
    }
}
