/*
 * Holds a working copy of a message handler's general settings for one page of the handler dialog.
 * Load copies five values from the parent's shared Item and marks them unchanged, and Save writes
 * them back to that same Item, so sibling pages edit one object.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  [View(typeof(EventDetailPageView))]
  public class EventDetailPageViewModel : PageViewModel, ITitleProvider {

    public EventDetailPageViewModel(MessageHandlerViewModel parent) {
      Parent = parent;
      // A Title passes only if it has at least one non-whitespace character. Null, empty or
      // all-space names fail with the generic empty-field message.
      AddValidationRule(
        () => Title,
        () => this,
        x => !string.IsNullOrWhiteSpace(x.Title),
        x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat)
      );
    }

    public MessageHandlerViewModel Parent { get; }

    [NotifyPropertyChanged(false)]
    public MessageHandler Item {
      get => Parent.Item;
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public MessageSource MessageSource { get; private set; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public MessageHandlerType Type { get; private set; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Id { get; private set; }

    private bool _isEnabled;
    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool IsEnabled {
      get => _isEnabled;
      set => SetField2(ref _isEnabled, value);
    }

    private string _title;
    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Title {
      get => _title;
      set => SetField2(ref _title, value);
    }

    public override void Load() {
      Title = Item.Name;
      Type = Item.Type;
      Id = Item.Uid;
      MessageSource = Item.MessageSource;
      IsEnabled = Item.IsEnabled;
      // Changes are reset after the copies, so the loaded values become the baseline and the page
      // does not count as changed when it opens.
      ResetChanges();
      UpdateState();
    }

    public override void Save() {
      Item.Type = Type;
      Item.Name = Title;
      // Uid and Name are the item's fields behind Id and Title.
      Item.Uid = Id;
      Item.MessageSource = MessageSource;
      Item.IsEnabled = IsEnabled;
    }

  }
}
