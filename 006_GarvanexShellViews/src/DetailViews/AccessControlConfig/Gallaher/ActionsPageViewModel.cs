using System.ComponentModel;
using CentralServer;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    /// <summary>
    /// The actions page of a Gallagher configuration: the actions the system offers, as the
    /// server lists them. The client keeps none of its own: the list starts empty and the page saves nothing.
    /// </summary>
    public class ActionsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public ActionsPageViewModel()
        {
            Actions = new BaseGridViewModel<Action>(new BindingList<Action>());
        }

        public BaseGridViewModel<Action> Actions { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Actions.Items.Clear();
            ResetChanges();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }
}
