using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// The overlay editor of a channel's video: its sources (the channel's pages) put their
    /// overlays into the scene of the editor's view and take them back when the user accepts.
    /// </summary>
    public partial class VideoAnalyticsViewModel : ChangeableViewModel
    {
        /// <summary>
        /// A page whose settings the editor shows as overlays.
        /// </summary>
        public interface IVideoOverlaysSource
        {
            /// <summary>
            /// Puts the source's overlays into the editor; false when the source has none to edit.
            /// </summary>
            bool Load(VideoAnalyticsViewModel model);

            /// <summary>
            /// Takes the edited overlays back.
            /// </summary>
            void Save(VideoAnalyticsViewModel model);
        }

        private readonly DeviceChannel _channel;
        private readonly VideoAnalyticsController _controller;
        private readonly List<IVideoOverlaysSource> _sources = new List<IVideoOverlaysSource>();
        private List<IVideoOverlaysSource> _loadedSources = new List<IVideoOverlaysSource>();

        /// <param name="channel">The channel whose video is edited.</param>
        /// <param name="controller">The scene of the editor's view.</param>
        /// <param name="videoItemTypes">The kinds the renderer draws from the video itself.</param>
        /// <param name="availableClasses">The object classes the channel's analytics know.</param>
        public VideoAnalyticsViewModel(DeviceChannel channel, VideoAnalyticsController controller, VideoOverlayItemType[] videoItemTypes, IList<string> availableClasses)
        {
            _channel = channel;
            _controller = controller;
            _controller.VideoItemTypes = videoItemTypes;
            AvailableClasses = availableClasses;
        }

        public IList<string> AvailableClasses { get; }

        /// <summary>
        /// The kinds of overlay the user may add; the sources fill it when they load.
        /// </summary>
        public List<VideoOverlayItemType> NewItemTypes => _controller.NewItemTypes;

        public void AddSource(IVideoOverlaysSource source)
        {
            _sources.Add(source);
        }

        public void LoadSources()
        {
            _loadedSources = _sources.Where(x => x.Load(this)).ToList();
        }

        /// <summary>
        /// Gives the sources that loaded their overlays back.
        /// </summary>
        public void UpdateSources()
        {
            foreach (var source in _loadedSources)
            {
                source.Save(this);
            }
        }

        /// <summary>
        /// Puts the channel's overlays into the scene; each shape keeps its item.
        /// </summary>
        public void LoadChannelItems(IEnumerable<ChannelItem> items)
        {
            foreach (var item in items)
            {
                _controller.Items.Add(new VideoOverlayShape
                {
                    Type = (VideoOverlayItemType)item.ItemType,
                    Title = item.Title,
                    Bounds = new RectangleF(item.X, item.Y, item.Width, item.Height),
                    Tag = item
                });
            }
        }

        /// <summary>
        /// Replaces the items with the scene's channel overlays: the loaded ones with their edits,
        /// and the added ones of the kinds the user may add as new items (id 0) linked to the
        /// channel. A removed shape leaves its item out.
        /// </summary>
        public void UpdateChannelItems(List<ChannelItem> items)
        {
            items.Clear();
            foreach (var shape in _controller.Items)
            {
                var item = shape.Tag as ChannelItem;
                if (item == null)
                {
                    if (shape.Tag != null || !NewItemTypes.Contains(shape.Type))
                    {
                        continue;
                    }

                    item = new ChannelItem { ResourceId = _channel.Id, LinkedResourceId = _channel.Id };
                    shape.Tag = item;
                }

                item.ItemType = (int)shape.Type;
                item.Title = shape.Title;
                item.X = shape.Bounds.X;
                item.Y = shape.Bounds.Y;
                item.Width = shape.Bounds.Width;
                item.Height = shape.Bounds.Height;
                items.Add(item);
            }
        }

        /// <summary>
        /// Takes the channel's POS terminal and how its receipts are shown.
        /// </summary>
        public void LoadPosConfig(DeviceChannel channel)
        {
            PosOutput = new GarvanexPosOutputUiProperties(channel.GetPosOverlayConfig(), channel.DataSourceId, channel.DataId);
        }

        public void UpdatePosConfig(DeviceChannel channel)
        {
            channel.SetPosOverlayConfig(PosOutput.Config);
            channel.DataSourceId = PosOutput.DataSourceId;
            channel.DataId = PosOutput.DataId;
        }

        /// <summary>
        /// The POS receipts' settings the editor's properties panel shows; set by LoadPosConfig.
        /// </summary>
        internal GarvanexPosOutputUiProperties PosOutput { get; private set; }

        /// <summary>
        /// Takes the shape out of the editor's scene (the delete button of its properties panel).
        /// </summary>
        public void RemoveItem(VideoOverlayItem item)
        {
            _controller.Scene.Items.Remove(item);
        }

        /// <summary>
        /// The analytics rules of the scene's lines and zones.
        /// </summary>
        public System.ComponentModel.BindingList<Elements.GarvanexRule> Rules { get; } = new System.ComponentModel.BindingList<Elements.GarvanexRule>();
    }
}
