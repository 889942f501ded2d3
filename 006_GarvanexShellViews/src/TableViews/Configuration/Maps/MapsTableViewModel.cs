namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    /// <summary>
    /// The maps table: the image and geographic maps, both kinds stored under the maps type.
    /// </summary>
    public class MapsTableViewModel : ResourcesTableViewModel<CentralServer.Map>
    {
    }
}
