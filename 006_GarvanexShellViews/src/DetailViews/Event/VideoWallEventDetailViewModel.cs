/*
 * Edits the parameters of a video-wall event (screen, viewport, target object and mode) on top of
 * the base event details. Screen and viewport are held 1-based here and 0-based in the encoded
 * event data: Load adds one and Save subtracts one. Screen index 0 stands for any screen. The
 * screen choice list is rebuilt from the video wall's screens whenever the source changes. Setters
 * call Update only when the value actually changed.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
	using System.ComponentModel;
	using System.Linq;
	using CentralServer;
	using Garvanex.Data.Localization;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Infrastructure.Validation;
	using Garvanex.Shell.Views.Common;
	using Garvanex.Infrastructure.Utililities;
	using DefaultResource = Garvanex.Data.DefaultResource;
	using Resources = Garvanex.Shell.Properties.Resources;

	public class VideoWallEventDetailViewModel : EventDetailViewModel
	{
		/// <summary>
		/// The key 0 entry heads the list, and OnSourceChanged puts it back after clearing.
		/// </summary>
		private readonly BindingList<LookupEntry<int>> _screenIndices = new BindingList<LookupEntry<int>>
		{
			new LookupEntry<int>(0, Resources.VideoWallEventDetailViewModel_Any_screen),
		};

		private int _objectId;
		private int _screenIndex;
		private int _viewPortId;
		private VideoWallEventMode _mode;

		public VideoWallEventDetailViewModel()
			: base(EventTypes.GenericEvent11, UseOption.Optional)
		{
			this.Validation = ValidationType.ValidateOnUpdate;
			this.SetCommand(x => x.SelectObjectCommand, new HardCommand(this.ExecuteSelectObjectCommand));

			// The rule reads the current ScreenIndices, so a screen index that was valid for one
			// source fails once a new source's list lacks it.
			this.AddValidationRule(() => this.ScreenIndex, () => this, x => this.ScreenIndices.Any(y => y.Key == this.ScreenIndex),
				x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

			this.AddValidationRule(() => this.ViewPortId, () => this, x => this.ViewPortId >= 0,
				x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

			// The object is required only outside Entire mode. For example, Entire with ObjectId 0
			// passes.
			this.AddValidationRule(() => this.ObjectId, () => this, x => x.Mode == VideoWallEventMode.Entire || x.ObjectId != 0,
				x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
		}

		[NotifyPropertyChanged(false), TrackChanges]
		public int ObjectId { get { return this._objectId; } }

		[NotifyPropertyChanged(false), TrackChanges]
		public int ScreenIndex
		{
			get { return this._screenIndex; }
			set
			{
				if (!this.SetField2(ref this._screenIndex, value)) return;
				this.Update();
			}
		}

		[NotifyPropertyChanged(false), TrackChanges]
		public VideoWallEventMode Mode
		{
			get { return this._mode; }
			set
			{
				if (!this.SetField2(ref this._mode, value)) return;
				this.Update();
			}
		}

		public BindingList<LookupEntry<int>> ScreenIndices { get { return this._screenIndices; } }
		public ICommand SelectObjectCommand { get; private set; }

		[NotifyPropertyChanged(false), TrackChanges]
		public int ViewPortId
		{
			get { return this._viewPortId; }
			set
			{
				if (!PropertyChangedNotifier.SetField(ref this._viewPortId, value)) return;
				this.Update();
			}
		}

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var e = (Event)resource;
			// Existing events of another type are skipped. New events load with default data.
			if (!Garvanex.Data.ServerDataExtensions.IsNew(resource) && e.EventType != this.MyEventType)
				return;

			base.Load(resource, response);

			var data = e.EventType == this.MyEventType ? ParameterHelper.DecodeAsVideoWallEventData(e) : new VideoWallEventData();
			// Example: a stored ScreenId of 2 gives index 3, and -1 gives 0, the any-screen entry.
			this._screenIndex = data.ScreenId + 1;
			this._viewPortId = data.ViewPortId + 1;
			this._objectId = data.ObjectId;
			this._mode = data.Mode;
			// The fields are set directly, bypassing the setters, so ResetChanges makes the loaded
			// values the unchanged baseline.
			this.ResetChanges();
			this.Update();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			var evt = (Event)resource;
			// The offset is reversed here. ScreenIndex 0 is saved as ScreenId -1, and ViewPortId 1
			// is saved as 0.
			ParameterHelper.Encode(new VideoWallEventData
			{
				ScreenId = this._screenIndex - 1,
				ViewPortId = this._viewPortId - 1,
				ObjectId = this._objectId,
				Mode = this._mode,
			}, evt);
		}

		protected override string GenerateTitle()
		{
			var sourceTitle = this.GetSource()?.Title;
			var eventTypeTitle = Garvanex.Data.Localization.Utils.GetDisplayName(this.MyEventType);
			return string.Format(Resources.ExternalEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventTypeTitle);
		}

		protected override void OnSourceChanged()
		{
			// The early return inside the using still ends the suspension through Dispose.
			using (this._screenIndices.SuspendListChangedEvents(true))
			{
				this._screenIndices.Clear();
				this._screenIndices.Add(new LookupEntry<int>(0, Resources.VideoWallEventDetailViewModel_Any_screen));

				if (this.SourceId == 0) return;

				var vw = Globals.CurrentSession.DataManager.LoadObjectEx<VideoWall>(this.SourceId);
				foreach (var screen in vw.GetScreens())
				{
					// The key is the screen Id plus one, which matches the Load/Save offset.
					// Screen id 2 titled "Left" becomes key 3, "3 - Left".
					var data = new LookupEntry<int>(screen.Id + 1, screen.Id + 1 + " - " + screen.Title);
					this._screenIndices.Add(data);
				}
			}
		}

		private void ExecuteSelectObjectCommand()
		{
			// The current object id seeds the picker. If the picker returns false, nothing
			// changes.
			IResource dest = new Resource { Id = this._objectId };
			if (!Garvanex.Shell.Views.Common.Utils.SelectVideoWallItem(ref dest, new DefaultResource(CSObjectTypes.Iid_Any, ResourceType.ConstAny, Resources.Strings_Any_resource)))
				return;

			// The field is written directly because ObjectId has no setter, then Update follows,
			// as in the setters.
			this._objectId = dest.Id;
			this.Update();
		}
	}
}
