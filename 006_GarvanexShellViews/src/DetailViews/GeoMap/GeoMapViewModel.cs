/*
 * View model for geo map resources in the configuration database, registering Details and
 * GeoMapMarking pages and extending each object request with configuration map objects and map
 * image items.
 */
using Garvanex.Shell.Properties;
using CentralServer;
#pragma warning disable 1591
namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapViewModel : ResourceViewModel<CentralServer.GeoMap>
    {
        public GeoMapViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details) {});
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.GeoMapMarking));
        }



        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);
            request.ObjectTypes.Add(CSObjectTypes.ConfigurationMapObject);
            request.ObjectTypes.Add(CSObjectTypes.ConfigurationMapImageItem);
        }

    }
}
