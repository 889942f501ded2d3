namespace Garvanex.Shell.Views.TableViews.Monitoring.Opc
{
    /// <summary>
    /// Renders the OPC clients monitoring table view.
    /// </summary>
    public class OpcClientTableView : ResourcesTableView<OpcClientTableViewModel>
    {
    }
}
