using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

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
            _controller.Items.ListChanged += Items_ListChanged;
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
        /// Puts the channel's overlays into the scene; each shape keeps its item, and its counter
        /// is made when it is added.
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
        /// A channel overlay added to the editor's scene becomes a counter showing its item's
        /// linked resource (a new one the channel's), edited in the counter's properties panel;
        /// the overlay takes the counter's title.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemAdded || _controller.Items[e.NewIndex].Properties != null)
            {
                return;
            }

            var shape = _controller.Items[e.NewIndex];
            var counter = new GarvanexCounter { LinkedResourceId = _channel.Id };
            if (shape.Tag is ChannelItem item)
            {
                counter.Id = item.Id;
                counter.LinkedResourceId = item.LinkedResourceId;
                counter.IsLabelSet = item.IsLabelSet;
                counter.Label = item.Label;
                counter.ForeColor = System.Drawing.Color.FromArgb(item.ForeColor).ToColor();
                counter.FontName = item.FontName;
                counter.FontSize = item.FontSize;
            }

            _controller.Scene.Items.Add(counter);
            var properties = new GarvanexCounterUiProperties(counter, this);
            counter.SetUiProperties(properties);
            properties.Updated += (s, a) =>
            {
                shape.Title = counter.Title;
                _controller.Items.ResetItem(_controller.Items.IndexOf(shape));
            };
            shape.Title = counter.Title;
            shape.Properties = properties;
        }

        /// <summary>
        /// Replaces the items with the scene's channel overlays: the loaded ones with their edits,
        /// and the added ones of the kinds the user may add as new items (id 0) on the channel.
        /// A removed shape leaves its item out; each item takes its counter's settings.
        /// </summary>
        public void UpdateChannelItems(List<ChannelItem> items)
        {
            items.Clear();
            foreach (var shape in _controller.Items)
            {
                var counter = (shape.Properties as IUiProperties)?.Owner as GarvanexCounter;
                if (counter == null)
                {
                    continue;
                }

                var item = shape.Tag as ChannelItem;
                if (item == null)
                {
                    if (!NewItemTypes.Contains(shape.Type))
                    {
                        continue;
                    }

                    item = new ChannelItem { ResourceId = _channel.Id };
                    shape.Tag = item;
                }

                item.ItemType = (int)shape.Type;
                item.Title = counter.Title;
                item.LinkedResourceId = counter.LinkedResourceId;
                item.IsLabelSet = counter.IsLabelSet;
                item.Label = counter.Label;
                item.ForeColor = counter.ForeColor.ToColor().ToArgb();
                item.FontName = counter.FontName;
                item.FontSize = counter.FontSize;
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
            _controller.Items.Add(new VideoOverlayShape { Title = Resources.GarvanexPosOutputUiProperties_Type_PosOutput, Properties = PosOutput });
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
        /// Takes the shape out of the editor's scene and its overlay out of the view's list (the
        /// delete button of its properties panel).
        /// </summary>
        public void RemoveItem(VideoOverlayItem item)
        {
            _controller.Scene.Items.Remove(item);
            _controller.Items.Remove(_controller.Items.FirstOrDefault(x => ReferenceEquals((x.Properties as IUiProperties)?.Owner, item)));
        }

        /// <summary>
        /// The analytics rules of the scene's lines and zones.
        /// </summary>
        public System.ComponentModel.BindingList<Elements.GarvanexRule> Rules { get; } = new System.ComponentModel.BindingList<Elements.GarvanexRule>();
    }
}
