/*
 * Edits a Modbus client action. Load decodes the stored action into four tracked properties, the
 * validation rules and IsSizeApplicable check them during editing, and Save encodes them back onto
 * the action. Size only counts for the two holding-register data models. Load must run before
 * editing, because ResetChanges makes the decoded values the unchanged baseline.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ModbusClientActionDetailViewModel : ActionDetailViewModel
    {
        #region Fields

        private int _address;
        private ModbusDataModel _dataModel;
        private int _size;
        private int _value;

        #endregion

        #region Construction

        public ModbusClientActionDetailViewModel()
            : base(ActionTypes.ModbusClientAction, Infrastructure.Validation.UseOption.Optional)
        {
            // Only these two models are offered in the view's lookup, though the rules below also
            // handle MultipleHoldingRegisters.
            DataModels = new BindingList<ModbusDataModel> {ModbusDataModel.Coils, ModbusDataModel.IrregularHoldingRegister};

            // Address must fit an unsigned 16-bit register address, 0 to 65535.
            AddValidationRule(() => Address, () => this, x => x.Address.IsInRange(0, 65535),
                              x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

            // For the register models any value passes; for other models, such as Coils, the value
            // must be 0 or 1.
            AddValidationRule(() => Value, () => this, x => DataModel == ModbusDataModel.IrregularHoldingRegister ||
                                                            DataModel == ModbusDataModel.MultipleHoldingRegisters||
                                                            x.Value.IsInRange(0, 1),
                              x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        #endregion

        #region Properties

        public BindingList<ModbusDataModel> DataModels { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Address
        {
            get { return _address; }
            set { SetField2(ref _address, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Value
        {
            get { return _value; }
            set { SetField2(ref _value, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public ModbusDataModel DataModel
        {
            get { return _dataModel; }
            set { SetField2(ref _dataModel, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Size
        {
            get { return _size; }
            set { SetField2(ref _size, value); }
        }

        /// <summary>
        /// Drives the visibility of the size editor in the view and decides whether Save keeps
        /// Size.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSizeApplicable => DataModel == ModbusDataModel.IrregularHoldingRegister ||
                                        DataModel == ModbusDataModel.MultipleHoldingRegisters;

        #endregion

        #region Methods

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // A resource that is neither new nor of this action type is ignored, leaving the view
            // model as it was.
            if (resource.IsNew() || action.ActionType == MyActionType)
            {
                base.Load(resource, response);
                // A new action gets a default ModbusClientAction, so every field starts from its
                // default.
                var da = action.ActionType == MyActionType
                             ? action.DecodeAsModbusClientAction()
                             : new ModbusClientAction();
                Address = (int) da.Address;
                Value = (int) da.Value;
                DataModel = da.DataModel;
                // A stored size of 0, which Save writes for non-register models, becomes 1, so the
                // size lookup shows one of its entries (1 or 2).
                Size = (int) (da.Size == 0 ? 1 : da.Size);
                // Clears tracking after the assignments above, so loaded values do not count as
                // user edits.
                ResetChanges();
                UpdateState();
            }
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action) resource;
            // Size is written as 0 when IsSizeApplicable is false; for example, Coils with Size 2
            // stores 0, which Load reads back as 1.
            ParameterHelper.Encode(new ModbusClientAction
                              {
                                  Address = (uint) Address,
                                  Value = (uint) Value,
                                  DataModel = DataModel,
                                  Size = (uint) (IsSizeApplicable ? Size : 0)
                              }, action);
        }

        #endregion

        #region Implementation / Overrides

        protected override string GenerateTitle()
        {
            // Title is null when no target is set, and the format then receives null for that
            // slot.
            string targetTitle = GetTarget()?.Title;
            string actionDurationTitle = Utils.GetDisplayName(MyActionType);
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetTitle, actionDurationTitle);
        }

        #endregion
    }
}
