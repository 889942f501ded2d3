/*
 * Builds an object view for software counters whose ViewModel is a CounterViewModel and whose
 * Details page shows a SoftwareCounterDetailPageView.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Counter
{
    public partial class CounterView: CsObjectView
    {
        public CounterView()
        {
            {
                InitializeComponent();
                ViewInfos.Add(PageViewType.Details, new ViewInfo
                {
                    Text = Properties.Resources.CounterView_Text,

                    Image = Helpers.ImageHelper.GetImage16(ImageType.SoftwareCounter),

                    Activator = () =>
                                {
                                    // Each activation creates a new page with a new
                                    // SoftwareCounterDetailViewModel of its own, separate from the
                                    // CounterViewModel assigned to this object view below.
                                    var view = new SoftwareCounterDetailPageView
                                               {
                                                   ViewModel = new SoftwareCounterDetailViewModel()
                                               };

                                    view.Margin = new System.Windows.Forms.Padding(0);
                                    return view;
                                }
                });

                ViewModel = new CounterViewModel();
            }
        }
    }
}
