using System;

namespace CentralServer
{
    /// <summary>
    /// How a variable's value is compared with a variable-condition event's value.
    /// </summary>
    public enum VariableConditionOperator
    {
        Equal = 0,
        NotEqual = 1,
        Less = 2,
        LessOrEqual = 3,
        Greater = 4,
        GreaterOrEqual = 5,
    }

    /// <summary>
    /// The type a variable-condition event's value is read as.
    /// </summary>
    public enum VariableValueType
    {
        Integer = 0,
        Double = 1,
        Boolean = 2,
        String = 3,
    }

    /// <summary>
    /// The settings of a variable-condition event (its source is the variable): raised when the
    /// variable's value compares with Value as Operator says, Value read as ValueType.
    /// </summary>
    [Serializable]
    public class VariableConditionEventData
    {
        public VariableConditionOperator Operator { get; set; }

        public VariableValueType ValueType { get; set; }

        public string Value { get; set; }
    }
}
