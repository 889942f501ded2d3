using Garvanex.Shell.Helpers;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.TagView_Text,
                Image = ImageHelper.GetImage16(ImageType.Texter),
                Activator = () => new ViewWrapper
                {
                    View = new TagDetailView { ViewModel = new TagDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                    Caption = Properties.Resources.TagView_Text
                }
            });

            // Set after the Details page is registered in ViewInfos.
            ViewModel = new TagViewModel();
        }
    }
}
