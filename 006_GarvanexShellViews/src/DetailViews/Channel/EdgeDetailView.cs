/*
 * Binds the edge detail page's controls to an EdgeDetailViewModel once the view loads. Two-way
 * bindings carry four option checkboxes, the override-port flag, the port option and the port
 * text. One-way bindings drive visibility: the port table follows OverridePort, the port editor
 * follows PortOption, and each option follows the matching flag on EdgeConfigurationOptions. The
 * whole view is disabled while those options are null. InitializeComponent must build the controls
 * before BindViewModel runs after base.OnLoad.
 */
using System.Windows.Forms;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Controls.UserControls;

    public partial class EdgeDetailView : DetailPageView
    {
        public EdgeDetailView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Binding waits until load because ViewModel is read here. A view model of any other
            // type makes the cast in BindViewModel throw.
            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = (EdgeDetailViewModel)ViewModel;
            // The error manager uses the same view model as its data source and is registered with
            // ControlBindings before any binding is added.
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) {DataSource = ViewModel});

            ControlBindings.AddBinding(
                _rateControl.Edit,
                x => x.EditValue,
                viewModel,
                x => x.RateControl);

            ControlBindings.AddBinding(
                _adjustTime.Edit,
                x => x.EditValue,
                viewModel,
                x => x.AdjustTime);

            ControlBindings.AddBinding(
                _trustTimeStamp.Edit,
                x => x.EditValue,
                viewModel,
                x => x.TrustTimestamp);

            ControlBindings.AddBinding(
                _immediatePlay.Edit,
                x => x.EditValue,
                viewModel,
                x => x.ImmediatePlay);

            ControlBindings.AddBinding(
                _overridePort.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.OverridePort);

            // The null-coalesce makes an indeterminate (null) OverridePort hide the port table,
            // the same as false.
            ControlBindings.AddOneWayBinding(
                _portTable,
                x => x.Visible,
                viewModel,
                x => x.OverridePort,
                x => x ?? false);

            // Checked maps to Custom; unchecked or null maps to Rtsp. Reading back, only Custom
            // shows as checked and every other option shows as unchecked.
            ControlBindings.AddBinding(
                _useSpecifiedPort.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.PortOption,
                x => x == EdgeDetailViewModel.EdgePortOption.Custom,
                x => (bool?)x == true ? EdgeDetailViewModel.EdgePortOption.Custom : EdgeDetailViewModel.EdgePortOption.Rtsp);

            // Writing back turns an empty string into null, so clearing the editor stores null in
            // Port instead of "".
            ControlBindings.AddBinding(
                _port,
                x => x.EditValue,
                viewModel,
                x => x.Port,
                x => x,
                x => x as string == "" ? null : x);

            // The editor stays hidden unless the option is Custom, even while the surrounding port
            // table is visible.
            ControlBindings.AddOneWayBinding(
                _port,
                x => x.Visible,
                viewModel,
                x => x.PortOption,
                x => x == EdgeDetailViewModel.EdgePortOption.Custom);

            // Update visibilities on config option setting.
            ControlBindings.AddOneWayBinding(
                this,
                x => x.Enabled,
                viewModel,
                x => x.EdgeConfigurationOptions,
                x => x != null);

            // When the options are null, this and the following option bindings leave their
            // controls visible, but the Enabled binding above keeps them disabled.
            ControlBindings.AddOneWayBinding(
                _rateControl,
                x => x.Visible,
                viewModel,
                x => x.EdgeConfigurationOptions,
                x => x == null || x.HasRateControl);

            ControlBindings.AddOneWayBinding(
                _adjustTime,
                x => x.Visible,
                viewModel,
                x => x.EdgeConfigurationOptions,
                x => x == null || x.HasAdjustTime);

            ControlBindings.AddOneWayBinding(
                _trustTimeStamp,
                x => x.Visible,
                viewModel,
                x => x.EdgeConfigurationOptions,
                x => x == null || x.HasTrustTimestamp);

            ControlBindings.AddOneWayBinding(
                _immediatePlay,
                x => x.Visible,
                viewModel,
                x => x.EdgeConfigurationOptions,
                x => x == null || x.HasImmediatePlay);

            ControlBindings.AddOneWayBinding(
                _overridePortTable,
                x => x.Visible,
                viewModel,
                x => x.EdgeConfigurationOptions,
                x => x == null || x.HasPort);

            // nameof keeps this FieldNames key in step with the Port property name. The value is
            // the display name taken from resources.
            viewModel.FieldNames[nameof(viewModel.Port)] = Resources.PortTitle_DisplayName;
        }
    }
}
