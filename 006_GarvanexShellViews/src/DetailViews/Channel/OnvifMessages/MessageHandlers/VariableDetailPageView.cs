/*
 * Shows a message handler's type and name on a detail page, with a read-only lookup for the type
 * and a text box for the title. The bindings, field captions and error manager are set up when
 * ViewModelBinding fires, which casts ViewModel to VariableDetailPageViewModel.
 */
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using static Garvanex.Shell.Globals;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  public partial class VariableDetailPageView : DetailPageView {
    public VariableDetailPageView() {
      InitializeComponent();
      this.ViewModelType = typeof(VariableDetailPageViewModel);
      this.ViewModelBinding += this.OnViewModelBinding;

      LookupHelpers.DefaultUi(_type.Properties);
      Ui.AllowHtmlDraw(_type.Properties, UiGlobals.ImageStore16.ImageCollection);
      _type.HandleNotInList = true;
    }

    private void OnViewModelBinding(object sender, EventArgs e) {
      var viewModel = (VariableDetailPageViewModel)this.ViewModel;

      // The type binds one-way because it is only shown. Its setter is private and is assigned by
      // Load.
      this.ControlBindings.AddOneWayBinding(
        _type,
        x => x.EditValue,
        viewModel,
        x => x.Type,
        null
      );
      // The title binds both ways with OnPropertyChanged, so the view model's Title follows each
      // keystroke.
      this.ControlBindings.AddBinding(
        _title.Edit,
        x => x.EditValue,
        viewModel,
        x => x.Title,
        null,
        null,
        DataSourceUpdateMode.OnPropertyChanged
      );

      viewModel.FieldNames["Type"] = _typeWrapper.Caption;
      viewModel.FieldNames["Title"] = _title.Caption;

      this.ControlBindings.Register(
        new DxPropertyErrorManager(this) {
          DataSource = this.ViewModel
        }
      );
    }
  }
}
