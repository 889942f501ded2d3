/*
 * Shell view for a geo map resource: registers a Details page whose activator builds a
 * MapDetailView with its own MapDetailViewModel inside a captioned wrapper, then assigns a
 * GeoMapViewModel as the view model.
 */
using System;
using System.Windows.Forms;
using CentralServer;
namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
   
    public partial class GeoMapView : CsObjectView {
        public GeoMapView() {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo {
                Text = Garvanex.Shell.Properties.Resources.MapView_Text,
                Image = Helpers.ImageHelper.GetImage16(ImageType.Map),
                Activator = () => new Garvanex.Views.ViewWrapper {
                    View = new MapDetailView
                    {
                        ViewModel = new MapDetailViewModel(),
                        Margin = new System.Windows.Forms.Padding(0, 0, 0, 0)
                    },
                    Caption = Properties.Resources.MapView_Caption
                }
            });

            var viewModel = new GeoMapViewModel();
            ViewModel = viewModel;
        }
    }
}
