/*
 * Serves as the shared base for event detail pages, holding the source reference, title and
 * validation that every event kind uses. Load copies a CentralServer.Event into the model and
 * clears tracked changes, and Save writes the event type, source and title back. The source
 * changes only through SourceId, whose setter ignores writes when the use option is Never, or
 * through ChangeSourceCommand while the event is new. Subclasses react to source changes through
 * OnSourceChanged and OnSourceSelected.
 */
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using CC = Garvanex.Infrastructure.Bindings.Commands;
using V = Garvanex.Infrastructure.Validation;
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  public abstract class EventDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
  {
    private readonly V.UseOption _sourceUse;
    protected readonly EventTypes MyEventType;
    private int _sourceId;
    protected ICSObject Resource;

    protected EventDetailViewModel(EventTypes eventType, V.UseOption targetUse)
    {
      MyEventType = eventType;
      _sourceUse = targetUse;

      CC.ICommand cmd = new CC.HardCommand(
        ExecuteChangeSourceCommand, CanExecuteChangeSourceCommand);
      ChangeSourceCommand = (CC.HardCommand)cmd;
      RegisterCommand(cmd);

      AddValidationRule(() => EventType, () => this,
        x => x.EventType != EventTypes.None,
        x => Resources.EventDetailViewModel_EventTtypeField_Error,
        V.ValidationSeverity.Error);

      AddValidationRule(() => Title, () => this,
        x => !string.IsNullOrWhiteSpace(x.Title),
        x => Resources.EventDetailViewModel_TitleField_Error,
        V.ValidationSeverity.Error);

      // Passes for any SourceId unless the source is Required, in which case 0 (no source) fails.
      AddValidationRule(() => SourceId, () => this,
        x => _sourceUse != V.UseOption.Required || x.SourceId != 0,
        x => Resources.EventDetailViewModel_SourceField_Error,
        V.ValidationSeverity.Error);
    }

    public CC.ICommand ChangeSourceCommand { get; }

    [NotifyPropertyChanged(false)]
    public EventTypes EventType
    {
      get { return ((EventViewModel)ParentViewModel).EventType; }
    }

    [NotifyPropertyChanged(false)]
    public bool IsSourceAssignable
    {
      get { return _sourceUse != V.UseOption.Never; }
    }

    [NotifyPropertyChanged(false)]
    public bool IsSystem
    {
      get { return Resource?.IsSystemObject ?? false; }
    }

    public bool IsNew { get; protected set; }

    public IResource GetSource()
    {
      // A SourceId of 0 means no source and yields null; otherwise the resource comes from the
      // session's cache.
      return SourceId == 0
               ? null
               : Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Resource>(SourceId);
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public int SourceId
    {
      get { return _sourceId; }
      set
      {
        // With UseOption.Never every assignment is dropped, including the one in Load, so SourceId
        // stays 0.
        if (_sourceUse == V.UseOption.Never)
        {
          return;
        }
        if (SetField2(ref _sourceId, value))
        {
          OnSourceChanged();
        }
      }
    }

    public virtual void Load(ICSObject resource, ObjectResult response)
    {
      Resource = resource;
      var item = (CentralServer.Event)Resource;

      // A negative Id marks an unsaved event; only such events get an auto title and can change
      // their source.
      IsNew = item.Id < 0;
      IsAutoTitle = IsNew;

      SourceId = item.SourceId;
      ViewTitle = item.Title;
      // Clearing changes after the assignments keeps the loaded values from counting as edits.
      ResetChanges();
      Update();
    }

    public virtual void Save(ICSObject resource, UpdateRequest request)
    {
      var item = (CentralServer.Event)resource;

      // System events are left unchanged.
      if (IsSystem) return;

      item.EventType = MyEventType;
      item.SourceId = SourceId;
      item.Title = ViewTitle;
    }

    protected virtual bool CanExecuteChangeSourceCommand()
    {
      return IsNew;
    }

    protected virtual void ExecuteChangeSourceCommand()
    {
      IResource item = GetSource();

      // The current source is passed by ref; on success the returned item's Id becomes the new
      // SourceId.
      if (Shell.Views.Common.Utils.SelectEventSource(ref item, MyEventType, _sourceUse))
      {
        SourceId = item.Id;
        OnSourceSelected();
      }
    }

    protected virtual void OnSourceChanged()
    {
    }

    protected virtual void OnSourceSelected()
    {
    }
  }
}
