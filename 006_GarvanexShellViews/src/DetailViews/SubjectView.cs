using System;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// The editor of a recognition subject of kind T: one Details page, the kind's own page view
    /// with its view model, made by createPage.
    /// </summary>
    public class SubjectView<T> : CsObjectView where T : Subject, new()
    {
        public SubjectView(Func<DetailPageView> createPage)
        {
            AddPage(PageViewType.Details, ImageType.Subject, Properties.Resources.SubjectView_Text, () =>
            {
                var page = createPage();
                page.Margin = new System.Windows.Forms.Padding(0);
                return page;
            });

            // Set after the Details page is registered in ViewInfos.
            ViewModel = new SubjectViewModel<T>();
        }
    }

    /// <summary>
    /// A recognition subject of kind T in the configuration; its own page is Details.
    /// </summary>
    public class SubjectViewModel<T> : ResourcePagesViewModel<T> where T : Subject, new()
    {
    }
}
