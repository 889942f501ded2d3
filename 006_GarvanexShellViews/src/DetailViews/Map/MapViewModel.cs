using System;
using System.Drawing;
using System.IO;
using CentralServer;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    /// <summary>
    /// The editor of a map drawn on an image: its details and marking pages, and the background
    /// image they share, which is saved with the map.
    /// </summary>
    public class MapViewModel : ResourcePagesViewModel<CentralServer.Map>
    {
        private byte[] _imageData = new byte[0];

        public MapViewModel() : base(PageViewType.MapMarking)
        {
        }

        /// <summary>
        /// Raised when the background image is replaced.
        /// </summary>
        public event EventHandler ImageChanged;

        /// <summary>
        /// The background image; null while the map has none.
        /// </summary>
        public Image Image { get; private set; }

        /// <summary>
        /// The background image as its file holds it; empty while the map has none.
        /// </summary>
        public byte[] ImageData => _imageData;

        /// <summary>
        /// Replaces the background image with the file's data; data that is not an image is
        /// refused with a GarvanexException and the image stays.
        /// </summary>
        public void SetImageData(byte[] data)
        {
            var image = ReadImage(data);
            _imageData = data;
            Image?.Dispose();
            Image = image;
            ImageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The image is read before the pages load, so the details page shows it at once.
        /// </summary>
        protected override void Load(CentralServer.Map resource, ObjectResult response)
        {
            _imageData = resource.ImageData ?? new byte[0];
            Image?.Dispose();
            Image = _imageData.Length > 0 ? ReadImage(_imageData) : null;
        }

        protected override void BeginSave(CentralServer.Map resource, UpdateRequest request)
        {
            resource.ImageData = _imageData;
        }

        /// <summary>
        /// The map's items are read with it, for the marking page.
        /// </summary>
        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);
            request.RequestObjectType(CSObjectTypes.ConfigurationMapObject);
        }

        private static Image ReadImage(byte[] data)
        {
            try
            {
                // The bitmap is copied so that it does not keep the stream it was read from.
                using (var stream = new MemoryStream(data))
                using (var image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            catch (ArgumentException ex)
            {
                throw new GarvanexException(Resources.MapViewModel_SetImageData_NotAnImage, ex);
            }
        }
    }
}
