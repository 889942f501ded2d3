/*
 * Sets up a group detail view for any resource type T. It registers a Details page whose activator
 * builds a GroupDetailPageView bound to a new GroupDetailPageViewModel<T>. It then attaches a
 * GenericGroupViewModel<T> as the view's model.
 */
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Shared.GroupDetail;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.GenericGroup
{
    public class GenericGroupView<T> : CsObjectView where T : class, IResource, new()
    {
        public GenericGroupView()
        {
            // The Activator is a factory that ViewInfo.CreateView invokes, so each call builds a
            // new page view and page view model rather than sharing one.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.GenericGroupView_Text,
                Image = ImageHelper.GetImage16(ImageType.Group),
                Activator = () => new ViewWrapper
                {
                    View = new GroupDetailPageView<T> { ViewModel = new GroupDetailPageViewModel<T>() },
                    Caption = Properties.Resources.GenericGroupView_Caption
                },
            });

            ViewModel = new GenericGroupViewModel<T>();
        }
    }
}
