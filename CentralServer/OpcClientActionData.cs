using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of an OPC client action: the variable written, the type of its value and the
    /// value.
    /// </summary>
    [Serializable]
    public class OpcClientActionData
    {
        public int VariableId { get; set; }

        public TypeCode ValueType { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Reads the OPC client settings from an action's parameter blob.
    /// </summary>
    public static class OpcClientParameterHelper
    {
        public static OpcClientActionData DecodeAsOpcClientActionData(this Action action)
        {
            return ParameterHelper.Decode<OpcClientActionData>(action);
        }
    }
}
