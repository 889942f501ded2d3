/*
 * Drives the web page, image map, quick access and layout template editors through the same window
 * the Editors table uses. Edit is the shared path: it builds the pages and opens the object (0 for
 * a new one). It then shows the view in a ViewWrapper with dialog buttons, selects the first page,
 * runs the test's steps and clicks accept to save. Each test checks the database through the base
 * session's DataManager and usually reopens the object to confirm the editor loads what was saved.
 * Mouse fakes drags by calling a control's non-public mouse handlers through reflection.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Clt.Serialization.ClientWebPages;
using Garvanex.D2D.Maps;
using Garvanex.D2D.WfHost;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.LayoutTemplate;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.QuickAccess;
using Garvanex.Shell.Views.DetailViews.WebPage;
using Garvanex.Views;
using Garvanex.D2D.LayoutTemplate;
using Xunit;
using MapItem = Garvanex.D2D.Maps.MapItem;
using WPoint = System.Windows.Point;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The map and resource editors the Editors table opens, shown in a window as the table shows
    /// them: an object is created, filled, saved and opened again.
    /// </summary>
    public class MapResourcePagesTests : StandInSessionTest
    {

        /// <summary>
        /// Shows the editor in a window on the object (0: a new one), on its first page, runs the
        /// user's steps and accepts.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, System.Action<BaseObjectView> steps)
        {
            var editor = (BaseObjectViewModel)view.ViewModel;
            // Pages are created before Open, so their view models exist when the object is loaded
            // into them.
            view.CreatePages();
            ((ICSObjectViewModel)editor).Open(id, null);
            // DialogStandardButtons gives the wrapper an AcceptButton, which is clicked at the end
            // to save.
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form { ClientSize = new System.Drawing.Size(700, 500) })
            {
                form.Controls.Add(wrapper);
                form.Show();
                ((ListBox)view.Controls.Find("_pageList", true).Single()).SelectedIndex = 0;
                // Pumping messages after selecting the first page lets it build its controls
                // before the steps look them up by name.
                Application.DoEvents();
                // The steps run while the form is shown, so controls found by name are live. The
                // accept click comes after the steps, and disposing the form afterwards also
                // disposes the view.
                steps(view);
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            // The caller reads Result from the returned model to learn whether the save applied
            // and which id it got.
            return (ICSObjectViewModel)editor;
        }

        [Fact]
        public void AWebPageIsCreatedFilledSavedAndReopenedInItsEditor()
        {
            // HasEditor must report an editor for the type before the test drives one.
            Assert.True(Utils.HasEditor(CSObjectTypes.ClientUnit));
            var editor = (WebPageViewModel)Edit(new WebPageView(), 0, view =>
            {
                var page = ((WebPageViewModel)view.ViewModel).GetViewModel<WebPageDetailViewModel>(PageViewType.Details);
                page.Title = "Intranet";
                page.Address = "http://intranet";
                page.AllowDownloads = true;
            });

            // IsApplied shows that accepting saved the object, and Result.Id is the id it was
            // stored under.
            Assert.True(editor.Result.IsApplied);
            int id = editor.Result.Id;
            Assert.Equal("Intranet", Session.DataManager.LoadObjectEx<ClientUnit>(id).Title);

            Edit(new WebPageView(), id, view =>
            {
                var page = ((WebPageViewModel)view.ViewModel).GetViewModel<WebPageDetailViewModel>(PageViewType.Details);
                Assert.Equal("http://intranet", page.Address);
                Assert.True(page.AllowDownloads);
                page.Address = "http://portal";
            });

            // Configuration holds the page settings in serialised form; deserialising it shows
            // that AllowDownloads from the first edit survived the second edit's change of
            // address.
            var stored = ClientWebPageConfiguration.Deserialize(Session.DataManager.LoadObjectEx<ClientUnit>(id).Configuration);
            Assert.Equal("http://portal", stored.Address);
            Assert.True(stored.AllowDownloads);
        }

        [Fact]
        public void TwoItemsPlacedOnAMapOneMovedAreStoredAndShownWhereTheyWereLeft()
        {
            // The map carries UI data with a 200x100 size and no image, so the marking page has a
            // scene to place items on.
            var map = Add(new global::CentralServer.Map { Title = "Floor 1", UIData = new Garvanex.Maps.ImageMap.CsMapUiData { Size = new System.Drawing.SizeF(200, 100) }.SerializeXml() });
            WPoint first = default, moved = default;

            Edit(new MapView(), map.Id, view =>
            {
                // The marking page is opened from the page list.
                var pages = (ListBox)view.Controls.Find("_pageList", true).Single();
                // Pages are selected one by one until a _mapWfHost appears or the list runs out,
                // so the test does not depend on the marking page's index.
                for (int i = 0; i < pages.Items.Count && view.Controls.Find("_mapWfHost", true).Length == 0; i++)
                {
                    pages.SelectedIndex = i;
                    Application.DoEvents();
                }

                MapEditorController controller = ((MapWfHost)view.Controls.Find("_mapWfHost", true).Single()).Controller;
                // Locations are read after MoveItem, so moved holds where b actually ended rather
                // than the point that was requested.
                MapItem a = controller.AddItem(MapItemType.Camera, new WPoint(40, 40));
                MapItem b = controller.AddItem(MapItemType.Entrance, new WPoint(120, 60));
                controller.MoveItem(b, new WPoint(150, 90));
                first = a.Location;
                moved = b.Location;
            });

            // Sorting by Type puts Camera and Entrance in a fixed order, whatever order the items
            // are stored in.
            var items = Session.DataManager.GetObjects(new ObjectRequestEx { Resources = { map }, ObjectTypes = { CSObjectTypes.ConfigurationMapObject } })
                .GetCsObjects<global::CentralServer.MapItem>().OrderBy(x => x.Type).ToList();
            Assert.Equal(new[] { (int)MapItemType.Camera, (int)MapItemType.Entrance }, items.Select(x => x.Type));

            var reopened = new MapView();
            reopened.CreatePages();
            ((ICSObjectViewModel)reopened.ViewModel).Open(map.Id, null);
            var scene = ((MapViewModel)reopened.ViewModel).GetViewModel<MapMarkingDetailViewModel>(PageViewType.MapMarking).ImageMapScene;
            // Both sides are sorted by X, so the order in which the scene lists its items does not
            // matter.
            Assert.Equal(new[] { first, moved }.OrderBy(x => x.X), scene.Items.Select(x => x.Location).OrderBy(x => x.X));
        }

        [Fact]
        public void AQuickAccessRecordIsCreatedSavedAndReopenedInItsEditor()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.QuickAccessItem));
            var map = Add(new global::CentralServer.Map { Title = "Floor 1" });
            // ResourceId links the record to the map, and QuickAccessId is stored as the record's
            // Title, as the checks below show.
            var editor = Edit(new QuickAccessItemView(), 0, view =>
            {
                var page = ((QuickAccessItemViewModel)view.ViewModel).GetViewModel<QuickAccessItemDetailViewModel>(PageViewType.Details);
                page.ResourceId = map.Id;
                page.QuickAccessId = "F1";
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<QuickAccessItem>(editor.Result.Id);
            Assert.Equal("F1", stored.Title);
            Assert.Equal(map.Id, stored.ResourceId);

            Edit(new QuickAccessItemView(), stored.Id, view =>
            {
                var page = ((QuickAccessItemViewModel)view.ViewModel).GetViewModel<QuickAccessItemDetailViewModel>(PageViewType.Details);
                Assert.Equal(map.Id, page.ResourceId);
                Assert.Equal("F1", page.QuickAccessId);
                page.QuickAccessId = "Floor1";
            });

            // The second edit changed only the id, and the stored title follows it.
            Assert.Equal("Floor1", Session.DataManager.LoadObjectEx<QuickAccessItem>(stored.Id).Title);
        }

        [Fact]
        public void AQuickAccessRecordWithoutAResourceOrWithATooLongIdIsNotSaved()
        {
            var map = Add(new global::CentralServer.Map { Title = "Floor 1" });
            // The first edit leaves ResourceId unset and the second uses a 33-character id;
            // neither save may apply.
            var editor = Edit(new QuickAccessItemView(), 0, view =>
            {
                var page = ((QuickAccessItemViewModel)view.ViewModel).GetViewModel<QuickAccessItemDetailViewModel>(PageViewType.Details);
                page.QuickAccessId = "F1";
            });
            Assert.False(editor.Result.IsApplied);

            editor = Edit(new QuickAccessItemView(), 0, view =>
            {
                var page = ((QuickAccessItemViewModel)view.ViewModel).GetViewModel<QuickAccessItemDetailViewModel>(PageViewType.Details);
                page.ResourceId = map.Id;
                page.QuickAccessId = new string('x', 33);
            });
            Assert.False(editor.Result.IsApplied);
            // Listing every QuickAccessItem in the configuration database confirms that neither
            // refused save left a record.
            Assert.Empty(Session.DataManager.Do(x => x.GetObjects(new[] { CSObjectTypes.QuickAccessItem }, DatabaseType.Configuration)).Objects);
        }

        /// <summary>
        /// The handler is called on this control directly, so no real pointer input, hit testing or
        /// capture takes part.
        /// </summary>
        private static void Mouse(Control control, string method, int x, int y)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(control, new object[] { args });
        }

        [Fact]
        public void ALayoutTemplateGridWithTwoCellsMergedIsSavedAndReopenedAsLeft()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.LayoutTemplate));
            var editor = Edit(new LayoutTemplateView(), 0, view =>
            {
                var page = ((LayoutTemplateViewModel)view.ViewModel).GetViewModel<LayoutTemplateDetailViewModel>(PageViewType.Details);
                page.Title = "Two and one";
                // A 2x2 grid gives 4 viewports, and merging stays unavailable until cells are
                // selected.
                page.RowCount = 2;
                page.ColumnCount = 2;
                Assert.Equal(4, page.MaximumViewPortCount);
                Assert.False(page.MergeCommand.CanExecute(null));

                // The user drags over the top row's two cells and merges them.
                var grid = (LayoutTemplateWfHost)view.Controls.Find("_layoutTemplate", true).Single().Controls.OfType<LayoutTemplateWfHost>().Single();
                // Pressing at a quarter of the width and height and releasing at three quarters of
                // the width spans the top row; for a 400x200 client that is (100,50) to (300,50).
                int w = grid.ClientSize.Width, h = grid.ClientSize.Height;
                Mouse(grid, "OnMouseDown", w / 4, h / 4);
                Mouse(grid, "OnMouseMove", w * 3 / 4, h / 4);
                Mouse(grid, "OnMouseUp", w * 3 / 4, h / 4);
                Assert.True(page.MergeCommand.CanExecute(null));
                // After the merge the top row is one cell, so Merge turns off and Unmerge turns
                // on.
                page.MergeCommand.Execute(null);
                Assert.False(page.MergeCommand.CanExecute(null));
                Assert.True(page.UnmergeCommand.CanExecute(null));
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.LayoutTemplate>(editor.Result.Id);
            // Each cell is written as column,row then width x height: the merged top row is 0,0
            // 2x1 and the bottom row keeps two 1x1 cells, three cells in all.
            Assert.Equal(new[] { "0,0 2x1", "0,1 1x1", "1,1 1x1" }, stored.Cells.Select(x => x.Column + "," + x.Row + " " + x.ColumnSpan + "x" + x.RowSpan));

            Edit(new LayoutTemplateView(), stored.Id, view =>
            {
                var page = ((LayoutTemplateViewModel)view.ViewModel).GetViewModel<LayoutTemplateDetailViewModel>(PageViewType.Details);
                Assert.Equal("Two and one", page.Title);
                Assert.Equal(2, page.RowCount);
                var grid = (LayoutTemplateWfHost)view.Controls.Find("_layoutTemplate", true).Single().Controls.OfType<LayoutTemplateWfHost>().Single();
                // The reopened grid holds the three stored cells, merge included.
                Assert.Equal(3, grid.Controller.Cells.Count);

                // Three cells across: the grid is laid out anew.
                page.ColumnCount = 3;
            });

            // Two rows times three columns gives 6 stored cells, so the earlier merge is gone.
            Assert.Equal(6, Session.DataManager.LoadObjectEx<global::CentralServer.LayoutTemplate>(stored.Id).Cells.Count);
        }

        [Fact]
        public void TheLayoutTemplateSizeListsShowTheirNumbersAndAChoiceIsKept()
        {
            var editor = (LayoutTemplateViewModel)Edit(new LayoutTemplateView(), 0, view =>
            {
                var page = ((LayoutTemplateViewModel)view.ViewModel).GetViewModel<LayoutTemplateDetailViewModel>(PageViewType.Details);
                page.Title = "Quad";
                // The row and column lists are DevExpress LookUpEdits found by name; setting
                // EditValue acts as a user's choice, and Text must show the chosen number.
                var rows = view.Controls.Find("_rowsLookupEdit", true).OfType<DevExpress.XtraEditors.LookUpEdit>().Single();
                var columns = view.Controls.Find("_columnsLookupEdit", true).OfType<DevExpress.XtraEditors.LookUpEdit>().Single();
                rows.EditValue = 2;
                columns.EditValue = 2;
                Assert.Equal("2", rows.Text);
                // The page model follows the lookups: 2 rows by 2 columns gives 4 viewports.
                Assert.Equal(4, page.MaximumViewPortCount);
            });

            // The saved template keeps the row and column counts chosen in the lookups.
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.LayoutTemplate>(editor.Result.Id);
            Assert.Equal(2, stored.RowCount);
            Assert.Equal(2, stored.ColumnCount);
        }
    }
}
