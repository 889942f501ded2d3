using System.ComponentModel;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    /// <summary>
    /// The LDAP user group editor: its details page, then the pages every resource shares.
    /// </summary>
    public class UserGroupLdapView : CsObjectView
    {
        private IContainer components;

        public UserGroupLdapView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.UserGroupLdap),
                Activator = () => new ViewWrapper
                {
                    View = new LdapGroupDetailView { ViewModel = new LdapGroupDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new UserGroupLdapViewModel();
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
            Name = "UserGroupLdapView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// The editor of an LDAP user group: its details page plus the pages every resource has.
    /// </summary>
    public class UserGroupLdapViewModel : ResourceViewModel<CentralServer.UserGroupLdap>
    {
        public UserGroupLdapViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
