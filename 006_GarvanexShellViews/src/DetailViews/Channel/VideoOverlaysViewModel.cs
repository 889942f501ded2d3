/*
 * Edits a channel's video overlay items and a few channel fields, keeping loaded copies beside
 * edited clones. Load must run first: until then _items is null and the page never reports a
 * change. Change detection compares the two sets. Save turns the differences into delete and
 * update entries on the request. The show command opens a video analytics dialog. That dialog
 * reads from and writes back to this model through the IVideoOverlaysSource Load and Save members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Clt;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Edits go to _editedResource and _items. _resource and _originalItems stay as loaded, so change
    /// checks and Save compare the two.
    /// </summary>
    public class VideoOverlaysViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, VideoAnalyticsViewModel.IVideoOverlaysSource
    {
        /// <summary>
        /// Pairs items by Id alone, so Save can tell matched, deleted and new items apart.
        /// </summary>
        private readonly EqualityComparer _itemIdComparer;

        private readonly EqualityComparer _itemUpdateComparer;

        /// <summary>
        /// Covers only DataSourceId and DataId; CompareResources applies it to the POS overlay
        /// config in a separate step.
        /// </summary>
        private readonly EqualityComparer _resourceComparer;

        private List<ChannelItem> _items;

        private List<ChannelItem> _originalItems;

        private DeviceChannel _resource;

        private DeviceChannel _editedResource;

        [TrackChanges]
        private string _title;

        public VideoOverlaysViewModel()
        {
            // Items are matched by id and compared by all their values; of the channel only what this page carries counts.
            _itemIdComparer = new EqualityComparer();
            _itemIdComparer.Clear<ChannelItem>();
            _itemIdComparer.AddProperty<ChannelItem, int>(x => x.Id);
            _itemUpdateComparer = new EqualityComparer();
            _resourceComparer = new EqualityComparer();
            _resourceComparer.Clear<DeviceChannel>();
            _resourceComparer.AddProperty<DeviceChannel, int>(x => x.DataSourceId);
            _resourceComparer.AddProperty<DeviceChannel, string>(x => x.DataId);
            // Reports false before Load, since _items is null; after Load, true when either the
            // item list or the tracked channel fields differ.
            RegisterGetIsChangedDelegate(() => _items != null && (HasItemChanges() || HasResourceChanges()));
            ShowVideoOverlayViewCommand = new HardCommand(ExecuteShowVideoOverlayViewCommand, CanExecuteShowVideoOverlayViewCommand);
            RegisterCommand(ShowVideoOverlayViewCommand);
        }

        public ICommand ShowVideoOverlayViewCommand { get; private set; }

        public string Title
        {
            get => _title;
            set => SetProperty2(ref _title, value, nameof(Title));
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Throws InvalidCastException unless resource is a DeviceChannel. Edits go to the
            // clone, so _resource keeps the loaded values.
            _resource = (DeviceChannel)resource;
            _editedResource = _resource.CloneEx();
            _originalItems = new List<ChannelItem>();
            _items = new List<ChannelItem>();
            // With a null response both lists stay empty. Otherwise each item is cloned so edits
            // never touch _originalItems.
            if (response != null)
            {
                _originalItems = response.GetCsObjects<ChannelItem>().ToList();
                _items = (from x in _originalItems
                          select x.CloneEx()).ToList();
            }
            // Called after both lists are filled so the loaded state becomes the baseline.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            DeviceChannel deviceChannel = (DeviceChannel)resource;
            // Only the data source, data id and POS overlay config are carried from _editedResource
            // onto the outgoing channel.
            deviceChannel.DataSourceId = _editedResource.DataSourceId;
            deviceChannel.DataId = _editedResource.DataId;
            deviceChannel.SetPosOverlayConfig(_editedResource.GetPosOverlayConfig());
            // New items carry Id 0 and get a fresh id first. Because no original has that id, they
            // land in rightExcept. The ids stay on the items in _items.
            foreach (ChannelItem item in _items)
            {
                if (item.Id == 0)
                {
                    item.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                }
            }
            // For example, originals {5, 7} and edits {5, 0}: 0 gets a new id such as 12, 7 ends
            // up in leftExcept, 5 in intersect and 12 in rightExcept. The fourth output is
            // discarded.
            CollectionHelpers.Compare(_originalItems, _items, _itemIdComparer.GetComparer<ChannelItem>(), _itemUpdateComparer.GetComparer<ChannelItem>(), out IList<ChannelItem> intersect, out IList<ChannelItem> leftExcept, out IList<ChannelItem> rightExcept, out _);
            // Deletions are sent whatever their LinkedResourceId.
            foreach (ChannelItem deletedItem in leftExcept)
            {
                request.UpdateRequestObjects.Add(deletedItem.ToDeleteRequestObject());
            }
            foreach (ChannelItem matchedItem in intersect)
            {
                // Matched and new items are written only when LinkedResourceId is nonzero; those
                // with zero are left out of the request.
                if (matchedItem.LinkedResourceId != 0)
                {
                    request.UpdateRequestObjects.Add(matchedItem.ToUpdateRequestObject());
                }
            }
            foreach (ChannelItem newItem in rightExcept)
            {
                if (newItem.LinkedResourceId != 0)
                {
                    request.UpdateRequestObjects.Add(newItem.ToUpdateRequestObject());
                }
            }
        }

        private bool CanExecuteShowVideoOverlayViewCommand()
        {
            return true;
        }

        private bool CompareItems()
        {
            // SequenceEqual is order-sensitive, so a reordered or resized list counts as a change.
            return Enumerable.SequenceEqual(_originalItems, _items, _itemUpdateComparer.GetComparer<ChannelItem>());
        }

        private bool CompareResources()
        {
            if (!_resourceComparer.Compare(_resource, _editedResource))
            {
                return false;
            }
            if (!_resourceComparer.Compare(_resource.GetPosOverlayConfig(), _editedResource.GetPosOverlayConfig()))
            {
                return false;
            }
            return true;
        }

        private void ExecuteShowVideoOverlayViewCommand()
        {
            // On renderer failure the method returns before opening the dialog or calling Update.
            if (!VideoHostManager.CheckVideoRendererCreation())
            {
                DialogUtils.ShowError(Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage, Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader, Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption);
                return;
            }
            // The video source is disposed when the block ends, after the dialog has closed.
            using (VideoSource videoSource = new VideoSource())
            {
                ConnectionArgs connectionArgs = Globals.CurrentSession.Connection.GetConnectionArgs();
                // A connection error only shows a warning; the dialog still opens.
                int errorCode = videoSource.Connect(_editedResource.Id, SubstreamMode.Best, connectionArgs);
                if (errorCode != 0)
                {
                    DialogUtils.ShowWarning(CSException.GetErrorMessage(errorCode));
                }
                VideoAnalyticsView videoAnalyticsView = new VideoAnalyticsView
                {
                    VideoSource = videoSource
                };
                // Throws InvalidCastException unless ParentViewModel is a ChannelViewModel.
                VideoAnalyticsDetailViewModel videoAnalyticsDetailViewModel = ((ChannelViewModel)ParentViewModel).VideoAnalyticsDetailViewModel;
                VideoAnalyticsViewModel videoAnalyticsViewModel = new VideoAnalyticsViewModel(_editedResource, videoAnalyticsView.Controller, new VideoOverlayItemType[2]
                {
                    VideoOverlayItemType.RecordingPreview,
                    VideoOverlayItemType.FootPrint
                }, videoAnalyticsDetailViewModel.AvailableClasses);
                // Both sources must be added before LoadSources; this model's interface Load runs
                // as one of them.
                videoAnalyticsViewModel.AddSource(videoAnalyticsDetailViewModel);
                videoAnalyticsViewModel.AddSource(this);
                videoAnalyticsViewModel.LoadSources();
                videoAnalyticsView.ViewModel = new WrappedDialogViewModel<VideoAnalyticsViewModel>(videoAnalyticsViewModel)
                {
                    Caption = Resources.VideoOverlayViewModel_Caption,
                    IconBitmap = Images.icon_16_channels
                };
                // Sources are asked to save only when the dialog reports success.
                if (DialogUtils.ShowDialogView(videoAnalyticsView).IsSuccess)
                {
                    videoAnalyticsViewModel.UpdateSources();
                }
            }
            // Refreshes state after the dialog closes, whether it succeeded or not.
            Update();
        }

        void VideoAnalyticsViewModel.IVideoOverlaysSource.Save(VideoAnalyticsViewModel model)
        {
            // POS settings move only when the Pos feature is present. Otherwise _editedResource's POS
            // config is left as it is.
            if (Globals.Features.Contains(Feature.Pos))
            {
                model.UpdatePosConfig(_editedResource);
            }
            // The dialog's items are written into _items, and Update then refreshes state so the
            // change check sees them.
            model.UpdateChannelItems(_items);
            Update();
        }

        bool VideoAnalyticsViewModel.IVideoOverlaysSource.Load(VideoAnalyticsViewModel model)
        {
            if (Globals.Features.Contains(Feature.Pos))
            {
                model.LoadPosConfig(_editedResource);
            }
            // Offers MotionDetection and RecordingPreview as new item types; the method returns
            // true in every case.
            model.NewItemTypes.Add(VideoOverlayItemType.MotionDetection);
            model.NewItemTypes.Add(VideoOverlayItemType.RecordingPreview);
            model.LoadChannelItems(_items);
            return true;
        }

        private bool HasItemChanges()
        {
            return !CompareItems();
        }

        private bool HasResourceChanges()
        {
            return !CompareResources();
        }
    }
}
