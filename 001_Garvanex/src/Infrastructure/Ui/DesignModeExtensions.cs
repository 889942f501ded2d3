using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Ui
{
    public static class DesignModeExtensions
    {
        /// <summary>
        /// Whether the control or any of its parents is hosted by a designer. Control.DesignMode
        /// answers only for the control's own site, which a nested control does not have.
        /// </summary>
        public static bool IsDesignMode(this Control control)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }
            for (var current = control; current != null; current = current.Parent)
            {
                if (current.Site != null && current.Site.DesignMode)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// A control whose child controls go on an inner panel; the designer puts dropped controls
    /// there.
    /// </summary>
    public interface IPanelHolder
    {
        Control Panel { get; }
    }
}
