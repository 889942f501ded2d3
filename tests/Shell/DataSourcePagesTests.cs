using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Editors.CustomLookupEdit;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.DataSource;
using Garvanex.Shell.Views.DetailViews.DataSourceProfile;
using Garvanex.Views;
using Xunit;
using ErrorInfo = DevExpress.XtraEditors.DXErrorProvider.ErrorInfo;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The data source, data source profile and time-series database editors as the tables open
    /// them, saving to and reading from the server stand-in.
    /// </summary>
    public class DataSourcePagesTests : StandInSessionTest
    {
        public DataSourcePagesTests()
        {
            if (UiGlobals.ImageStore16 == null)
            {
                Program.LoadImageStores();
            }

            Globals.Formatters = Globals.Formatters ?? new FormatterCollection();
        }

        /// <summary>
        /// Opens the object (0: a new one) in the editor as the tables do (its pages made, shown in
        /// a window), lets the test change it, and saves.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, System.Action<BaseObjectViewModel, Control> change)
        {
            view.CreatePages();
            var editor = (BaseObjectViewModel)view.ViewModel;
            ((ICSObjectViewModel)editor).Open(id, null);
            using (var form = new Form())
            {
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                Application.DoEvents();
                change(editor, form);
                editor.Close(true);
            }

            return (ICSObjectViewModel)editor;
        }

        private static string ErrorOf(Garvanex.Infrastructure.Bindings.ValidatableViewModel page, string propertyName)
        {
            var info = new ErrorInfo();
            page.GetPropertyError(propertyName, info);
            return info.ErrorText;
        }

        private static T Find<T>(Control root) where T : Control
        {
            return root is T found ? found : root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
        }

        [Fact]
        public void ADataSourceProfileNeedsItsDatabaseAndIsSavedWithIt()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.DataSourceProfile));
            var database = Add(new TimeSeriesDatabase { Title = "Receipts" });
            var created = Edit(new DataSourceProfileView(), 0, (x, form) =>
            {
                var page = x.GetViewModel<DataSourceProfileDetailViewModel>(PageViewType.Details);
                page.Title = "Till";
                Assert.False(page.Validate());
                Assert.NotEmpty(ErrorOf(page, nameof(page.DatabaseId)));
                page.DatabaseId = database.Id;
            });

            var stored = Session.DataManager.LoadObjectEx<DataSourceProfile>(created.Result.Id);
            Assert.Equal("Till", stored.Title);
            Assert.Equal(database.Id, stored.DatabaseId);
            Edit(new DataSourceProfileView(), stored.Id,
                (x, form) => Assert.Equal(database.Id, x.GetViewModel<DataSourceProfileDetailViewModel>(PageViewType.Details).DatabaseId));
        }

        [Fact]
        public void ASerialDataSourceShowsItsPortSettingsAndIsSavedWithThemAndItsProfile()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.DataSource));
            var profile = Add(new DataSourceProfile { Title = "Till" });
            var source = Add(new DataSource { Title = "Register", ServerId = SystemId.BuiltInCentralServerId });
            Edit(new DataSourceView(), source.Id, (x, form) =>
            {
                var page = x.GetViewModel<DataSourceDetailViewModel>(PageViewType.Details);
                // A source of no known kind has no settings and no profile, and can't be saved so.
                Assert.Null(page.ConfigModel);
                Assert.False(page.HasProfile);
                Assert.False(page.Validate());
                Assert.NotEmpty(ErrorOf(page, nameof(page.DataSourceType)));

                page.DataSourceType = DataSourceTypes.ComPort;
                var port = Assert.IsType<ComPortConfigViewModel>(page.ConfigModel);
                Application.DoEvents();
                // The page shows the port settings under the source's own fields.
                Assert.NotNull(Find<ComPortConfigView>(form));
                port.PortName = "COM2";
                page.DataSourceProfileId = profile.Id;
            });

            var stored = Session.DataManager.LoadObjectEx<DataSource>(source.Id);
            Assert.Equal("COM2", stored.ComPortConfig.PortName);
            Assert.Equal(profile.Id, stored.DataSourceProfileId);
            Edit(new DataSourceView(), source.Id, (x, form) =>
            {
                var page = x.GetViewModel<DataSourceDetailViewModel>(PageViewType.Details);
                Assert.Equal(DataSourceTypes.ComPort, page.DataSourceType);
                Assert.Equal("COM2", ((ComPortConfigViewModel)page.ConfigModel).PortName);
                Assert.True(page.HasProfile);
            });
        }
    }
}
