/*
 * Edits the rectangle of a remote desktop that a VNC channel shows, as X, Y, Width and Height.
 * Load copies them from a DeviceChannel and resets change tracking; Save writes them back
 * unchanged. Each value is checked on its own to be at least zero.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The VNC page of a channel: the part of the remote desktop the channel shows, by its
    /// top-left corner and size.
    /// </summary>
    public class VncDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// All four values are in the same unit as the channel's Vnc fields and are copied without
        /// conversion.
        /// </summary>
        private int _x;
        private int _y;
        private int _width;
        private int _height;

        public VncDetailViewModel()
        {
            // Only the lower bound is checked: X = -1 fails, while a large X, or a width of 0,
            // passes. Nothing here compares the rectangle with the desktop's size.
            AddValidationRule(() => X, () => this, x => x.X >= 0, x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
            AddValidationRule(() => Y, () => this, x => x.Y >= 0, x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
            AddValidationRule(() => Width, () => this, x => x.Width >= 0, x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
            AddValidationRule(() => Height, () => this, x => x.Height >= 0, x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int X
        {
            get { return _x; }
            set { SetField2(ref _x, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Y
        {
            get { return _y; }
            set { SetField2(ref _y, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Width
        {
            get { return _width; }
            set { SetField2(ref _width, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Height
        {
            get { return _height; }
            set { SetField2(ref _height, value); }
        }

        /// <summary>
        /// The cast throws for anything other than a DeviceChannel; the loaded values become the
        /// baseline through ResetChanges.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            X = channel.VncX;
            Y = channel.VncY;
            Width = channel.VncWidth;
            Height = channel.VncHeight;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// No value is clamped or adjusted, so what passes validation is stored exactly.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.VncX = X;
            channel.VncY = Y;
            channel.VncWidth = Width;
            channel.VncHeight = Height;
        }
    }
}
