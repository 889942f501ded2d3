using System.Drawing;
using DevExpress.XtraEditors;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls
{
    /// <summary>
    /// The base of the program's forms: limits on the client area's size, a close box that can be
    /// taken away, and the form's bindings.
    /// </summary>
    public class GarvanexXtraForm : XtraForm
    {
        /// <summary>
        /// The bindings owned by the form; they are released with it.
        /// </summary>
        public ControlBindings ControlBindings => ControlBindingManager.Default[this];

        /// <summary>
        /// Whether the title bar offers to close the form.
        /// </summary>
        public bool CloseBox
        {
            get => ControlBox;
            set => ControlBox = value;
        }

        /// <summary>
        /// The smallest client area, as MinimumSize less the border.
        /// </summary>
        public Size MinimumClientSize
        {
            get => MinimumSize.IsEmpty ? Size.Empty : MinimumSize - BorderSize;
            set => MinimumSize = value + BorderSize;
        }

        public Size MaximumClientSize
        {
            get => MaximumSize.IsEmpty ? Size.Empty : MaximumSize - BorderSize;
            set => MaximumSize = value + BorderSize;
        }

        private Size BorderSize => Size - ClientSize;
    }
}
