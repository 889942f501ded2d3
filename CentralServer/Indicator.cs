using System;

namespace CentralServer
{
    /// <summary>
    /// An indicator that holds the value of an analog signal, as read from a sensor.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Indicator)]
    public class Indicator : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Indicator; }
        }
    }
}
