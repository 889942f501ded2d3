using System.ComponentModel;
using System.Drawing;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// A group of the navigation bar as GarvanexNavBarManager shows it.
    /// </summary>
    public interface INavBarGroup : INotifyPropertyChanged
    {
        string Text { get; }

        Image Image { get; }

        bool IsVisible { get; }

        /// <summary>
        /// The caption colour; null keeps the nav bar's.
        /// </summary>
        Color? ForeColor { get; }
    }

    /// <summary>
    /// An item of the navigation bar, in its group; Value identifies it (a page or view type).
    /// </summary>
    public interface INavBarItem : INotifyPropertyChanged
    {
        object Value { get; }

        INavBarGroup Group { get; }

        string Text { get; }

        Image Image { get; }

        bool IsVisible { get; }

        bool IsEnabled { get; }

        /// <summary>
        /// Whether the page behind the item has unsaved changes; the caption is then marked.
        /// </summary>
        bool IsChanged { get; }

        bool IsNotificationVisible { get; }

        Notification Notification { get; }

        Color? ForeColor { get; }
    }
}
