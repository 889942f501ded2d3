using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Counter;
using Garvanex.Shell.Views.DetailViews.UserButton;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The simple editors (a view model with its details page), opened on a stored object as the
    /// frame opens them, saving to and reading from the server stand-in.
    /// </summary>
    public class MoreEditorsTests : StandInSessionTest
    {
        [Fact]
        public void AUserButtonsNewTitleIsStored()
        {
            // The title is stored before the editor opens, so the first assertion shows that the
            // page was filled from the store.
            var button = Add(new UserButton { Title = "Gate" });
            var editor = OpenEditor<UserButtonViewModel, UserButtonDetailViewModel>(button.Id);
            var page = editor.GetViewModel<UserButtonDetailViewModel>(PageViewType.Details);
            Assert.Equal("Gate", page.Title);
            page.Title = "Main gate";
            // Close(true) is what saves. The reload below reads straight from the data manager, so
            // a close without saving would still return "Gate".
            editor.Close(true);

            Assert.Equal("Main gate", Session.DataManager.LoadObjectEx<UserButton>(button.Id).Title);
        }

        [Fact]
        public void AUserButtonsAndAChannelsSavedIconComesBackOnReopeningAndIsNotStoredTwice()
        {
            // Both object kinds go through one generic helper. The two lambdas read and write the
            // page's IconId, so the helper does not need the concrete page type.
            AssertIconKept<UserButtonViewModel, UserButtonDetailViewModel>(Add(new UserButton { Title = "Gate" }).Id, x => x.IconId, (x, icon) => x.IconId = icon);
            AssertIconKept<Garvanex.Shell.Views.DetailViews.Channel.ChannelViewModel, Garvanex.Shell.Views.DetailViews.Channel.ChannelDetailViewModel>(
                Add(new DeviceChannel { Title = "Gate", VideoLostTime = 10 }).Id, x => x.IconId, (x, icon) => x.IconId = icon);
        }

        /// <summary>
        /// Sets "star" and saves, then reopens to confirm that "star" came back. It then sets
        /// "globe" and saves again. Finally it queries the configuration database for the
        /// ResourceIcon records of the id: Assert.Single proves the second save did not leave a
        /// second icon, and the data must be "globe".
        /// </summary>
        private void AssertIconKept<TEditor, TPage>(int id, System.Func<TPage, string> icon, System.Action<TPage, string> setIcon)
            where TEditor : BaseObjectViewModel, ICSObjectViewModel, new()
            where TPage : GarvanexPageViewModel, new()
        {
            var editor = OpenEditor<TEditor, TPage>(id);
            setIcon(editor.GetViewModel<TPage>(PageViewType.Details), "star");
            editor.Close(true);
            editor = OpenEditor<TEditor, TPage>(id);
            var page = editor.GetViewModel<TPage>(PageViewType.Details);
            Assert.Equal("star", icon(page));
            setIcon(page, "globe");
            editor.Close(true);

            // The resource is given as a UserButton that carries only the id, for both object
            // kinds the helper is used with.
            var request = new ObjectRequestEx { DatabaseType = DatabaseType.Configuration, Resources = { new UserButton { Id = id } } };
            request.RequestObjectType(CSObjectTypes.ResourceIcon);
            Assert.Equal("globe", Assert.Single(Session.DataManager.GetObjects(request).GetCsObjects<ResourceIcon>()).IconData);
        }

        [Fact]
        public void ACountersNewTitleIsStoredWithItsOtherValuesKept()
        {
            // Counters live in their own database.
            var counter = new SoftwareCounter { Id = Session.IdGenerator.GetNextId(), Title = "Visitors", ServerId = SystemId.BuiltInCentralServerId, ResetValue = 5, CounterFlags = SoftwareCounter.Flags.SC_CF_ENABLE_AUTO_RESET };
            var request = new UpdateRequest { DatabaseType = DatabaseType.CS_DIR_COUNTERS };
            request.UpdateRequestObjects.Add(counter.ToUpdateRequestObject());
            // GetId reads from the update response the id the counter was stored under, and the
            // editor is opened on that id rather than on the one sent.
            counter.Id = Session.DataManager.Update(request).GetId(counter.Id);
            var editor = OpenEditor<CounterViewModel, SoftwareCounterDetailViewModel>(counter.Id);
            var page = editor.GetViewModel<SoftwareCounterDetailViewModel>(PageViewType.Details);
            Assert.Equal("Visitors", page.Title);
            // IsEnableAutoResetFlagSet reflects SC_CF_ENABLE_AUTO_RESET, which was set in
            // CounterFlags above. This shows the page reads the flags as well as the title.
            Assert.True(page.IsEnableAutoResetFlagSet);
            page.Title = "Guests";
            editor.Close(true);

            var read = new ObjectRequestEx { DatabaseType = DatabaseType.CS_DIR_COUNTERS, Resources = { new SoftwareCounter { Id = counter.Id } } };
            var stored = Session.DataManager.GetObjects(read).GetCsObjects<SoftwareCounter>().Single(x => x.Id == counter.Id);
            Assert.Equal("Guests", stored.Title);
            // ResetValue is never touched on the page. Its value of 5 after the save shows that
            // saving the title did not overwrite the counter's other fields.
            Assert.Equal(5, stored.ResetValue);
        }

        [Fact]
        public void ACounterInTheCountersDatabaseIsListedInTheCountersTableAndDeletedFromIt()
        {
            // Where the counter's editor saves it.
            var request = new UpdateRequest { DatabaseType = DatabaseType.CS_DIR_COUNTERS };
            request.UpdateRequestObjects.Add(new SoftwareCounter { Id = Session.IdGenerator.GetNextId(), Title = "Visitors" }.ToUpdateRequestObject());
            Session.DataManager.Update(request);

            var table = new Garvanex.Shell.Views.TableViews.EventsActions.Counters.CountersTableViewModel();
            // Task.Run(...).Wait() runs the async refresh off the test thread and blocks until it
            // completes, so Items is filled before it is read.
            System.Threading.Tasks.Task.Run(() => table.RefreshAsync()).Wait();
            Assert.Equal("Visitors", table.Items.Single().Title);
            // ToList copies the items, so the delete is handed a list separate from the Items
            // collection it empties.
            System.Threading.Tasks.Task.Run(() => table.DeleteAsync(table.Items.ToList())).Wait();
            Assert.Empty(table.Items);
        }
    }
}
