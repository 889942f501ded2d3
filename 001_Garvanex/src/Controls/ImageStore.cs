using System.Collections.Generic;
using System.Drawing;

namespace Garvanex.Controls
{
    /// <summary>
    /// The icons of one size by image type, as ImageHelpers.LoadImages16/32 fill them.
    /// </summary>
    public class ImageStore : Dictionary<ImageType, Bitmap>
    {
        /// <summary>
        /// The icon of the type, or null when the store has none.
        /// </summary>
        public Image GetImage(ImageType imageType)
        {
            return TryGetValue(imageType, out var image) ? image : null;
        }
    }
}
