namespace Garvanex.Shell.Views.TableViews.EventsActions.Variables
{
    /// <summary>
    /// The variables table: the server's variables.
    /// </summary>
    public class VariablesTableViewModel : ResourcesTableViewModel<CentralServer.Variable>
    {
    }
}
