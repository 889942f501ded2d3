using System.ComponentModel;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.User
{
    /// <summary>
    /// The user editor: the account's details page, then the pages every resource shares.
    /// </summary>
    public class UserView : CsObjectView
    {
        private IContainer components;

        public UserView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.ClipboardText),
                Activator = () => new ViewWrapper
                {
                    View = new UserDetailView { ViewModel = new UserDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new UserViewModel();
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
            var resources = new ComponentResourceManager(typeof(UserView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "UserView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
