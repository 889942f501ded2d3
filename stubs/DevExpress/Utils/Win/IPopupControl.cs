// Stand-in for the DevExpress popup-control interface (DevExpress can't be had here).
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    /// <summary>
    /// An editor that drops down a popup window.
    /// </summary>
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}
