/*
 * Edits only the name of a message handler and keeps its type for display. Load copies Name and
 * Type from the parent's shared Item and resets changes, and Save writes both back.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {

  [View(typeof(VariableDetailPageView))]
  public class VariableDetailPageViewModel : PageViewModel, ITitleProvider {

    public VariableDetailPageViewModel(MessageHandlerViewModel parent) {
      Parent = parent;
      // Rejects a Title that is null, empty or only whitespace.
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

    /// <summary>
    /// Type has no TrackChanges attribute, so only Title counts toward whether the page has
    /// changed.
    /// </summary>
    [NotifyPropertyChanged(false)]
    public MessageHandlerType Type { get; private set; }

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
      ResetChanges();
      UpdateState();
    }

    public override void Save() {
      Item.Type = Type;
      Item.Name = Title;
    }
  }
}
