/*
 * Lays out a variable's details page, a title box above a server box with a picker button, and
 * binds both to VariableDetailViewModel when the page loads. The title is edited directly. The
 * server text only shows the chosen id and changes through SelectServerCommand.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    /// <summary>
    /// The details page of a variable: its title and its server (picked by the button).
    /// </summary>
    public class VariableDetailPageView : DetailPageView
    {
        private readonly GarvanexTextBox _title;
        private readonly GarvanexIconEditBox _server;

        public VariableDetailPageView()
        {
            Name = "VariableDetailPageView";
            _title = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_title", Caption = Resources.VariableDetailPageView_Title_Caption, Dock = DockStyle.Top };
            _server = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_server", Caption = Resources.VariableDetailPageView_Server_Caption, Dock = DockStyle.Top };
            // Both edits are given the same maximum size: 380 wide, with a height of 0.
            _title.EditMaximumSize = _server.EditMaximumSize = new System.Drawing.Size(380, 0);
            // Docked to the top in reverse order, so the title comes first.
            Panel.Controls.Add(_server);
            Panel.Controls.Add(_title);
        }

        protected override void OnLoad(EventArgs e)
        {
            // At design time it returns before base.OnLoad and before any binding is made.
            if (DesignMode) return;

            base.OnLoad(e);
            var viewModel = (VariableDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            // One-way only: id 0 shows the no-server text, and any other id is formatted by the
            // resource display name formatter.
            ControlBindings.AddOneWayBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel,
                x => x.ServerId, x => x == 0 ? Resources.Default_None_Server : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerCommand);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // The keys "Title" and "ServerId" must match the view model's property names to be
            // found.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["ServerId"] = _server.Caption;
        }
    }
}
