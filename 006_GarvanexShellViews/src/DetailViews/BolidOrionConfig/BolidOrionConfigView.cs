/*
 * Builds an object view that owns one BolidOrionConfigViewModel and offers a Details page for it.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig
{
    public partial class BolidOrionConfigView: CsObjectView
    {
        public BolidOrionConfigView()
        {
            {
                InitializeComponent();
                // One view model is created per object view and shared: every page the activator
                // builds wraps this same instance in a "Details" category wrapper, and it is also
                // set as the object view's own ViewModel.
                var vm = new BolidOrionConfigViewModel();
                ViewInfos.Add(PageViewType.Details, new ViewInfo
                {
                    Text = Properties.Resources.BolidOrionConfigView_Text,

                    Image = ImageHelper.GetImage16(ImageType.SoftwareCounter),

                    Activator = () =>
                                {
                                    var view = new BolidOrionConfigDetailPageView
                                               {
                                                   ViewModel = new GarvanexPageViewModelCategoryWrapper(vm, "Details")
                                               };

                                    view.Margin = new System.Windows.Forms.Padding(0);
                                    return view;
                                }
                });

                ViewModel = vm;
            }
        }
    }
}
