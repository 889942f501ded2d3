// Stand-in for the DevExpress image collection (DevExpress can't be had here): images kept in order,
// each under a name by which HTML text and lists refer to it.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Images by index (as a tree list's StateImageList reads them) and by name (as the image tags
    /// of HTML text name them).
    /// </summary>
    public class ImageCollection : Collection<Image>
    {
        private readonly List<string> _names = new List<string>();

        /// <summary>
        /// The image of the name, or null.
        /// </summary>
        public Image this[string name]
        {
            get
            {
                int index = _names.IndexOf(name);
                return index < 0 ? null : this[index];
            }
        }

        /// <summary>
        /// Adds the image at the end under the name.
        /// </summary>
        public void AddImage(Image image, string name)
        {
            Add(image);
            _names[Count - 1] = name;
        }

        protected override void InsertItem(int index, Image item)
        {
            base.InsertItem(index, item);
            _names.Insert(index, null);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _names.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _names.Clear();
        }
    }
}
