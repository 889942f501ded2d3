using System;
using System.Drawing;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A value picked from elsewhere (an id, say) that an editor shows as its text and image:
    /// the text through TextFormatter, the image through GetImage.
    /// </summary>
    public class ObjectImageTextProperty : BaseProperty
    {
        public ObjectImageTextProperty(object value)
            : base(value)
        {
        }

        public IFormatter TextFormatter { get; set; }

        public Func<object, Image> GetImage { get; set; }

        /// <summary>
        /// The value's text; the value's own when no formatter is set.
        /// </summary>
        public string Text
        {
            get { return TextFormatter == null ? Value?.ToString() : Value.FormatWith(TextFormatter); }
        }

        public Image Image
        {
            get { return GetImage?.Invoke(Value); }
        }
    }
}
