/*
 * Represents actions of unknown type; it adds no fields, validation or load/save logic to the
 * server-only base.
 */
using CentralServer;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class UnknownActionDetailViewModel : ActionDetailViewModel
    {
        public UnknownActionDetailViewModel()
            : base(ActionTypes.UnknownAction, UseOption.OnlyServer)
        {
        }
    }
}
