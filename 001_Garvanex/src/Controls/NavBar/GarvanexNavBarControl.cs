using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// The program's nav bar: links with notification badges and group buttons with dots, and a
    /// hit info that tells whether a press landed on a badge.
    /// </summary>
    public class GarvanexNavBarControl : NavBarControl
    {
        public GarvanexNavBarControl()
        {
            View = new GarvanexSkinNavigationPaneViewInfoRegistrator(null);
        }

        /// <summary>
        /// Holds the nav bar's layout until the returned scope is disposed, so that groups and
        /// items can be rebuilt at once; with performLayout the nav bar is laid out afterwards.
        /// </summary>
        public IDisposable NoLayout(bool performLayout)
        {
            var initialize = (ISupportInitialize)this;
            initialize.BeginInit();
            return new DisposableAction(() =>
            {
                initialize.EndInit();
                if (performLayout)
                {
                    PerformLayout();
                }
            });
        }

        /// <summary>
        /// The view info learns where the press landed before the nav bar raises LinkPressed, so
        /// that LinkPressed handlers can read it from the view info's HitInfo.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            (ViewInfo as GarvanexSkinNavigationPaneViewInfo)?.SetPressPoint(e.Location);
            base.OnMouseDown(e);
        }
    }
}
