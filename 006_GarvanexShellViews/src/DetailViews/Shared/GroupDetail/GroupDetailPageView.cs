/*
 * Binds a group detail page's title and icon editors to a GroupDetailPageViewModel<T> when the
 * page loads. The title text is two-way bound, while enabled state, icon visibility and icon image
 * are one-way bound from the view model. The change button runs the view model's
 * SelectIconCommand.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Shared.GroupDetail
{
    public partial class GroupDetailPageView<T> : DetailPageView where T : IResource
    {
        public GroupDetailPageView()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // The cast throws InvalidCastException unless ViewModel is a GroupDetailPageViewModel
            // of the same T.
            var viewModel = (GroupDetailPageViewModel<T>)ViewModel;

            ControlBindings.AddOneWayBinding(_title.TextEdit, c => c.Enabled, viewModel, x => x.IsEditable);
            ControlBindings.AddBinding(_title.TextEdit, c => c.Text, viewModel, x => x.Title);

            ControlBindings.AddOneWayBinding(_icon, i => i.Visible, viewModel, x => x.HasIcon);
            // The converter yields no image for a null icon id or an id not found in BitmapCache.
            ControlBindings.AddOneWayBinding(_icon.GarvanexIconTextEditButton.IconTextEdit, c => c.Image, viewModel, x => x.IconId,
               x =>
               {
                   if (x == null) return null;
                   return !BitmapCache.TryGetValue(x, out var image) ? null : image;
               });
            ControlBindings.AddCommandBinding(_icon.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectIconCommand, BindingOptions.Enabled);

            // Disables the whole title control, not just its inner edit.
            ControlBindings.AddOneWayBinding(_title, c => c.Enabled, viewModel, x => x.IsEditable);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
