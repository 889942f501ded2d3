using System;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// The properties panel's view model of a shape over the video.
    /// </summary>
    public interface IUiProperties
    {
        /// <summary>
        /// Raised after a property changed the shape, so that it is drawn again.
        /// </summary>
        event EventHandler Updated;

        /// <summary>
        /// The shape the properties belong to.
        /// </summary>
        IUiPropertiesProvider Owner { get; }
    }

    /// <summary>
    /// A shape over the video that has a properties panel.
    /// </summary>
    public interface IUiPropertiesProvider
    {
        IUiProperties GetUiProperties();

        void SetUiProperties(IUiProperties uiProperties);
    }
}
