using DevExpress.XtraEditors;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The base of the program's composite controls (editor boxes, wrappers): a user control with
    /// its own bindings, released with it.
    /// </summary>
    public class GarvanexXtraUserControl : XtraUserControl
    {
        public ControlBindings ControlBindings => ControlBindingManager.Default[this];
    }
}
