using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// The schema of a time-series database: its tables, and one row per field. The field editor
    /// beside the rows edits the focused field, or a new one while no row is focused.
    /// </summary>
    public class DbSchemaViewModel : BaseGridViewModel<DbFieldViewModel>
    {
        private DbFieldEditorViewModel _editorViewModel;

        public DbSchemaViewModel()
            : base(new BindingList<DbFieldViewModel>())
        {
            Tables = new BindingList<DbTableViewModel>();
            CurrentChanged += (s, e) => EditorViewModel = new DbFieldEditorViewModel(this, Current);
            _editorViewModel = new DbFieldEditorViewModel(this, null);
        }

        public BindingList<DbTableViewModel> Tables { get; }

        /// <summary>
        /// The editor of the focused field, or of a new field while none is focused.
        /// </summary>
        public DbFieldEditorViewModel EditorViewModel
        {
            get { return _editorViewModel; }
            private set
            {
                _editorViewModel = value;
                OnPropertyChanged(nameof(EditorViewModel));
            }
        }

        /// <summary>
        /// Whether a field was added or changed since the schema was loaded.
        /// </summary>
        public bool IsChanged { get; private set; }

        public void Load(global::CentralServer.TimeSeriesDatabase database)
        {
            Current = null;
            Tables.Clear();
            foreach (var table in database.Tables ?? Enumerable.Empty<TimeSeriesDbTable>())
            {
                Tables.Add(new DbTableViewModel { TableName = table.TableName, DisplayName = table.DisplayName, TableAlias = table.TableAlias, IsPersisted = true });
            }

            Items.Clear();
            foreach (var field in database.Fields ?? Enumerable.Empty<TimeSeriesDbField>())
            {
                Items.Add(new DbFieldViewModel
                {
                    Uid = field.Uid, TableName = field.TableName, DisplayName = field.DisplayName, ColumnAlias = field.ColumnAlias,
                    DataType = field.DataType, IsList = field.IsList, IsSystem = field.IsSystem, IsHidden = field.IsHidden,
                    IsMapping = field.IsMapping, IsPersisted = true,
                });
            }

            IsChanged = false;
            EditorViewModel = new DbFieldEditorViewModel(this, null);
        }

        public void Save(global::CentralServer.TimeSeriesDatabase database)
        {
            database.Tables = Tables.Select(x => new TimeSeriesDbTable { TableName = x.TableName, DisplayName = x.DisplayName, TableAlias = x.TableAlias }).ToList();
            database.Fields = Items.Select(x => new TimeSeriesDbField
            {
                Uid = x.Uid, TableName = x.TableName, DisplayName = x.DisplayName, ColumnAlias = x.ColumnAlias, DataType = x.DataType,
                IsList = x.IsList, IsSystem = x.IsSystem, IsHidden = x.IsHidden, IsMapping = x.IsMapping,
            }).ToList();
        }

        /// <summary>
        /// Whether another field of the table already has the column alias (compared ignoring case,
        /// as database column names are).
        /// </summary>
        internal bool IsAliasTaken(DbFieldViewModel field, string tableName, string columnAlias)
        {
            return Items.Any(x => !ReferenceEquals(x, field) && x.TableName == tableName
                                  && string.Equals(x.ColumnAlias, columnAlias, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Takes the editor's field: a new one is added as a row and focused, so the editor goes on
        /// with it; an existing one is refreshed in its row.
        /// </summary>
        internal void Apply(DbFieldViewModel field, bool isNew)
        {
            IsChanged = true;
            if (isNew)
            {
                Items.Add(field);
                Current = field;
            }
            else
            {
                Items.ResetItem(Items.IndexOf(field));
            }
        }
    }
}
