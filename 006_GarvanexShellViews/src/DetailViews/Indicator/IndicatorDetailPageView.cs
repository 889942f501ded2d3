/*
 * When the base raises ViewModelBinding, the page binds its controls to the
 * IndicatorDetailViewModel. The title box and the save-state check box are two-way bindings, while
 * the server box only displays the view model's ServerId as text and an icon. The server box's
 * button runs the view model's server-selection command, the nested states page gets the nested
 * view model, and an error manager shows the view model's validation errors next to the controls.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
	public partial class IndicatorDetailPageView : DetailPageView
	{
		public IndicatorDetailPageView()
		{
			InitializeComponent();
			ViewModelType = typeof(IndicatorDetailViewModel);
			// Bindings are made in the handler rather than here because ViewModel is not yet set
			// while the constructor runs.
			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (IndicatorDetailViewModel) ViewModel;

			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
			// ServerId 0 means no server, so the box shows the "any" resource text; any other id
			// is turned into a display name by the resource formatter.
			ControlBindings.AddOneWayBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.ServerId, x => x == 0 ? Resources.Strings_Any_resource : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
			// The icon follows the same rule: id 0 clears the image, and other ids get a 16-pixel
			// image for the resource's type, looked up in the session cache.
			ControlBindings.AddOneWayBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.ServerId, x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
			ControlBindings.AddBinding(_saveState.CheckEdit, x => x.EditValue, viewModel, x => x.SaveState);
			ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand, BindingOptions.SetControlOnly);
			_states.ViewModel = viewModel.IndicatorStatesPageViewModel;
			// The error manager's data source is the whole view model, so the Title and ServerId
			// validation rules show up on their bound editors.
			ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
