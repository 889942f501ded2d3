/*
 * Shows an external service on a detail page: a title text box with a two-way binding, and two
 * read-only icon edit boxes for the service group and the server, each with a button that runs a
 * view-model command. The view model comes in through the ViewModel property and must be assigned
 * before the control loads, since OnLoad wires every binding to it once.
 */
namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
	using System;
	using System.Windows.Forms;
	using Garvanex.Controls;
	using Garvanex.Controls.Helpers;
	using Garvanex.Controls.Layouts;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Shell.Helpers;

	/// <summary>
	/// ExternalServiceDetailView
	/// </summary>
	public partial class ExternalServiceDetailView : DetailPageView
	{
		/// <summary>
		/// The view model
		/// </summary>
		private ExternalServiceDetailViewModel _viewModel;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalServiceDetailView"/> class.
		/// </summary>
		public ExternalServiceDetailView()
		{
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// Gets or sets the view model.
		/// </summary>
		/// <value>The view model.</value>
		public override object ViewModel
		{
			get { return _viewModel; }
			set
			{
				// The cast throws if a different view-model type is assigned.
				_viewModel = (ExternalServiceDetailViewModel)value;
			}
		}

		#region Overrides

		/// <summary>
		/// <see cref="E:System.Windows.Forms.UserControl.OnLoad"/>
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// While the designer hosts the control, this skips both the base load and the
			// bindings.
			if (DesignMode)
			{
				return;
			}

			base.OnLoad(e);
			BindViewModel();
		}
		#endregion

		/// <summary>
		/// Binds the view model.
		/// </summary>
		private void BindViewModel()
		{
			ControlBindings.AddBinding(
				_titleDetailedTextbox.TextEdit, 
				x => x.Text,
				_viewModel,
				x => x.Title);

			// The group edit is read-only, so the binding is one-way; the group changes only
			// through the command bound below.
			ControlBindings.AddOneWayBinding(
				_externalServiceGroup.GarvanexIconTextEditButton.IconTextEdit, 
				x => x.EditValue,
				_viewModel,
				x => x.ExternalServiceGroupId, x => x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			ControlBindings.AddOneWayBinding(
				_externalServiceGroup.GarvanexIconTextEditButton.IconTextEdit,
				x => x.Image,
				_viewModel,
				x => x.ExternalServiceGroupId,
				x => ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)));

			ControlBindings.AddCommandBinding(
				_externalServiceGroup.GarvanexIconTextEditButton.SimpleButton,
				_viewModel.SelectExternalServiceGroupCommand);

			// A ServerId of 0 shows the resource text Default_None_Server; any other id, such as
			// 7, is formatted as a display name.
			ControlBindings.AddOneWayBinding(
				_serverId.GarvanexIconTextEditButton.IconTextEdit,
				x => x.EditValue,
				_viewModel,
				x => x.ServerId, x => x == 0 ? Garvanex.Shell.Properties.Resources.Default_None_Server : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			// For a ServerId of 0 the image is null, so no icon sits beside the none text.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(
				_serverId.GarvanexIconTextEditButton.IconTextEdit,
				x => x.Image,
				_viewModel,
				x => x.ServerId,
				x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)) : null);

			ControlBindings.AddCommandBinding(
				_serverId.GarvanexIconTextEditButton.SimpleButton,
				_viewModel.ChangeServerCommand);

			// The error manager reads from the same view model that the bindings above use.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}
	}
}
