namespace Garvanex.Shell.Views.TableViews.EventsActions.Opc
{
    /// <summary>
    /// Renders the OPC clients table view.
    /// </summary>
    public class OpcTableView : ResourcesTableView<OpcTableViewModel>
    {
    }
}
