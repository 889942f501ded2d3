/*
 * Shows the server's authentication policy as one check box docked at the top of the page's panel.
 * The binding is made in OnLoad, after the base load, and casts ViewModel to
 * AuthenticationPolicyViewModel, so that view model must be assigned before the control loads.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The server's authentication policy page: one check box for two-factor authentication.
    /// </summary>
    public class AuthenticationPolicyView : DetailPageView
    {
        private readonly GarvanexCheckBox _enabled;

        public AuthenticationPolicyView()
        {
            _enabled = new GarvanexCheckBox
            {
                Name = "_enabled",
                IsDescriptionVisible = false,
                Caption = Properties.Resources.AuthenticationPolicyView_Enabled_Caption,
                Dock = DockStyle.Top
            };
            Panel.Controls.Add(_enabled);
            Name = "AuthenticationPolicyView";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var vm = (AuthenticationPolicyViewModel)ViewModel;
            // Two-way binding between the check box's EditValue and the view model's Enabled.
            ControlBindings.AddBinding(_enabled.CheckEdit, x => x.EditValue, vm, x => x.Enabled);
            // Registers a DxPropertyErrorManager for this page with the view model as its data
            // source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }
    }
}
