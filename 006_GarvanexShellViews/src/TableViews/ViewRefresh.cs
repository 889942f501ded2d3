using System;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews
{
    public static class ViewRefresh
    {
        /// <summary>
        /// Runs a view's read of its data from the server; a refusal of the server is shown as its
        /// error.
        /// </summary>
        public static async void Run(Func<Task> refresh)
        {
            try
            {
                await refresh();
            }
            catch (CSException e)
            {
                DialogUtils.ShowError(e.Message);
            }
        }
    }
}
