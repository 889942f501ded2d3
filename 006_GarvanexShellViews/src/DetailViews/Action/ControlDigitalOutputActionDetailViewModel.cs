/*
 * Holds an action that drives a digital output of the target device. It keeps the output id and
 * title and the mode id and title, and decodes them from the action on Load and encodes them back
 * on Save. Setting OutputId caches that output's title, rebuilds Modes from its definition and
 * then picks a mode. A target change clears the output and reloads the output list from the
 * channel's parent device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public class ControlDigitalOutputActionDetailViewModel : ActionDetailViewModel
	{
		private readonly BindingList<DigitalOutputDef> _inputs;
		private readonly BindingList<DigitalOutputMode> _modes;
		private string _id;
		private string _modeId;
		private string _modeTitle;
		private string _title;

		public ControlDigitalOutputActionDetailViewModel() : base(ActionTypes.ControlDigitalOutputAction, UseOption.Required)
		{
			_inputs = new BindingList<DigitalOutputDef>();
			_modes = new BindingList<DigitalOutputMode>();
			// Passes when OutputId is empty or equals, by ordinal comparison, the Id of some entry
			// in Outputs.
			AddValidationRule(() => OutputId, () => this, x => string.IsNullOrEmpty(OutputId) || Outputs.Any(i => string.Equals(i.Id, OutputId)), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
			AddValidationRule(() => ModeId, () => this, x => string.IsNullOrEmpty(ModeId) || Modes.Any(i => string.Equals(i.Id, ModeId)), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
		}

		[TrackChanges]
		public string ModeId
		{
			get => _modeId;
			set
			{
				if (!SetField(ref _modeId, value)) return;
				// A non-empty id must exist in Modes, otherwise First throws.
				_modeTitle = _modeId != string.Empty
					? _modes.First(x => x.Id == _modeId).Title
					: string.Empty;
				UpdateState();
			}
		}

		public BindingList<DigitalOutputMode> Modes => _modes;

		[TrackChanges]
		public string ModeTitle => _modeTitle;

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string OutputId
		{
			get => _id;
			set
			{
				if (!SetField(ref _id, value)) return;
				// A non-empty id must exist in the loaded outputs, otherwise First throws.
				_title = _id != string.Empty
					? _inputs.First(x => x.Id == _id).Title
					: string.Empty;

				Update();
				UpdateModes();
				// The previous mode is kept if the new output offers it, and otherwise the
				// output's first mode is chosen. With no modes, ModeId becomes empty. Assigning
				// through ModeId also refreshes ModeTitle and the state.
				var mode = _modes.FirstOrDefault(x => x.Id == ModeId) ?? _modes.FirstOrDefault();
				ModeId = mode != null ? mode.Id : string.Empty;
			}
		}

		public BindingList<DigitalOutputDef> Outputs => _inputs;

		[TrackChanges]
		public string OutputTitle => _title;

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var action = (CentralServer.Action)resource;
			// An existing action of another type returns before base.Load, leaving every field
			// unchanged.
			if (!resource.IsNew() && action.ActionType != MyActionType) return;

			base.Load(resource, response);

			var data = action.ActionType == MyActionType
				? action.DecodeAsDigitalOutputData()
				: new DigitalOutputData();
			// Writes the backing fields directly, so none of the setters' lookups or mode
			// selection run against the lists, which are still empty here.
			_id = data.Id;
			_title = data.Title;
			_modeId = data.ModeId;
			_modeTitle = data.ModeTitle;

			if (GetTarget() != null)
			{
				LoadObject();
			}

			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);
			var action = (CentralServer.Action)resource;
			// Stores the cached titles together with the ids.
			ParameterHelper.Encode(new DigitalOutputData {Id = _id, ModeId = _modeId, Title = _title, ModeTitle = _modeTitle}, action);
		}

		protected override string GenerateTitle()
		{
			// With no target this is null and is passed to the format as null.
			var targetTitle = GetTarget()?.Title;
			var actionType = Utils.GetDisplayName(MyActionType);
			var outputTitle = OutputTitle;
			return string.Format(Resources.ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format,
				targetTitle, actionType, outputTitle);
		}

		protected override void OnTargetChanged()
		{
			// The empty id skips the title lookup, clears Modes and sets ModeId to empty before
			// the new list is loaded.
			OutputId = string.Empty;
			LoadObject();
		}

		private void LoadObject()
		{
			_inputs.Reset(LoadDigitalOutputs());
			UpdateModes();
			UpdateState();
		}

		private void UpdateModes()
		{
			// Disposing the suspension also ends it on the early return below.
			using (_modes.SuspendListChangedEvents())
			{
				_modes.Clear();
				var o = _inputs.FirstOrDefault(x => x.Id == OutputId);
				// For an unknown or empty OutputId, Modes stays empty.
				if (o == null) return;
				_modes.AddRange(o.Modes);
			}
		}

		private IList<DigitalOutputDef> LoadDigitalOutputs()
		{
			if (GetTarget() == null)
			{
				return new List<DigitalOutputDef>();
			}

			var request = new ObjectRequestEx {Resources = {GetTarget()}, ObjectTypes = {CSObjectTypes.DeviceChannel}};
			var channel = Globals.CurrentSession.DataManager.GetObjects(request)
				.GetCsObjects<DeviceChannel>()
				.FirstOrDefault(x => x.Id == TargetId);
			Globals.CurrentSession.DataReader.Refresh(new[] {CSObjectTypes.Device}, DatabaseType.Configuration);
			// A ParentId of 0 counts as no device, and an empty list is returned.
			var device = channel != null && channel.ParentId != 0
				? Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Device>(channel.ParentId, DatabaseType.Configuration)
				: null;
			if (device == null)
			{
				return new List<DigitalOutputDef>();
			}

			// Entries with a null or empty Id are dropped, so an empty OutputId never matches an
			// output.
			return AdminSession.GetDigitalOutputs(device.GetDigitalOutputs())
				.Where(x => !string.IsNullOrEmpty(x.Id))
				.ToList();
		}
	}
}
