using System.ComponentModel;
using CentralServer;
using CentralServer.Data;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    /// <summary>
    /// The items page of an access control configuration: the actions the system's items accept,
    /// as the server last read them into the configuration's definitions. It saves nothing.
    /// </summary>
    public class AccessControlItemsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public AccessControlItemsPageViewModel()
        {
            Items = new BaseGridViewModel<SecurityAction>(new BindingList<SecurityAction>());
        }

        public BaseGridViewModel<SecurityAction> Items { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Items.Items.Clear();
            foreach (var action in ParameterHelper.DecodeAsSecurityDefinitions(((CentralServer.AccessControlConfig)resource).Definitions).Actions)
            {
                Items.Items.Add(action);
            }

            ResetChanges();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }
}
