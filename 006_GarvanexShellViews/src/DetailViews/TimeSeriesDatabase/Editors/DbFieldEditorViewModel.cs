using System;
using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
    /// <summary>
    /// Edits one field of a time-series database's schema (a new one when none is given). The
    /// table and data type of a field already stored in the database stay as they are, and only
    /// the user's own fields (not the system ones) can be made lists. Apply hands the field to the
    /// schema; Cancel shows the field as it was.
    /// </summary>
    [View(typeof(DbFieldEditorView))]
    public class DbFieldEditorViewModel : ChangeableViewModel
    {
        private readonly DbFieldViewModel _field;
        private string _tableName;
        private string _displayName;
        private string _columnAlias;
        private DataType _dataType;
        private bool _isList;

        public DbFieldEditorViewModel(DbSchemaViewModel parent, DbFieldViewModel field)
        {
            Parent = parent;
            _field = field;
            IsNew = field == null;
            AddValidationRule(() => DisplayName, () => this, x => !string.IsNullOrWhiteSpace(x.DisplayName),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => ColumnAlias, () => this, x => !string.IsNullOrWhiteSpace(x.ColumnAlias),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // Two columns of one table can't have one name (the table the field keeps, when stored).
            AddValidationRule(() => ColumnAlias, () => this, x => !x.Parent.IsAliasTaken(x._field, x.IsEditable ? x.TableName : x._field.TableName, x.ColumnAlias),
                x => string.Format(Resources.GenericValidation_FieldNotUnique_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => TableName, () => this, x => !string.IsNullOrEmpty(x.TableName),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            this.SetCommand(x => x.ApplyCommand, new HardCommand(ExecuteApplyCommand));
            this.SetCommand(x => x.CancelCommand, new HardCommand(ExecuteCancelCommand));
            Read();
        }

        public DbSchemaViewModel Parent { get; }

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Whether the editor makes a new field rather than changing one of the schema's.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; }

        /// <summary>
        /// Whether the table and data type can change: not once the field is stored in the database.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsEditable => _field == null || !_field.IsPersisted;

        /// <summary>
        /// Whether the field is the user's own rather than one the database defines.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsUser => _field == null || !_field.IsSystem;

        public IEnumerable<DataType> DataTypes => EnumHelpers.GetEnumValues<DataType>();

        [TrackChanges, NotifyPropertyChanged(false)]
        public string TableName
        {
            get { return _tableName; }
            set { SetField2(ref _tableName, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string DisplayName
        {
            get { return _displayName; }
            set { SetField2(ref _displayName, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string ColumnAlias
        {
            get { return _columnAlias; }
            set { SetField2(ref _columnAlias, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public DataType DataType
        {
            get { return _dataType; }
            set { SetField2(ref _dataType, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsList
        {
            get { return _isList; }
            set { SetField2(ref _isList, value); }
        }

        /// <summary>
        /// Shows the field as the schema holds it (a new field starts in the schema's first table).
        /// </summary>
        private void Read()
        {
            TableName = _field != null ? _field.TableName : (Parent.Tables.Count > 0 ? Parent.Tables[0].TableName : null);
            DisplayName = _field?.DisplayName;
            ColumnAlias = _field?.ColumnAlias;
            DataType = _field?.DataType ?? default(DataType);
            IsList = _field?.IsList ?? false;
            ResetChanges();
            UpdateState();
        }

        private void ExecuteApplyCommand()
        {
            if (!Validate())
            {
                return;
            }

            var field = _field ?? new DbFieldViewModel { Uid = Guid.NewGuid().ToString(), IsNew = true };
            if (IsEditable)
            {
                field.TableName = TableName;
                field.DataType = DataType;
            }

            if (IsUser)
            {
                field.IsList = IsList;
            }

            field.DisplayName = DisplayName;
            field.ColumnAlias = ColumnAlias;
            ResetChanges();
            Parent.Apply(field, IsNew);
        }

        private void ExecuteCancelCommand()
        {
            Read();
        }
    }
}
