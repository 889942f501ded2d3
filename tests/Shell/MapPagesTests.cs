using CentralServer;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The details page of the geographic map editor, joined to it as the frame joins it.
    /// </summary>
    public class MapPagesTests : StandInSessionTest
    {
        [Fact]
        public void AGeoMapIsSavedWithItsTitleAndCannotBeSavedWithoutOne()
        {
            var editor = OpenEditor<GeoMapViewModel, MapDetailViewModel>(0);
            var details = editor.GetViewModel<MapDetailViewModel>(PageViewType.Details);
            Assert.False(editor.Save());
            details.Title = "Campus";
            editor.Close(true);

            editor = OpenEditor<GeoMapViewModel, MapDetailViewModel>(editor.Result.Id);
            Assert.Equal("Campus", editor.GetViewModel<MapDetailViewModel>(PageViewType.Details).Title);
        }
    }
}
