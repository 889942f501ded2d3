using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    /// <summary>
    /// The actions page of a Gallagher configuration: the actions the system offers, as the
    /// server lists them. The client keeps none of its own: the list starts empty.
    /// </summary>
    public class ActionsPageViewModel : ItemTablePageViewModel<Action>
    {
        protected override IEnumerable<Action> Read(CentralServer.AccessControlConfig resource)
        {
            return Enumerable.Empty<Action>();
        }
    }
}
