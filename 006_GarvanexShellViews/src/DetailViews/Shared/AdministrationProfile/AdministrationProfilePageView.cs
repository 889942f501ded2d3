/*
 * Builds a page of check boxes, one for every administration permission except None, under a
 * header that the page owns. The constructor docks the header above the permission panel. OnLoad
 * reads the view model once and creates each box with its initial state from HasPermission. Each
 * box then sends its own toggles to SetPermission. The boxes are built only on load, so a later
 * change made elsewhere in the view model does not move them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
    /// <summary>
    /// The administration profile page: one check per administration permission. The editor
    /// shows it without a wrapper, so the page carries its own header, whose text the editor sets.
    /// </summary>
    public class AdministrationProfilePageView : DetailPageView
    {
        private readonly FlowLayoutPanel _permissions = new FlowLayoutPanel { Name = "_permissions", FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Top };

        public AdministrationProfilePageView()
        {
            Header = new GarvanexViewHeaderControl { Name = "Header", Dock = DockStyle.Top };
            Controls.Add(Header);
            // Docking is laid out from the highest child index down, so moving the header to the
            // last index gives it the top strip before the other docked controls take their space.
            Controls.SetChildIndex(Header, Controls.Count - 1);
            Panel.Controls.Add(_permissions);
        }

        public GarvanexViewHeaderControl Header { get; }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer there is no view model to cast, so the page returns before
            // base.OnLoad and before any box is built.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            var vm = (AdministrationProfilePageViewModel)ViewModel;
            // None is skipped, so only named permissions get a box.
            foreach (var permission in Enum.GetValues(typeof(AdminPermissions)).Cast<AdminPermissions>().Where(x => x != AdminPermissions.None))
            {
                var check = new CheckBox
                {
                    Name = "_" + permission,
                    Text = permission.GetEnumDisplayName(),
                    Checked = vm.HasPermission(permission),
                    AutoSize = true
                };
                // The foreach variable is a fresh variable on each pass, so every handler sets the
                // permission of its own box.
                check.CheckedChanged += (s, a) => vm.SetPermission(permission, check.Checked);
                _permissions.Controls.Add(check);
            }
        }
    }
}
