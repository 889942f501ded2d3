using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace Garvanex.Controls
{
    /// <summary>
    /// The icons of one size by image type, as ImageHelpers.LoadImages16/32 fill them. Lists and
    /// HTML texts reach them through ImageCollection: by index (IndexOf) or by the image type's
    /// name (the name an HTML image tag gives).
    /// </summary>
    public class ImageStore : Dictionary<ImageType, Bitmap>
    {
        private ImageCollection _imageCollection;
        private List<ImageType> _order = new List<ImageType>();

        /// <summary>
        /// The icon of the type, or null when the store has none.
        /// </summary>
        public Image GetImage(ImageType imageType)
        {
            return TryGetValue(imageType, out var image) ? image : null;
        }

        /// <summary>
        /// Whether the store has an icon of the type.
        /// </summary>
        public bool Contains(ImageType imageType)
        {
            return ContainsKey(imageType);
        }

        /// <summary>
        /// The icons in image type order, each named by its type; made again when icons were
        /// added since.
        /// </summary>
        public ImageCollection ImageCollection
        {
            get
            {
                if (_imageCollection == null || _order.Count != Count)
                {
                    _order = Keys.OrderBy(type => type).ToList();
                    _imageCollection = new ImageCollection();
                    foreach (var type in _order)
                    {
                        _imageCollection.AddImage(this[type], type.ToString());
                    }
                }
                return _imageCollection;
            }
        }

        /// <summary>
        /// The icon's index in ImageCollection, or -1 when the store has none.
        /// </summary>
        public int IndexOf(ImageType imageType)
        {
            // Reading ImageCollection brings the order up to date.
            return ImageCollection != null ? _order.IndexOf(imageType) : -1;
        }
    }
}
