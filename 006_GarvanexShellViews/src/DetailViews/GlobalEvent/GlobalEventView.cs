using System.ComponentModel;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    /// <summary>
    /// The global event editor: its details page, then the pages every resource shares.
    /// </summary>
    public class GlobalEventView : CsObjectView
    {
        private IContainer components;

        public GlobalEventView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.ClipboardText),
                Activator = () => new ViewWrapper
                {
                    View = new GlobalEventDetailView { ViewModel = new GlobalEventDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new GlobalEventViewModel();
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
            Name = "GlobalEventView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
