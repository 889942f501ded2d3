using System;
using System.Windows.Forms;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

namespace Garvanex.Controls.UiEditor
{
    /// <summary>
    /// The access control configuration page: the severities with their colours (the severity
    /// table, and the editor of the current row beside it).
    /// </summary>
    public class AccessControlConfigurationView : DetailPageView
    {
        private readonly SeverityPageView _severities = new SeverityPageView { Name = "_severities", Dock = DockStyle.Top, Height = 300 };

        public AccessControlConfigurationView()
        {
            Panel.Controls.Add(_severities);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode) return;

            base.OnLoad(e);
            _severities.ViewModel = ((AccessControlConfigurationViewModel)ViewModel).SeverityPageViewModel;
        }
    }
}
