using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.SubjectView_Text,
                Image = ImageHelper.GetImage16(ImageType.Subject),
                Activator = () =>
                {
                    var page = createPage();
                    page.Margin = new System.Windows.Forms.Padding(0);
                    return new ViewWrapper { View = page, Caption = Properties.Resources.SubjectView_Text };
                }
            });

            // Set after the Details page is registered in ViewInfos.
            ViewModel = new SubjectViewModel<T>();
        }
    }

    /// <summary>
    /// A recognition subject of kind T in the configuration; its own page is Details.
    /// </summary>
    public class SubjectViewModel<T> : ResourceViewModel<T> where T : Subject, new()
    {
        public SubjectViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
