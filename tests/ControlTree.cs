using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Tests
{
    /// <summary>
    /// The controls of a form or view, its children's children included.
    /// </summary>
    internal static class ControlTree
    {
        public static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }
    }
}
