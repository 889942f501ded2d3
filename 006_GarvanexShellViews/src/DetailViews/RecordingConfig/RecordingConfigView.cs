using System.ComponentModel;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    /// <summary>
    /// The recording configuration editor: its details page, then the pages every resource shares.
    /// </summary>
    public class RecordingConfigView : CsObjectView
    {
        private IContainer components;

        public RecordingConfigView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Recording),
                Activator = () => new ViewWrapper
                {
                    View = new RecordingConfigDetailView { ViewModel = new RecordingConfigurationDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new RecordingConfigViewModel();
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
            Name = "RecordingConfigView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// The editor of a recording configuration: its details page plus the pages every resource has.
    /// </summary>
    public class RecordingConfigViewModel : ResourceViewModel<CentralServer.RecordingConfiguration>
    {
        public RecordingConfigViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
