/*
 * The view model edits one Indicator. Load copies its title, server and save flag, adds five
 * default states if it has none, and fills the nested states view model. It then resets change
 * tracking. Save writes these values back, and it calls the nested Save before taking its States
 * list. Validation rejects a blank title and a ServerId of 0. A server can be picked only for an
 * indicator with a negative id or with no server yet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System.Drawing;
using Garvanex.Infrastructure.Validation;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
	public class IndicatorDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		/// <summary>
		/// The resource is set only by Load, and CanExecuteSelectServerIdCommand reads it, so Load
		/// must run before the command's state is queried.
		/// </summary>
		private CentralServer.Indicator _resource;
		private string _title;
		private bool _saveState;
		
		public IndicatorDetailViewModel()
		{
			SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);
			IndicatorStatesPageViewModel = new IndicatorStatesPageViewModel();
			RegisterSubModel(() => IndicatorStatesPageViewModel);

			AddValidationRule(() => Title,
				() => this,
				x => !String.IsNullOrWhiteSpace(x.Title),
				x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
				ValidationSeverity.Error);
			// ServerId 0 stands for "no server selected" in this rule, in the view's display and
			// in the command check.
			AddValidationRule(() => ServerId,
				() => this,
				x => !Equals(x.ServerId, 0),
				x =>string.Format( Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat),
				ValidationSeverity.Error);
		}

		[TrackChanges(TrackChangesDetectionOptions.Deep)]
		public IndicatorStatesPageViewModel IndicatorStatesPageViewModel { get; private set; }

		[Command(true)]
		public ICommand SelectServerIdCommand { get; private set; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int ServerId { get; private set; }


		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.Indicator) resource;
			// The title goes straight into the field rather than through the Title setter.
			_title = _resource.Title;
			ServerId = _resource.ServerId;
			SaveState = _resource.SaveState;

			// The default states are assigned to the resource itself, so it carries them even
			// before Save runs.
			if (_resource.States == null || _resource.States.Count == 0)
			{
				List<CentralServer.Indicator.State> states = new List<CentralServer.Indicator.State>
				{
					new CentralServer.Indicator.State() {ArgbColor = Color.Black.ToArgb(), Title = Resources.IndicatorTitle_State1},
					new CentralServer.Indicator.State() {ArgbColor = Color.Green.ToArgb(), Title = Resources.IndicatorTitle_State2},
					new CentralServer.Indicator.State() {ArgbColor = Color.Red.ToArgb(), Title = Resources.IndicatorTitle_State3},
					new CentralServer.Indicator.State() {ArgbColor = Color.Blue.ToArgb(), Title = Resources.IndicatorTitle_State4},
					new CentralServer.Indicator.State() {ArgbColor = Color.Yellow.ToArgb(), Title = Resources.IndicatorTitle_State5}
				};
				_resource.States = states;
			}

			// Clearing first keeps repeated loads from stacking up states; the list then holds the
			// resource's own State objects.
			IndicatorStatesPageViewModel.States.Clear();
			IndicatorStatesPageViewModel.States.AddRange(_resource.States);
			IndicatorStatesPageViewModel.Load();
			// Change tracking is reset only after every field and the states are filled, so the
			// loaded values count as the starting point and not as edits.
			ResetChanges();
			UpdateState();
		}

		[NotifyPropertyChanged(false)]
		[TrackChanges]
		public bool SaveState
		{
			get
			{
				return _saveState;
			}
			set
			{
				// When SetField reports that the value did not change, Update is skipped.
				if (!SetField(ref _saveState, value))
				{
					return;
				}
				Update();
			}
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			CentralServer.Indicator obj = (CentralServer.Indicator)resource;
			obj.Title = _title;
			obj.ServerId = ServerId;
			obj.SaveState = SaveState;
			// The nested view model saves first, so its edits are already in the States list that
			// is handed to the indicator.
			IndicatorStatesPageViewModel.Save();
			List<CentralServer.Indicator.State> states = IndicatorStatesPageViewModel.States;
			obj.States = states;
		}

		[TrackChanges]
		public string Title
		{
			get
			{
				return _title;
			}
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _title, value, "Title");
			}
		}

		public bool CanExecuteSelectServerIdCommand()
		{
			// For example, a new indicator with id -1 can pick a server, and so can a stored one
			// with ServerId 0. A stored indicator with id 5 and ServerId 3 cannot.
			return _resource.Id < 0 || _resource.ServerId == 0;
		}

		public void ExecuteSelectServerIdCommand()
		{
			// The current ServerId is passed in as the starting choice. If the selection returns
			// false, ServerId and the tracked state stay as they were.
			IResource resource = new Resource {Id = ServerId};
			if (!Common.Utils.SelectServerForDevice(ref resource, true, false))
			{
				return;
			}
			ServerId = resource.Id;
			Update();
		}

	}
}
