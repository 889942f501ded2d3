/*
 * Edits an OPC client action: the variable it writes, the TypeCode of the value, and the value
 * itself as a string, which are encoded together as OpcClientActionData into the action. The
 * variable is held by id in a ResourceReference that also carries a display title and icon. That
 * reference is set only through SetVariable, which also shows the value field once a variable is
 * chosen. Change tracking follows the variable id, the value string and the private type field,
 * not the reference or parameter objects.
 */
using System;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// The page of an OPC client action: the OPC client (the target), the variable it writes, the
    /// type of the variable's value and the value written.
    /// </summary>
    public class OpcClientActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// String is the default type, the same one Load uses for a new action of another type.
        /// </summary>
        private TypeCode _valueType = TypeCode.String;

        public OpcClientActionDetailViewModel()
            : base(ActionTypes.OpcClientAction, UseOption.Required)
        {
            VariableId = new ResourceReference();
            Parameter1 = new ValueParameter { Caption = Resources.OpcClientActionDetailViewModel_Value_Caption };
            // The inner Id and Value are tracked, since the VariableId and Parameter1 objects
            // themselves never change after construction.
            TrackChanges(() => VariableId.Id);
            TrackChanges(() => Parameter1.Value);
            TrackChanges(() => _valueType);

            // A variable id of 0 means none is chosen, and the rule fails.
            AddValidationRule(() => VariableId, () => this, x => x.VariableId.Id != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            var selectVariable = new HardCommand(() =>
            {
                var id = VariableId.Id;
                // The picker starts from the current id. Only when it returns true is the new id
                // applied and the state refreshed.
                if (Common.Utils.SelectResource<CentralServer.Variable>(ref id, false))
                {
                    SetVariable(id);
                    UpdateState();
                }
            });
            SelectVariableIdCommand = selectVariable;
            RegisterCommand(selectVariable);
        }

        /// <summary>
        /// The variable written, with its title and icon.
        /// </summary>
        public ResourceReference VariableId { get; }

        public ICommand SelectVariableIdCommand { get; }

        /// <summary>
        /// The types a variable's value can have.
        /// </summary>
        public TypeCode[] ValueTypes { get; } = (TypeCode[])Enum.GetValues(typeof(TypeCode));

        /// <summary>
        /// The type of the variable's value, kept with the action.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public TypeCode ValueType
        {
            get { return _valueType; }
            set { SetField2(ref _valueType, value); }
        }

        /// <summary>
        /// The value written to the variable.
        /// </summary>
        public ValueParameter Parameter1 { get; }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);
            // A new action of another type has no data to decode, so it starts with no variable,
            // String as the type and no value.
            var data = action.ActionType == MyActionType ? action.DecodeAsOpcClientActionData() : new OpcClientActionData { ValueType = TypeCode.String };
            SetVariable(data.VariableId);
            // Written to the field directly; ResetChanges below makes it the baseline.
            _valueType = data.ValueType;
            Parameter1.Value = data.Value;
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            // The data is rebuilt from the three fields rather than decoded and updated.
            new OpcClientActionData { VariableId = VariableId.Id, ValueType = ValueType, Value = Parameter1.Value }.Encode(resource);
        }

        protected override string GenerateTitle()
        {
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, GetTarget()?.Title, MyActionType.GetDisplayName());
        }

        private void SetVariable(int id)
        {
            // An id of 0 skips the cache lookup.
            var variable = id != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Variable>(id) : null;
            // The title falls back to the bare id when the variable is not in the cache, so id 42
            // shows "42" with no icon. An id of 0 shows the "none" text.
            VariableId.Set(id, variable?.Title ?? (id != 0 ? id.ToString() : Resources.None), variable != null ? ImageHelper.GetImage16(ImageType.Variable) : null);
            // The value field is shown only once a variable is chosen; its value is not cleared
            // while it is hidden.
            Parameter1.IsVisible = id != 0;
        }

        /// <summary>
        /// A resource the page refers to by id, shown by its title and icon.
        /// </summary>
        public class ResourceReference : PropertyChangedNotifier
        {
            public int Id { get; private set; }

            public string Text { get; private set; }

            public Image Image { get; private set; }

            /// <summary>
            /// Set raises notifications for Text and Image only, not for Id.
            /// </summary>
            public void Set(int id, string text, Image image)
            {
                Id = id;
                Text = text;
                Image = image;
                OnPropertyChanged(nameof(Text));
                OnPropertyChanged(nameof(Image));
            }
        }

        /// <summary>
        /// A value the page asks for, with its caption, description and visibility.
        /// </summary>
        public class ValueParameter : PropertyChangedNotifier
        {
            private string _value;
            private bool _isVisible;

            public string Value
            {
                get { return _value; }
                // Raises a change notification on every set, even when the value is unchanged.
                set { _value = value; OnPropertyChanged(nameof(Value)); }
            }

            public string Caption { get; set; }

            public string Description { get; set; }

            public bool IsVisible
            {
                get { return _isVisible; }
                set { _isVisible = value; OnPropertyChanged(nameof(IsVisible)); }
            }
        }
    }
}
