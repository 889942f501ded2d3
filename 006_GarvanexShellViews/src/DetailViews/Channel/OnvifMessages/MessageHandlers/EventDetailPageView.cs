/*
 * Shows a message handler's general settings on a detail page. The constructor sets up both
 * lookups for HTML drawing with 16-pixel images, and the ViewModelBinding handler then binds each
 * control to an EventDetailPageViewModel and records field captions.
 */
using Garvanex.Controls;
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
  public partial class EventDetailPageView : DetailPageView {
    public EventDetailPageView() {
      InitializeComponent();
      this.ViewModelType = typeof(EventDetailPageViewModel);
      // The handler casts ViewModel to the type set on the line above, so the two must stay in
      // step.
      this.ViewModelBinding += this.OnViewModelBinding;

      LookupHelpers.DefaultUi(_type.Properties);
      Ui.AllowHtmlDraw(_type.Properties, UiGlobals.ImageStore16.ImageCollection);
      _type.HandleNotInList = true;

      LookupHelpers.DefaultUi(_messageSource.Properties);
      Ui.AllowHtmlDraw(_messageSource.Properties, UiGlobals.ImageStore16.ImageCollection);
      _messageSource.HandleNotInList = true;
    }

    private void OnViewModelBinding(object sender, EventArgs e) {
      var viewModel = (EventDetailPageViewModel)this.ViewModel;

      // Type and MessageSource bind one-way because they are only shown. Their view model setters
      // are private and only Load assigns them.
      this.ControlBindings.AddOneWayBinding(
        _type,
        x => x.EditValue,
        viewModel,
        x => x.Type,
        null
      );
      this.ControlBindings.AddOneWayBinding(
        _messageSource,
        x => x.EditValue,
        viewModel,
        x => x.MessageSource,
        null
      );
      // Title, IsEnabled and Id bind both ways with OnPropertyChanged, so the view model takes
      // each edit as it happens instead of when the control loses focus.
      this.ControlBindings.AddBinding(
        _title.Edit,
        x => x.EditValue,
        viewModel,
        x => x.Title,
        null,
        null,
        DataSourceUpdateMode.OnPropertyChanged
      );
      this.ControlBindings.AddBinding(
        _isEnabled.Edit,
        x => x.EditValue,
        viewModel,
        x => x.IsEnabled,
        null,
        null,
        DataSourceUpdateMode.OnPropertyChanged
      );
      this.ControlBindings.AddBinding(
        _id.Edit,
        x => x.EditValue,
        viewModel,
        x => x.Id,
        null,
        null,
        DataSourceUpdateMode.OnPropertyChanged
      );

      // The keys are view model property names and the values are the captions the user sees.
      // MessageSource and IsEnabled get no entry.
      viewModel.FieldNames["Type"] = _typeWrapper.Caption;
      viewModel.FieldNames["Title"] = _title.Caption;
      viewModel.FieldNames["Id"] = _id.Caption;

      // The error manager is registered last, with the view model as its data source.
      this.ControlBindings.Register(
        new DxPropertyErrorManager(this) {
          DataSource = this.ViewModel
        }
      );
    }
  }
}
