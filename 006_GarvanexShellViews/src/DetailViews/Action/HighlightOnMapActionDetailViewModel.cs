/*
 * Edits a highlight-on-map action, where the user picks one map or a built-in all-maps entry. The
 * choice is shown as a title and an icon, checked, and written back as the action's resource
 * parameter id. Load sets the map from the action's ResourceParameterId and marks it unchanged.
 * The change-map command replaces it through a selection helper, and Save copies its Id back onto
 * the action.
 */
using System;
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
	/// HighlightOnMapActionDetailViewModel
	/// </summary>
	public class HighlightOnMapActionDetailViewModel : ActionDetailViewModel
	{
		#region Fields

		private IResource _map;
		private readonly IResource _allMapsResource;

		#endregion

		#region Constructors and Finalizer

		public HighlightOnMapActionDetailViewModel()
			: base(ActionTypes.HighlightOnMapAction, UseOption.Required)
		{
			RegisterProperty((HighlightOnMapActionDetailViewModel x) => x.MapTitle);
			RegisterProperty((HighlightOnMapActionDetailViewModel x) => x.MapImage);
			ChangeVideoWallCommand = new HardCommand(ExecuteChangeMapCommand, null);
			RegisterCommand(ChangeVideoWallCommand);
			// The title field shows this error while Map is null; the all-maps entry is a non-null
			// map, so only a null Map fails.
			AddValidationRule(() => MapTitle, () => this, x => x.Map != null, x => Resources.HighlightOnMapActionDetailViewModel_SendToField_Error);

			// Stands for every map; Load falls back to it when the action holds no map id.
			_allMapsResource = new DefaultResource(CSObjectTypes.Maps, ResourceType.Maps, Resources.HighlightOnMapActionDetailViewModel_All_maps, 0);
		}

		#endregion

		#region Properties

		public ICommand ChangeVideoWallCommand { get; private set; }

		public IResource Map
		{
			get => _map;
			set => SetProperty2(ref _map, value, nameof(Map));
		}

		public Image MapImage
		{
			get
			{
				// No icon when no map is chosen or the chosen resource has Id 0.
				return _map != null && _map.Id != 0 ? _map.GetImage16() : null;
			}
		}

		public string MapTitle
		{
			get
			{
				return _map != null ? _map.GetDisplayTitle() : Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileTitle_None;
			}
		}

		#endregion

		#region Methods


		private void ExecuteChangeMapCommand()
		{
			// Works on a copy so _map stays as it is unless the helper reports a selection; only
			// then does the Map setter run and notify.
			IResource result = _map;
			if (Utils.SelectMapForHighlighOnMapAction(ref result, _allMapsResource))
				Map = result;
		}

		#endregion


		#region  Overrides of ActionDetailViewModel

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var r = (CentralServer.Action)resource;
			// An existing action of another type is ignored entirely, base.Load included; a new
			// object still loads.
			if (!resource.IsNew() && r.ActionType != MyActionType)
				return;

			base.Load(resource, response);

            // Example: a new object whose type differs, or ResourceParameterId 0, gets the
            // all-maps entry; any other id is looked up in the session cache. The field is set
            // directly, so no change notice is raised here.
            _map = r.ActionType != MyActionType || r.ResourceParameterId == 0 ? _allMapsResource : Globals.CurrentSession.DataReader.GetCachedItem<Resource>(r.ResourceParameterId);
            TrackChanges(() => _map);
			// Resetting after tracking makes the loaded map the baseline, so loading alone doesn't
			// count as an edit.
			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			((CentralServer.Action)resource).ResourceParameterId = _map.Id;
        }

		protected override string GenerateTitle()
		{
            // With no target, a null title goes into the format.
            string targetTitle = GetTarget()?.Title;
            string actionName = Garvanex.Data.Localization.Utils.GetDisplayName(MyActionType);
            string mapTitle = MapTitle;
            
            return string.Format(Resources.HighlightOnMapActionDetailViewModell_GenerateTitle_Format, targetTitle, actionName, mapTitle);
        }

		#endregion
	}
}
