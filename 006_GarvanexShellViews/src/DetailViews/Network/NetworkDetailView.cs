/*
 * Binds three text edits to the Title, LocalMask and PublicIp properties of a
 * NetworkDetailViewModel when the view loads. It then attaches one shared error manager, whose
 * data source is that view model, to each edit.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.ViewModels.DetailViewModels.Network;

namespace Garvanex.Shell.Views.DetailViews.Network
{
	public partial class NetworkDetailView : DetailPageView
	{
		private NetworkDetailViewModel _viewModel;

		public NetworkDetailView()
		{
			InitializeComponent();
		}

		#region Overrides

		/// <summary>
		/// Assigns View Model property with <see cref="NetworkDetailViewModel"/> value
		/// </summary>
		public override object ViewModel
		{
			get { return _viewModel; }
			// The cast throws InvalidCastException for any other type; null is stored as null.
			set { _viewModel = (NetworkDetailViewModel)value; }
		}

		/// <summary>
		/// Performs special rendering for this view when it is loaded
		/// </summary>
		/// <param name="e">The EventArgs that contains the event data</param>
		protected override void OnLoad(EventArgs e)
		{
			// Returning before base.OnLoad means the designer never creates bindings or an error
			// manager.
			if (DesignMode)
			{
				return;
			}
			base.OnLoad(e);
			// ViewModel must be assigned before load, because both the bindings and the error
			// manager read _viewModel.
			BindViewModel();
			var errorManager = new DxPropertyErrorManager(this)
			{
				DataSource = _viewModel
			};
			_title.TextEdit.SetupErrorProvider(errorManager);
			_localMask.TextEdit.SetupErrorProvider(errorManager);
			_publicIp.TextEdit.SetupErrorProvider(errorManager);
		}

		#endregion

		#region private methods

		private void BindViewModel()
		{
			// OnPropertyChanged pushes each text change to the view model immediately instead of
			// on validation.
			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_localMask.TextEdit, x => x.Text, _viewModel, x => x.LocalMask, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddBinding(_publicIp.TextEdit, x => x.Text, _viewModel, x => x.PublicIp, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
		}

		#endregion
	}
}
