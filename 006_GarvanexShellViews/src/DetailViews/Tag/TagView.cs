namespace Garvanex.Shell.Views.DetailViews.Tag
{
    /// <summary>
    /// The editor of a tag: one Details page with its title, colour and the kinds of subject it
    /// is for.
    /// </summary>
    public class TagView : CsObjectView
    {
        public TagView()
        {
            AddPage(PageViewType.Details, ImageType.Texter, Properties.Resources.TagView_Text,
                () => new TagDetailView { ViewModel = new TagDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) });

            // Set after the Details page is registered in ViewInfos.
            ViewModel = new TagViewModel();
        }
    }
}
