using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of a variable-condition event: its source is the variable, raised when the
    /// variable's value compares with the value given (read as the value type) as the operator says.
    /// </summary>
    public class VariableConditionEventDetailViewModel : EventDetailViewModel
    {
        private VariableConditionOperator _operator;
        private string _value;
        private VariableValueType _valueType;

        public VariableConditionEventDetailViewModel() : base(EventTypes.VariableCondition, UseOption.Required)
        {
            Validation |= ValidationType.Cached;
            // The value must read as the chosen type.
            AddValidationRule(() => Value, () => this,
                x => IsValueOfType(x.Value, x.ValueType),
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
        }

        public IList<VariableConditionOperator> Operators { get; } = Enum.GetValues(typeof(VariableConditionOperator)).Cast<VariableConditionOperator>().ToList();

        public IList<VariableValueType> ValueTypes { get; } = Enum.GetValues(typeof(VariableValueType)).Cast<VariableValueType>().ToList();

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VariableConditionOperator Operator { get => _operator; set => SetField2(ref _operator, value); }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public VariableValueType ValueType { get => _valueType; set => SetField2(ref _valueType, value); }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Value { get => _value; set => SetField2(ref _value, value); }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;

            // A stored event of another type is not this page's.
            if (!resource.IsNew() && evt.EventType != MyEventType) return;

            base.Load(resource, response);
            var data = evt.EventType == MyEventType ? ParameterHelper.Decode<VariableConditionEventData>(evt) : new VariableConditionEventData();
            Operator = data.Operator;
            ValueType = data.ValueType;
            Value = data.Value;

            // Loaded values are not user edits.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            new VariableConditionEventData { Operator = Operator, ValueType = ValueType, Value = Value }.Encode(resource);
        }

        protected override string GenerateTitle()
        {
            return string.Format(Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, GetSource()?.Title, MyEventType.GetDisplayName());
        }

        /// <summary>
        /// Whether the text reads as a value of the type (invariant culture); any text is a string.
        /// </summary>
        private static bool IsValueOfType(string text, VariableValueType type)
        {
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            switch (type)
            {
                case VariableValueType.Integer:
                    return long.TryParse(text, System.Globalization.NumberStyles.Integer, culture, out _);
                case VariableValueType.Double:
                    return double.TryParse(text, System.Globalization.NumberStyles.Float, culture, out _);
                case VariableValueType.Boolean:
                    return bool.TryParse(text, out _);
                default:
                    return text != null;
            }
        }
    }
}
