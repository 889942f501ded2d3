using CentralServer;
using Garvanex.Shell.Views.DetailViews;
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
            var button = Add(new UserButton { Title = "Gate" });
            var editor = OpenEditor<UserButtonViewModel, UserButtonDetailViewModel>(button.Id);
            var page = editor.GetViewModel<UserButtonDetailViewModel>(PageViewType.Details);
            Assert.Equal("Gate", page.Title);
            page.Title = "Main gate";
            editor.Close(true);

            Assert.Equal("Main gate", Session.DataManager.LoadObjectEx<UserButton>(button.Id).Title);
        }
    }
}
