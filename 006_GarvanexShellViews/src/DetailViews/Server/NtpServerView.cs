/*
 * Backs the NTP settings page, which has a mode lookup, a server text box, and an interval with a
 * unit. The constructor sets up both lookups, and on load the view fills their data sources from
 * the view model and binds every editor two-way. The server box and the interval are visible only
 * when the mode is Custom. An error manager shows the view model's validation errors. ViewModel
 * must be set before OnLoad, because BindViewModel dereferences it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static CentralServer.Server;

using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public partial class NtpServerView : DetailPageView
	{
		private NtpServerViewModel _serverViewModel;

		public NtpServerView()
		{
			InitializeComponent();

			LookupHelpers.DefaultUi(_ntpServerMode.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_ntpServerMode.LookUpEdit.Properties);
            _ntpServerMode.LookUpEdit.HandleEmptyText = true;
            _ntpServerMode.LookUpEdit.HandleNotInList = true;

			LookupHelpers.DefaultUi(_ntpIntervalUnit.Properties);
            LookupHelpers.FormatForLookupEntry(_ntpIntervalUnit.Properties);
            _ntpIntervalUnit.HandleEmptyText = true;
            _ntpIntervalUnit.HandleNotInList = true;
		}

		public override object ViewModel
		{
			get => _serverViewModel;
            // The cast throws if a view model of another type is assigned.
            set => _serverViewModel = (NtpServerViewModel) value;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			BindViewModel();
		}

		private void BindViewModel()
		{
			var vm = (NtpServerViewModel) ViewModel;
			_ntpServerMode.LookUpEdit.Properties.DataSource =
				vm.NtpModes.ToLookupEntryList(x => x,	x => {
						// FromParent and FromServer share one caption, so they look identical in
						// the list. Modes not listed here fall back to their enum name.
						switch (x) {
							case NtpMode.Disabled:
								return "Disabled";
							case NtpMode.FromParent:
							case NtpMode.FromServer:
								return "Use settings from central server";
							case NtpMode.Custom:
								return "Use custom settings";
							default:
								return x.ToString();
						}
					});
            _ntpIntervalUnit.Properties.DataSource = vm.IntervalUnits.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

			ControlBindings.AddBinding(_ntpServerMode.LookUpEdit, x => x.EditValue, _serverViewModel, x => x.NtpMode);
			ControlBindings.AddBinding(_ntpServer.TextEdit,				x => x.EditValue, _serverViewModel, x => x.NtpServer);
            ControlBindings.AddBinding(_ntpInterval, x => x.EditValue, vm, x => x.Interval);
			ControlBindings.AddBinding(_ntpIntervalUnit, x => x.EditValue, vm, x => x.IntervalUnit);

			// The result is recomputed from NtpMode, so choosing Disabled or a central-server mode
			// hides this field again.
			ControlBindings.AddOneWayBinding(_ntpServer, x => x.Visible, vm, x => x.NtpMode, x => x == NtpMode.Custom);
			ControlBindings.AddOneWayBinding(_ntpIntervalWrapper, x => x.Visible, vm, x => x.NtpMode, x => x == NtpMode.Custom);

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _serverViewModel });
			// The keys are the bound property names. The captions were set earlier by
			// InitializeComponent.
			_serverViewModel.FieldNames["NtpServer"] = _ntpServer.Caption;
			_serverViewModel.FieldNames["Interval"] = _ntpIntervalWrapper.Caption;
        }
	}
}
