/*
 * Edits one field definition (display name, table, column alias, data type and list flag) and
 * offers apply and cancel commands. The constructor prepares the two lookups and hooks a focus
 * handler. BindViewModel then ties each control to a DbFieldEditorViewModel, pushing edits on
 * every property change, and UnbindViewModel detaches the lookup lists and all bindings. While a
 * view model is bound, the focus handler stops the user leaving this view if validation fails or
 * the view model reports unsaved changes. BindViewModel casts ViewModel directly, so the bound
 * object must be a DbFieldEditorViewModel.
 */
#region

using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using VMSTimeSeriesDatabases.Serialization;

#endregion //Usings


namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
  public partial class DbFieldEditorView : Garvanex.Controls.Controls.GarvanexXtraView
  {
    public DbFieldEditorView()
    {
      InitializeComponent();

      LookupHelpers.DefaultUi(_table.LookUpEdit.Properties);
      LookupHelpers.FormatForLookupEntry(_table.LookUpEdit.Properties);

      LookupHelpers.DefaultUi(_dataType.LookUpEdit.Properties);
      LookupHelpers.FormatForLookupEntry(_dataType.LookUpEdit.Properties);
      // Starts the data type lookup with every DataType value, shown through the enum display-name
      // formatter; BindViewModel replaces this list with the view model's own DataTypes.
      _dataType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<DataType>().ToList()
                                                    .ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

      // The handler is not stored in a field; it stays in use through its Owner and this event
      // subscription.
      ControlFocusHandler controlFocusHandler = new ControlFocusHandler { Owner = this };
      controlFocusHandler.ControlMessageFilter += controlFocusHandler_Clicking;
    }

    /// <summary>
    /// Runs for each intercepted control message and does nothing when unbound or when the message
    /// is already handled. A failed Validate only cancels the message. A valid but changed view
    /// model shows a warning and sets both Cancel and Handled.
    /// </summary>
    private void controlFocusHandler_Clicking(object sender, ControlMessageEventArgs e)
    {
      if (!IsBound)
        return;
      if (e.Handled)
        return;
      e.Cancel = !Validate();
      if (e.Cancel)
        return;
      ChangeableViewModel viewModel = (ViewModel as ChangeableViewModel);
      if (viewModel != null && viewModel.IsChanged)
      {
        DialogUtils.ShowWarning("Item is not saved.", "You need to complete the editing of the selected item to proceed. ",
                                Resources.Dialog_Caption_Warning);
        e.Cancel = true;
        e.Handled = true;
      }
    }

    public DbFieldEditorViewModel EditorViewModel => (DbFieldEditorViewModel)ViewModel;

    protected override void BindViewModel()
    {
      DbFieldEditorViewModel viewModel = (DbFieldEditorViewModel)ViewModel;
      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });

      // Each table entry is keyed by TableName and shows DisplayName, so the edit value bound
      // below is a table name and not a display text.
      _table.LookUpEdit.Properties.DataSource = viewModel.Parent.Tables.ToLookupEntryList(x => x.TableName, x => x.DisplayName);
      ControlBindings.AddBinding(_table.Edit, x => x.EditValue, viewModel, x => x.TableName, null, null,
                                 DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.BindIsChanged(_table.Edit, viewModel, x => x.TableName);
      // Table and data type can only be edited while IsEditable is true; the same rule is bound
      // again for _dataType further down.
      ControlBindings.AddBinding(_table.Edit, x => x.Enabled, viewModel, x => x.IsEditable, null, null, DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddBinding(_displayName.Edit, x => x.EditValue, viewModel, x => x.DisplayName, null, null,
                                 DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.BindIsChanged(_displayName.Edit, viewModel, x => x.DisplayName);

      ControlBindings.AddBinding(_alias.Edit, x => x.EditValue, viewModel, x => x.ColumnAlias, null, null,
                                 DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.BindIsChanged(_alias.Edit, viewModel, x => x.ColumnAlias);

      _dataType.LookUpEdit.Properties.DataSource = viewModel.DataTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
      ControlBindings.AddBinding(_dataType.Edit, x => x.EditValue, EditorViewModel, x => x.DataType, null, null,
                                 DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.BindIsChanged(_dataType.Edit, viewModel, x => x.DataType);
      ControlBindings.AddBinding(_dataType.Edit, x => x.Enabled, viewModel, x => x.IsEditable, null, null, DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddBinding(_isList.Edit, x => x.EditValue, viewModel, x => x.IsList, null, null, DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.BindIsChanged(_isList.Edit, viewModel, x => x.IsList);
      // The list flag is shown only when DataType is DataType.List, and it can be changed only
      // when IsUser is true.
      ControlBindings.AddOneWayNotifyPropertyChangedBinding(_isList, x => x.Visible, viewModel, x => x.DataType, type => type == DataType.List);
      ControlBindings.AddBinding(_isList.Edit, x => x.Enabled, viewModel, x => x.IsUser, null, null, DataSourceUpdateMode.OnPropertyChanged);

      // Recomputes the apply button text on each IsNew change, choosing the add text for new items
      // and the other text for existing ones.
      ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew, (c, f) =>
                                                                               {
                                                                                 c.Text = f.IsNew
                                                                                            ? Resources
                                                                                              .DirectoryEditorView_AddButtonText_IsNew
                                                                                            : Resources
                                                                                              .DirectoryEditorView_AddButtonText_IsNotNew;
                                                                               });
      // Each button's Enabled state follows whether its command can run.
      ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand, BindingOptions.Enabled);
      ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand, BindingOptions.Enabled);

      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
      // Stores each control's on-screen caption under the view model property name it edits; only
      // these three properties get an entry.
      viewModel.FieldNames["DisplayName"] = _displayName.Caption;
      viewModel.FieldNames["ColumnAlias"] = _alias.Caption;
      viewModel.FieldNames["IsList"] = _isList.Caption;
    }

    protected override void UnbindViewModel()
    {
      // Empties both lookup lists that BindViewModel filled, then removes every binding registered
      // there.
      _table.LookUpEdit.Properties.DataSource = null;
      _dataType.LookUpEdit.Properties.DataSource = null;
      ControlBindings.Clear();
    }
  }
}
