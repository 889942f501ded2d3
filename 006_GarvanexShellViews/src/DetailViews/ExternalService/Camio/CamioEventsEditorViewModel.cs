/*
 * Edits the Query of one or more CamioEventTableItem entries at once. Assigning Items calls Read,
 * which loads the shared Query, or null when the items differ and "" when there are none, and then
 * resets change tracking. Apply validates, writes a non-null Query into every item, raises Saved
 * with the same list and reloads. Cancel only raises Cancelled.
 */
namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
  using System.Collections.Generic;
  using System.Linq;
  using Garvanex.Infrastructure.Bindings;
  using Garvanex.Infrastructure.Bindings.Commands;
  using Garvanex.Infrastructure.Validation;
  using Garvanex.Shell.Properties;

  public class CamioEventsEditorViewModel : ChangeableViewModel
  {
    public event System.EventHandler<EditItemEventArgs> Saved;
    public event System.EventHandler<EditItemEventArgs> Cancelled;

    /// <summary>
    /// Items is the view model's own list instance, passed as is.
    /// </summary>
    public class EditItemEventArgs : System.EventArgs
    {
      public EditItemEventArgs(IList<CamioEventTableItem> items)
      {
        Items = items;
      }

      public IList<CamioEventTableItem> Items { get; private set; }
    }


    public CamioEventsEditorViewModel(CamioEventsPageViewModel parent)
    {
      // Validation runs both when state changes and on each Update.
      Validation = ValidationType.ValidateOnStateChanged | ValidationType.ValidateOnUpdate;

      CommandViewModel.SetCommand(this, x => x.ApplyCommand, new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand));
      CommandViewModel.SetCommand(this, x => x.CanceCommand, new HardCommand(ExecuteCancelCommmand, null));

      Parent = parent;

      // A null Query passes because it means mixed values. An empty or whitespace-only Query
      // fails: "  " trims to "".
      AddValidationRule(
           () => this.Query,
           () => this,
           x => Query == null || Query.Trim() != "",
           x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));

      // Assigning through the property runs Read, so an empty list leaves Query as "" with changes
      // reset.
      Items = new List<CamioEventTableItem>();
    }

    protected virtual void OnCancelled(EditItemEventArgs e)
    {
      var handler = this.Cancelled;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    protected virtual void OnSaved(EditItemEventArgs e)
    {
      var handler = this.Saved;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    public CamioEventsPageViewModel Parent { get; private set; }
    public ICommand ApplyCommand { get; private set; }
    public ICommand CanceCommand { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool HasItem
    {
      get
      {
        // False for both a null list and an empty one.
        return _items?.Any() ?? false;
      }
    }

    [NotifyPropertyChanged(false)]
    public IList<CamioEventTableItem> Items
    {
      get
      {
        return _items;
      }
      set
      {
        _items = value;
        // Any assignment reloads Query from the list and discards pending edits, even when the
        // same list is assigned again.
        Read();
      }
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Query
    {
      get
      {
        return this._query;
      }
      set
      {
        if (PropertyChangedNotifier.SetField(ref this._query, value))
        {
          // Update runs only when SetField reports that the value actually changed.
          Update();
        }
      }
    }

    [NotifyPropertyChanged(false)]
    public bool IsNew { get; private set; }
    private IList<CamioEventTableItem> _items;
    private string _query;

    private bool CanExecuteApplyCommand()
    {
      return HasItem;
    }

    private void ExecuteApplyCommand()
    {
      // Executing without items does nothing, matching CanExecuteApplyCommand.
      if (!HasItem)
      {
        return;
      }

      // On failure the items are untouched and Saved is not raised.
      if (!Validate())
      {
        RaiseValidationError();
        return;
      }


      foreach (var data in _items)
      {
        // A null Query leaves each item's own value. For example, items holding "a" and "b" keep
        // "a" and "b".
        if (Query != null)
          data.Query = Query;
      }

      OnSaved(new EditItemEventArgs(_items));
      // Reloading after the save resets the baseline, so IsChanged becomes false.
      Read();
    }

    private void ExecuteCancelCommmand()
    {
      OnCancelled(new EditItemEventArgs(_items));
    }

    private void Read()
    {
      if (HasItem)
      {
        var first = _items.First();

        // For example, queries "x","x" give "x", while "x","y" give null.
        Query = _items.Any(x => x.Query != first.Query) ? null : first.Query;
      }
      else
      {
        Query = "";
      }

      // Change tracking is reset after Query is assigned so the loaded value becomes the baseline.
      // Update and NotifyProperties then push it to the bindings.
      ResetChanges();
      Update();
      NotifyProperties(true);
    }
  }
}
