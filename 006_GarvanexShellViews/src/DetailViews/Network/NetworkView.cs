using System.ComponentModel;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels.DetailViewModels.Network;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Network
{
    /// <summary>
    /// The network editor: its details page, then the pages every resource shares.
    /// </summary>
    public class NetworkView : CsObjectView
    {
        private IContainer components;

        public NetworkView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Network),
                Activator = () => new ViewWrapper
                {
                    View = new NetworkDetailView { ViewModel = new NetworkDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new NetworkViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "NetworkView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// The editor of a network: its details page plus the pages every resource has.
    /// </summary>
    public class NetworkViewModel : ResourceViewModel<CentralServer.Network>
    {
        public NetworkViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
