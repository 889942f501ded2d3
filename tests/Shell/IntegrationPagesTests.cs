using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.ExternalService;
using Garvanex.Shell.Views.DetailViews.ExternalService.Camio;
using Garvanex.Shell.Views.DetailViews.ExternalServiceGroup;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The integration editors (external services, alarm panels, OPC clients and the others) as the
    /// tables open them, and their action and event pages, saving to and reading from the server
    /// stand-in.
    /// </summary>
    public class IntegrationPagesTests : StandInSessionTest
    {
        public IntegrationPagesTests()
        {
            if (UiGlobals.ImageStore16 == null)
            {
                Program.LoadImageStores();
            }

            Globals.Formatters = Globals.Formatters ?? new FormatterCollection();
        }

        /// <summary>
        /// Opens the object (0: a new one made in the context) in the editor as the tables do (its
        /// pages made, shown in a window), lets the test change it, and saves.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, ResourceContext context, Action<BaseObjectViewModel> change)
        {
            view.CreatePages();
            var editor = (BaseObjectViewModel)view.ViewModel;
            ((ICSObjectViewModel)editor).Open(id, context);
            using (var form = new Form())
            {
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                Application.DoEvents();
                change(editor);
                editor.Close(true);
            }

            return (ICSObjectViewModel)editor;
        }

        [Fact]
        public void ACamioServiceIsCreatedInItsGroupAndReopensWithItsOwnPages()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.ExternalServicesGroup));
            var group = Edit(new ExternalServiceGroupView(), 0, null,
                x => x.GetViewModel<ExternalServiceGroupDetailViewModel>(PageViewType.Details).Title = "Cloud");
            Assert.Equal("Cloud", Session.DataManager.LoadObjectEx<ExternalServiceGroup>(group.Result.Id).Title);

            Assert.True(Utils.HasEditor(CSObjectTypes.ExternalService));
            var context = new ResourceContext { AfterCreate = x => ((ExternalService)x).ServiceType = ExternalService.CamioServiceType };
            var created = Edit(new ExternalServiceView(), 0, context, x =>
            {
                Assert.False(x.PageViewModelInfos[PageViewType.Details].IsVisible);
                var page = x.GetViewModel<CamioExternalServiceDetailViewModel>(PageViewType.CamioDetails);
                page.Title = "Camio";
                page.ExternalServiceGroupId = group.Result.Id;
            });

            var stored = Session.DataManager.LoadObjectEx<ExternalService>(created.Result.Id);
            Assert.Equal(ExternalService.CamioServiceType, stored.ServiceType);
            Assert.Equal(group.Result.Id, stored.ExternalServiceGroupId);
            Edit(new ExternalServiceView(), stored.Id, null,
                x => Assert.Equal("Camio", x.GetViewModel<CamioExternalServiceDetailViewModel>(PageViewType.CamioDetails).Title));
        }
    }
}
