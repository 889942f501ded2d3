/*
 * Designer for IPanelHolder components that, after normal initialization, exposes the holder's
 * inner panel for design under the name Panel, so child controls can be placed on it.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Designers
{
    public class PanelHolderDesigner : ParentControlDesigner
    {
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            if (!(component is IPanelHolder panelHolder))
                return;

            var panel = panelHolder.Panel;
            if (panel != null)
                EnableDesignMode(panel, "Panel");
        }
    }
}
