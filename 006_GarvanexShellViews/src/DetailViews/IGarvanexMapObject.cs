using CentralServer;
using Garvanex.D2D.Maps;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// A map item of an editor's scene that stands for a server object, which it writes its place
    /// into when the map is saved.
    /// </summary>
    public interface IGarvanexMapObject
    {
        ICSObject CSObject { get; }

        /// <summary>
        /// Writes the item's UI data into its server object.
        /// </summary>
        void UpdateCSObject(MapData scene);
    }
}
