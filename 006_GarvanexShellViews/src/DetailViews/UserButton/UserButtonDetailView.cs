/*
 * Edits a user button view model: on load the title box binds two-way to Title, the icon box shows
 * the cached bitmap for IconId one way, its button runs SelectIconCommand, and an error manager
 * over the model is registered with the bindings.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
    public partial class UserButtonDetailView : DetailPageView
    {
        public UserButtonDetailView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // ViewModel must hold a UserButtonDetailViewModel by now; otherwise the cast throws.
            var vm = (UserButtonDetailViewModel) ViewModel;

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                vm,
                x => x.Title);

            ControlBindings.AddOneWayBinding(
                _icon.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                vm,
                x => x.IconId,
                x =>
                {
                    // A null IconId or one missing from the cache both clear the image instead of
                    // throwing.
                    return x == null 
                        ? null
                        : UiGlobals.BitmapCache.TryGetValue(x, out var result) ? result : null;
                });

            ControlBindings.AddCommandBinding(
                _icon.GarvanexIconTextEditButton.SimpleButton,
                vm.SelectIconCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                }
            );
        }
    }
}
