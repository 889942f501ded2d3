/*
 * Binds the web page settings editor to its view model when the control loads. The
 * certificate-errors check box and the auto-refresh box are bound both ways, and an error manager
 * is registered.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public partial class WebPageDetailView : DetailPageView
	{
		public WebPageDetailView() => InitializeComponent();

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// ViewModel must be a WebPageDetailViewModel by now, or the cast throws.
			BindViewModel();
		}

		private void BindViewModel()
		{
			var viewModel = (WebPageDetailViewModel)ViewModel;

			ControlBindings.AddBinding(_ignoreCertificateErrors.CheckEdit, x => x.EditValue, viewModel, x => x.IgnoreCertificateErrors);
			ControlBindings.AddBinding(_autoRefreshInterval.TextEdit, x => x.EditValue, viewModel, x => x.AutoRefreshInterval);

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
			// Keys are the bound property names, each mapped to that field's caption.
			viewModel.FieldNames["IgnoreCertificateErrors"] = _ignoreCertificateErrors.Caption;
			viewModel.FieldNames["AutoRefreshInterval"] = _autoRefreshInterval.Caption;
		}
	}
}
