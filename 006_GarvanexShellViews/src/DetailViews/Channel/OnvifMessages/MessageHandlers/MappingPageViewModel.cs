/*
 * Gives the handler dialog a page for the handler's mappings by handing load and save to one
 * MappingViewModel. That model is registered as a sub-model and tracked deeply, so edits inside it
 * count as changes to this page.
 */
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using static Garvanex.Shell.Globals;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System.Linq.Expressions;
using System.Windows.Forms;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  [View(typeof(MappingPageView))]
  public class MappingPageViewModel : PageViewModel {

    public MappingPageViewModel(MessageHandlerViewModel parent) {
      Parent = parent;
      RegisterSubModel("MappingViewModel", MappingViewModel = new MappingViewModel(this));
    }

    public MessageHandlerViewModel Parent { get; }

    [TrackChanges(TrackChangesDetectionOptions.Deep)]
    public MappingViewModel MappingViewModel { get; }

    [NotifyPropertyChanged(false)]
    public MessageHandler Item {
      get => Parent.Item;
    }

    public override void Load() {
      MappingViewModel.Load(Item);
      // Changes are reset only after the sub-model has loaded, so filling it is not counted as an
      // edit.
      ResetChanges();
      UpdateState();
    }

    public override void Save() {
      MappingViewModel.Save(Item);
    }
  }
}
