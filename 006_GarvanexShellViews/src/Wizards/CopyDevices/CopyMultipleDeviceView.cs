/*
 * Builds the copy-devices wizard dialog, with a navigation pane of page views and two stacked view
 * collections, one for the active page and one for the active grid. Setting ViewModel calls
 * CreateView on every ViewInfo, adds each resulting control to its collection, records its view
 * model in the view model's maps, and fills the navigation pane. OnLoad then subscribes to view
 * model events and binds the pane selection to ActiveViewType. View model events swap the visible
 * control and hand that control's view model back through the event args. ViewModel must be set
 * before the control loads, because the activators and BindViewModel dereference it.
 */
namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
	#region Usings

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.NavBar;
	using Garvanex.Controls.UserControls;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Views.DetailViews;
	using Garvanex.Shell.Views.Wizards.CopyDevices.Grids;
	using Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices;
	using Garvanex.Shell.Views.Wizards.CopyDevices.Pages.ChannelSettings;
	using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters;
	using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
	using Garvanex.Views;
	using Garvanex.Views.Grids;
	using ShellResources = Garvanex.Shell.Properties.Resources;
	using ControlUpdateMode = Garvanex.Infrastructure.Bindings.ControlUpdateMode;

	#endregion // Usings

	public partial class CopyMultipleDeviceView : DialogControlBase, IDialogView
	{
		#region Fields

		/// <summary>
		/// Grid views keyed by grid type; their activators read the ViewModel property, so they
		/// only work once a model has been assigned.
		/// </summary>
		private readonly Dictionary<MultipleDeviceGridViewType, ViewInfo> _gridViewInfos;
		/// <summary>
		/// Page views keyed by page type; RespondStateChanged also looks up each navigation item's
		/// visibility and enabled delegates here, using the item's Value.
		/// </summary>
		private readonly Dictionary<MultipleDeviceViewType, ViewInfo> _viewInfos;
		private readonly GarvanexNavBarManager _navBarManager;
		/// <summary>
		/// Holds only the Default group; Initialize places every navigation item in it.
		/// </summary>
		private readonly IDictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel>();

		private CopyMultipleDeviceViewModel _viewModel;

		#endregion // Fields

		#region Construction

		public CopyMultipleDeviceView()
			: base()
		{
			// Must run first, since _navigation, _okButton and _cancelButton used below are
			// created in designer code.
			InitializeComponent();

			_navBarManager = new GarvanexNavBarManager(_navigation);

			// Don't show navpane buttons.
			_navigation.OptionsNavPane.ShowOverflowButton = false;
			_navigation.OptionsNavPane.ShowOverflowPanel = false;
			_navigation.OptionsNavPane.ShowSplitter = false;

			// Don't show NavBarGroups in the footer collapsed panel.
			_navBarManager.ShowGroupsInFooter = false;

			// Set text of OkButton and CancelButton.
			_okButton.Text = ShellResources.MultipleDeviceView_OkButtonText;
			_cancelButton.Text = ShellResources.MultipleDeviceView_CancelButtonText;

			_navBarGroups.Add(MultipleDevicesPageGroupType.Default, new NavBarGroupViewModel { Image = Images.icon_16_add, Text = ShellResources.MultipleDeviceView_NavBarGroupViewModel_Text, });

			_gridViewInfos = new Dictionary<MultipleDeviceGridViewType, ViewInfo>
			{
				{
					MultipleDeviceGridViewType.Device,
					new ViewInfo
					{
						Activator = () =>
						{
							// Besides returning the control, the activator stores the grid view
							// model on ViewModel, so the dialog model can reach it directly as
							// well as through GridViewModelMap.
							DevicesGridViewModel gridViewModel = new DevicesGridViewModel(ViewModel);
							DevicesGridView viewControl = new DevicesGridView { ViewModel = gridViewModel, };

							ViewModel.DevicesGridViewModel = gridViewModel;

							return viewControl;
						},
						Image = ImageHelper.GetImage16(CentralServer.ResourceType.LiveImageCatalogId),
						Text = ShellResources.MultipleDeviceView_Device_Text,
					}
				},
				{
					MultipleDeviceGridViewType.Channel,
					new ViewInfo
					{
						Activator = () =>
						{
							ChannelsGridViewModel gridViewModel = new ChannelsGridViewModel(ViewModel);
							ChannelsGridView viewControl = new ChannelsGridView { ViewModel = gridViewModel, };

							ViewModel.ChannelsGridViewModel = gridViewModel;

							return viewControl;
						},
						Image = ImageHelper.GetImage16(CentralServer.ResourceType.DataChannel),
						Text = ShellResources.MultipleDeviceView_Channel_Text,
					}
				}
			};

			_viewInfos = new Dictionary<MultipleDeviceViewType, ViewInfo>
			{
				{
					MultipleDeviceViewType.AddDevices,
					new ViewInfo
					{
						Activator = () =>
						{
							return new ViewWrapper
							{
								View = new AddDevicesView(new AddDevicesViewModel(ViewModel)),
								Caption = ShellResources.CopyDeviceView_AddDevices_Caption,
								ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Task,
								IsFormWrapper = false,
							};
						},
						Image = ImageHelper.GetImage16(ImageType.DeviceReport_16x16),
						Text = ShellResources.MultipleDeviceViewType_AddDevices_Text,
					}
				},
				{
					MultipleDeviceViewType.DeviceParameters,
					new ViewInfo
					{
						Activator = () =>
						{
							return new ViewWrapper
							{
								View = new DeviceParametersView{ ViewModel = new DeviceParametersViewModel(ViewModel) },
								Caption = ShellResources.MultipleDeviceView_DeviceParameters_Caption,
								ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.None,
								IsFormWrapper = false,
							};
						},
						Image = ImageHelper.GetImage16(ImageType.Edit_16x16),
						Text = ShellResources.MultipleDeviceView_DeviceParameters_Text,
						IsEnabledDelegate = () => ViewModel.DeviceGridItems.Count > 0,
						IsVisibleDelegate = () => ViewModel.DeviceGridItems.Count > 0,
					}
				},
				{
					MultipleDeviceViewType.ChannelSettings,
					new ViewInfo
					{
						Activator = () =>
						{
							return new ViewWrapper
							{
								View = new ChannelsView(new ChannelsViewModel(ViewModel)),
								Caption = ShellResources.MultipleDeviceView_ChannelSettings_Caption,
								ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.None,
								IsFormWrapper = false,
							};
						},
						Image = ImageHelper.GetImage16(CentralServer.ResourceType.DataChannel),
						Text = ShellResources.MultipleDeviceView_ChannelSettings_Text,
						IsEnabledDelegate = () => ViewModel.ChannelGridItems.Count > 0,
						IsVisibleDelegate = () => ViewModel.ChannelGridItems.Count > 0,
					}
				}
			};
		}
		#endregion // Construction

		#region Properties

		public CopyMultipleDeviceViewModel ViewModel
		{
			get { return _viewModel; }
			set
			{
				// The field is assigned before Initialize because the activators run during
				// Initialize and read ViewModel.
				_viewModel = value;
				Initialize();
			}
		}

		object IView.ViewModel
		{
			get { return ViewModel; }
			// Assignments through the IView interface are ignored; only the typed ViewModel
			// property attaches a model and builds the views.
			set { }
		}

		IDialogViewModel IDialogView.DialogViewModel
		{
			get { return ViewModel; }
		}

		IButtonControl IDialogView.AcceptButton
		{
			// Both accept and cancel return null; the OK and Cancel buttons act through command
			// bindings set up in BindViewModel instead.
			get { return null; }
		}

		IButtonControl IDialogView.CancelButton
		{
			get { return null; }
		}

		#endregion // Properties

		#region State Methods

		/// <summary>
		/// Syncs navigation items with the model's current state, then moves the selection off an
		/// item that became unusable.
		/// </summary>
		private void RespondStateChanged()
		{
			foreach (NavBarItemViewModel itemViewModel in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
			{
				MultipleDeviceViewType viewType = (MultipleDeviceViewType)itemViewModel.Value;
				// A null delegate counts as true; for example AddDevices defines neither, so it
				// stays visible and enabled, while DeviceParameters with no devices gets false for
				// both.
				itemViewModel.IsVisible =
					_viewInfos[viewType].IsVisibleDelegate == null || _viewInfos[viewType].IsVisibleDelegate();
				itemViewModel.IsEnabled =
					_viewInfos[viewType].IsEnabledDelegate == null || _viewInfos[viewType].IsEnabledDelegate();
			}

			if (_navBarManager.SelectedItem != null && (!_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled))
			{
				// Picks the first item that is both enabled and visible; if none qualifies, the
				// selection becomes null.
				_navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
			}
		} 
		#endregion // State Methods

		#region Additional Overriden Methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Bindings are made before the initial selection so that selecting an item below is
			// carried to ActiveViewType.
			BindViewModel();
			// Item states must be computed first; otherwise the initial selection would see items
			// whose visibility and enabled state were never evaluated.
			RespondStateChanged();

			_navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
		}
		#endregion // Additional Overriden Methods

		#region Binding

		private void BindViewModel()
		{
			ViewModel.ActiveViewChanged += ViewModelOnActiveViewChanged;
			ViewModel.ActiveGridViewChanged += ViewModelOnActiveGridViewChanged;
			ViewModel.StateChanged += ViewModel_StateChanged;

			// Two-way link between the navigation manager's Value and the model's ActiveViewType,
			// updated on property change in both directions.
			ControlBindings.AddNotifyPropertyChangedBinding<GarvanexNavBarManager, object, CopyMultipleDeviceViewModel,
				MultipleDeviceViewType>(
				_navBarManager, source => source.Value, ViewModel, target => target.ActiveViewType, null, null, ControlUpdateMode.OnPropertyChanged,
				ControlUpdateMode.OnPropertyChanged);

			// Each button's enabled state follows its command, and clicking it invokes that
			// command.
			ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand, BindingOptions.Enabled, null);
			ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand, BindingOptions.Enabled, null);
		} 
		#endregion // Binding

		#region ViewModel Events

		private void ViewModel_StateChanged(object sender, EventArgs e)
		{
			RespondStateChanged();
		}

		private void ViewModelOnActiveGridViewChanged(object sender, ViewChangedEventArgs<MultipleDeviceGridViewType> e)
		{
			ViewInfo gridViewInfo = _gridViewInfos[e.ViewType];
			// Null-conditional access covers a grid whose View is null; the cast then also yields
			// null.
			IView gridView = gridViewInfo.View;
			_gridViewCollection.SelectedControl = (Control)gridView;
			// The shown view's view model is written back into the event args for the sender.
			e.ViewModel = gridView?.ViewModel;

			// The form header shows the active grid's text; switching pages leaves it unchanged.
			_header.Text = gridViewInfo.Text;
		}

		private void ViewModelOnActiveViewChanged(object sender, ViewChangedEventArgs<MultipleDeviceViewType> e)
		{
			IView view = _viewInfos[e.ViewType].View;
			_actionViewCollection.SelectedControl = (Control)view;
			// Same hand-back as for grids, so the model learns the active page's view model.
			e.ViewModel = view?.ViewModel;
		}
		#endregion // ViewModel Events

		#region Non-Public Methods

		private void Initialize()
		{
			foreach (MultipleDeviceGridViewType gridViewType in _gridViewInfos.Keys)
			{
				ViewInfo viewInfo = _gridViewInfos[gridViewType];
				viewInfo.CreateView();
				_gridViewCollection.Controls.Add((Control)viewInfo.View);

				// The cast throws InvalidCastException if a grid view model does not implement
				// IValidatableGridViewModel.
				ViewModel.GridViewModelMap[gridViewType] = (IValidatableGridViewModel)viewInfo.View.ViewModel;
			}

			foreach (MultipleDeviceViewType viewType in _viewInfos.Keys)
			{
				ViewInfo viewInfo = _viewInfos[viewType];
				viewInfo.CreateView();
				_actionViewCollection.Controls.Add((Control)viewInfo.View);

				// Each page view model must derive from MultipleDevicesPageViewModel, or this cast
				// throws.
				ViewModel.ViewModelMap[viewType] = (MultipleDevicesPageViewModel)viewInfo.View.ViewModel;
			}

			// Binding is suspended while groups and items are cleared and re-added, then resumed
			// once the lists are complete.
			_navBarManager.SuspendBind();
			_navBarManager.NavigationGroups.Clear();
			_navBarManager.NavigationItems.Clear();
			foreach (KeyValuePair<MultipleDevicesPageGroupType, NavBarGroupViewModel> pair in _navBarGroups)
			{
				_navBarManager.NavigationGroups.Add(pair.Value);
			}

			foreach (KeyValuePair<MultipleDeviceViewType, ViewInfo> pair in _viewInfos)
			{
				// Value holds the page type key, which RespondStateChanged casts back to find the
				// item's delegates.
				NavBarItemViewModel itemViewModel = new NavBarItemViewModel
				{
					Value = pair.Key,
					Image = pair.Value.Image,
					Text = pair.Value.Text,
					Group = _navBarGroups[MultipleDevicesPageGroupType.Default],
				};

				_navBarManager.NavigationItems.Add(itemViewModel);
			}

			_navBarManager.ResumeBind(true);
		}
		#endregion // Non-Public Methods
	}
}
