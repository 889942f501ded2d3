/*
 * Binds the page's three check boxes to the matching boolean settings of an OnvifPageViewModel and
 * attaches an error manager to that view model. Binding runs when the control loads, so ViewModel
 * must hold that type by then.
 */
using System.Windows.Forms;

using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public partial class OnvifPageView : DetailPageView
    {
        public OnvifPageView()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Binding waits for load rather than the constructor, so ViewModel must be assigned
            // before the page is first shown.
            this.BindViewModel();
        }

        private void BindViewModel()
        {
            // The cast throws InvalidCastException if ViewModel holds any other type.
            OnvifPageViewModel v = (OnvifPageViewModel)this.ViewModel;

            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = this.ViewModel
            });

            // OnPropertyChanged writes each tick into the view model at once, without waiting for
            // focus to leave the box.
            this.ControlBindings.AddBinding(
                this._useLegacyAuthentication.CheckEdit,
                x => x.EditValue,
                v, x => x.UseLegacyAuthentication,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddBinding(
                this._disableCache.CheckEdit,
                x => x.EditValue,
                v, x => x.DisableCache,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddBinding(
                this._preferMedia1.CheckEdit,
                x => x.EditValue,
                v, x => x.PreferVersion1Services,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
