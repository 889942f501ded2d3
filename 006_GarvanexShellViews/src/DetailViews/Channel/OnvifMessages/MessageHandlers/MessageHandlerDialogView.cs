/*
 * Hosts the message handler pages in a dialog that is sized to fit the available area. Its caption
 * follows the handler's type, title and changed state. The view sets its size in InitializeView,
 * and the view model rebuilds the caption on each Updating event.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using static Garvanex.Shell.Globals;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  public partial class MessageHandlerDialogView : MultiDetailPageView, IInitializeView {
    public MessageHandlerDialogView() {
      InitializeComponent();
      this.ViewModelType = typeof(MessageHandlerDialogViewModel);
      _okButton.Text = Properties.Resources.StorageDialogView_OkButtonText;
      _cancelButton.Text = Properties.Resources.StorageDialogView_CancelButtonText;
      Rebind = true;
      this.CancelButton = _cancelButton;
    }

    public Size InitialSize { get; protected set; } = Size.Empty;

    public void InitializeView(Size proposedSize, Size maximumSize) {
      var size = this.DefaultSize;
      // Height uses a 600 threshold and width an 800 threshold. A 1000 by 1000 maximum therefore
      // gives a height of 800 but a width of 1000.
      size.Height = FitLength(maximumSize.Height, 600d);
      size.Width = FitLength(maximumSize.Width, 800d);
      InitialSize = size;
      this.Size = InitialSize;
    }

    /// <summary>
    /// Returns 80% of maximum, capped at 1200, when that is above the threshold, and otherwise the
    /// whole maximum. For example, 1600 gives 1200, and 700 with a threshold of 600 gives 700.
    /// </summary>
    private static int FitLength(int maximum, double threshold) {
      var scaled = maximum * 0.8;
      if (scaled > threshold) {
        return (int)Math.Min(scaled, 1200d);
      }
      return maximum;
    }
  }

  public class MessageHandlerDialogViewModel : MultiPageDialogViewModel {
    public MessageHandlerDialogViewModel() {
      this.Updating += this.OnUpdating;
    }

    public override Bitmap IconBitmap {
      get {
        return Images.icon_16_table_settings;
      }
    }

    private void OnUpdating(object sender, EventArgs e) {
      var viewModel = (MessageHandlerViewModel)this.MultiPageViewModel;
      // The caption format depends on whether anything changed. Its arguments are the item's Type
      // as an enum display name and the parent view model's Title.
      var captionFormat = this.IsChanged ? Properties.Resources.GarvanexObjectViewModel_Caption_Changed_Format : Properties.Resources.GarvanexObjectViewModel_Caption_NotChanged_Format;
      this.Caption = string.Format(captionFormat, viewModel.Item.Type.FormatWith(Formatters.EnumDisplayNameFormatter), viewModel.Title);
    }
  }
}
