/*
 * Builds the Details page for an OPC client configuration by binding its editors to the parent
 * OpcClientConfigViewModel reached through the page view model. Bindings, field captions and an
 * error manager are set up when a view model binds and are all cleared when it unbinds.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.OpcClientConfig
{
  public partial class OpcClientConfigDetailPageView : GarvanexXtraView
  {
    #region Methods

    public OpcClientConfigDetailPageView()
    {
      InitializeComponent();

      ViewModelType = typeof(GarvanexPageViewModel);
      ViewModelBinding += OnViewModelBinding;
      ViewModelUnbinding += OpcClientConfigDetailPageView_ViewModelUnbinding;
    }

    private void OnViewModelBinding(object sender, EventArgs e)
    {
      // The cast expects the page view model's parent to be an OpcClientConfigViewModel, as
      // OpcClientConfigView sets up; any other parent throws InvalidCastException.
      var parent = (OpcClientConfigViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

      // The server edit is read-only in the designer, so ServerId can be changed only through the
      // button and SelectServerIdCommand, which also controls whether the button is enabled.
      ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, parent, x => x.ServerId);

      ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, parent.SelectServerIdCommand, BindingOptions.Enabled, null);

      // pozostałe pola

      ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, parent, x => x.Title);
      ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, parent, x => x.Host);
      ControlBindings.AddBinding(_progId.TextEdit, x => x.EditValue, parent, x => x.ProgId);

      ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, parent, x => x.Username);
      // The password editors bind to PasswordBlock rather than the parent: the check box to
      // IsPasswordSet and the text box to Password1.
      ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, parent.PasswordBlock, x => x.IsPasswordSet.Value);
      ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, parent.PasswordBlock, x => x.Password1.Value);

      // Maps property names to the on-screen captions; Username and the password have no entry.
      parent.FieldNames["Title"] = _title.Caption;
      parent.FieldNames["Host"] = _host.Caption;
      parent.FieldNames["ProgId"] = _progId.Caption;
      parent.FieldNames["ServerId"] = _server.Caption;

      // Registered after every other binding, with the parent as its data source.
      ControlBindings.Register(new DxPropertyErrorManager(this)
      {
        DataSource = parent
      });
    }

    private void OpcClientConfigDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
    {
      // Removes every binding registered above, so the next bind starts from none.
      ControlBindings.Clear();
    }

    #endregion Methods
  }
}
