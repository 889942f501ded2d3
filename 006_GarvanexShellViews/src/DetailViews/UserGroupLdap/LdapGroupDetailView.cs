/*
 * Builds the LDAP group page in code, a title box above a select button in a top-down flow. It
 * ties both to an LdapGroupDetailViewModel each time one is bound. Bindings are made on binding
 * and all cleared on unbinding, so a rebind starts clean.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    /// <summary>
    /// The LDAP user group's page: its title, the directory group's full name, and the button
    /// that picks the group among the directory's.
    /// </summary>
    public class LdapGroupDetailView : GarvanexXtraView
    {
        private readonly GarvanexTextBox _title;
        private readonly GarvanexSimpleButton _select;

        public LdapGroupDetailView()
        {
            _title = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_title", Caption = Resources.LdapGroupDetailView_Title_Caption, Width = 380 };
            _select = new GarvanexSimpleButton { Name = "_select", Text = Resources.LdapGroupDetailView_Select_Text, AutoSize = true };
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[] { _title, _select });
            Controls.Add(layout);
            Name = "LdapGroupDetailView";

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (LdapGroupDetailViewModel)ViewModel;
            // The title edit is bound both ways to Title, and the button runs
            // SelectLdapGroupCommand.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.AddCommandBinding(_select, viewModel.SelectLdapGroupCommand);
            // FieldNames maps the Title property to its on-screen caption. The error manager shows
            // the view model's errors on this view and is cleared with the other bindings.
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }
    }
}
