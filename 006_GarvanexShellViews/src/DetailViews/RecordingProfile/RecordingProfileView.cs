using System.ComponentModel;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    /// <summary>
    /// The recording profile editor: its details page, then the pages every resource shares.
    /// </summary>
    public class RecordingProfileView : CsObjectView
    {
        private IContainer components;

        public RecordingProfileView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.RecordingProfile),
                Activator = () => new ViewWrapper
                {
                    View = new RecordingProfileDetailView { ViewModel = new RecordingProfileDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new RecordingProfileViewModel();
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
            Name = "RecordingProfileView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// The editor of a recording profile: its details page plus the pages every resource has.
    /// </summary>
    public class RecordingProfileViewModel : ResourceViewModel<CentralServer.RecordingProfile>
    {
        public RecordingProfileViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
