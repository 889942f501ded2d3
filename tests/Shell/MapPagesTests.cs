/*
 * Checks the details pages of the geographic and image map editors through OpenEditor from the
 * base class. A new object (id 0) is edited and closed with saving, then reopened by the id in
 * editor.Result to read back what was kept. Two using aliases tell apart the two
 * MapDetailViewModel types that share a name.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CentralServer;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Shell.Views.DetailViews.Map;
using GeoMapDetailViewModel = Garvanex.Shell.Views.DetailViews.GeoMap.MapDetailViewModel;
using MapDetailViewModel = Garvanex.Shell.Views.DetailViews.Map.MapDetailViewModel;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The details pages of the image map and geographic map editors, joined to them as the frame
    /// joins them.
    /// </summary>
    public class MapPagesTests : StandInSessionTest
    {
        [Fact]
        public void AGeoMapIsSavedWithItsTitleAndCannotBeSavedWithoutOne()
        {
            var editor = OpenEditor<GeoMapViewModel, GeoMapDetailViewModel>(0);
            var details = editor.GetViewModel<GeoMapDetailViewModel>(PageViewType.Details);
            // Save returns false while the title is empty; after the title is set, Close(true)
            // must save, since the reopen finds the map by Result.Id.
            Assert.False(editor.Save());
            details.Title = "Campus";
            editor.Close(true);

            editor = OpenEditor<GeoMapViewModel, GeoMapDetailViewModel>(editor.Result.Id);
            Assert.Equal("Campus", editor.GetViewModel<GeoMapDetailViewModel>(PageViewType.Details).Title);
        }

        [Fact]
        public void AMapsImageIsSavedWithItAndAFileThatIsNotAnImageIsRefused()
        {
            byte[] png;
            using (var bitmap = new Bitmap(40, 30))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }

            var editor = OpenEditor<MapViewModel, MapDetailViewModel>(0);
            var details = editor.GetViewModel<MapDetailViewModel>(PageViewType.Details);
            details.Title = "Floor 1";
            editor.SetImageData(png);
            // The three-byte array is refused with GarvanexException, and the size check that
            // follows shows the earlier 40x30 image is still in place.
            Assert.Throws<GarvanexException>(() => editor.SetImageData(new byte[] { 1, 2, 3 }));
            Assert.Equal(new Size(40, 30), details.Image.Size);
            editor.Close(true);

            editor = OpenEditor<MapViewModel, MapDetailViewModel>(editor.Result.Id);
            // The stored bytes come back exactly equal to the PNG that was written.
            Assert.Equal(png, editor.ImageData);
            Assert.Equal(new Size(40, 30), editor.GetViewModel<MapDetailViewModel>(PageViewType.Details).Image.Size);
        }
    }
}
