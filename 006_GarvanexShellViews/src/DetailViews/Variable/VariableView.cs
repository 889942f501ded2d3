namespace Garvanex.Shell.Views.DetailViews.Variable
{
    /// <summary>
    /// The editor of a variable: one Details page with its title and server.
    /// </summary>
    public class VariableView : CsObjectView
    {
        public VariableView()
        {
            AddPage(PageViewType.Details, ImageType.Variable, Properties.Resources.VariableView_Text,
                () => new VariableDetailPageView { ViewModel = new VariableDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) });

            // Set after the Details page is registered in ViewInfos.
            ViewModel = new VariableViewModel();
        }
    }

    /// <summary>
    /// A variable in the configuration; its own page is Details, matching VariableView.
    /// </summary>
    public class VariableViewModel : ResourcePagesViewModel<CentralServer.Variable>
    {
        protected override void LoadContext()
        {
            base.LoadContext();

            // A new variable is kept on the server the editor was opened for, if any.
            var page = (VariableDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
            if (CsObject.IsNew() && Context?.Server != null)
            {
                page.ServerId = Context.Server.Id;
            }
        }
    }
}
