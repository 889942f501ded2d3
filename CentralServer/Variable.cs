using System;

namespace CentralServer
{
    /// <summary>
    /// A variable that holds the value of a digital signal or an analog output.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Variable)]
    public class Variable : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Variable; }
        }

        /// <summary>
        /// The server that keeps the variable's value.
        /// </summary>
        public int ServerId { get; set; }
    }
}
