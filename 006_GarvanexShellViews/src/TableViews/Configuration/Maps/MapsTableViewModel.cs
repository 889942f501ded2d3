using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    /// <summary>
    /// The maps table: the image and geographic maps, both kinds stored under the maps type; each
    /// kind is created by an action of its own.
    /// </summary>
    public class MapsTableViewModel : ResourcesTableViewModel<CentralServer.Map>
    {
        public MapsTableViewModel()
        {
            Actions.Insert(1, new UserAction(() => ProcessResult(Utils.CreateResource<GeoMap>(new Garvanex.Data.ResourceContext())))
            {
                Text = Resources.ServerModelHelpers_CsObjectInfos_New_GeoMap,
                Image = Helpers.ImageHelper.GetImage16(ImageType.GeoMap),
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.Maps) }
            });
        }
    }
}
