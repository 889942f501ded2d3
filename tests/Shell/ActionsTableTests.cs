/*
 * Checks that the actions table, shown in a real form, lists only the action records held on the
 * server. It stores two actions and one event through a single update request, then shows the
 * view. It then pumps window messages until the grid has rows or ten seconds pass, and compares
 * the sorted row titles.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The actions table (ActionsTableView over ActionsTableViewModel) shown in a form, against the
    /// server stand-in.
    /// </summary>
    public class ActionsTableTests : StandInSessionTest
    {
        [Fact]
        public void TheTableListsTheActionsTheServerHolds()
        {
            // All three objects go into one request, so a single Update call stores them together.
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new global::CentralServer.Action { Id = -1, Title = "Sound the alarm" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new global::CentralServer.Action { Id = -2, Title = "Send a message" }));
            // The event is stored with the actions so the test shows the table leaves out records
            // that are not actions.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Event { Id = -3, Title = "Door opened" }));
            Session.DataManager.Update(request);

            using (var form = new Form())
            {
                var view = new ActionsTableView { Dock = DockStyle.Fill, ViewModel = new ActionsTableViewModel() };
                form.Controls.Add(view);
                form.Show();
                // The grid is found by its control name anywhere under the view, and Single fails
                // the test if there is none or more than one; its main view is the DevExpress
                // GridView whose rows are read below.
                var gridView = (GridView)((GarvanexGridControl)view.Controls.Find("_grid", true).Single()).MainView;

                // The rows are read on other threads; the form's messages run until they arrive.
                var watch = Stopwatch.StartNew();
                // If ten seconds pass with no rows, the loop ends and the assertion below fails on
                // an empty list instead of hanging.
                while (gridView.DataRowCount == 0 && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Application.DoEvents();
                }

                var titles = Enumerable.Range(0, gridView.DataRowCount).Select(x => ((ResourceTableItem)gridView.GetRow(x)).Title);
                // Titles are sorted before the comparison, so the grid's own row order is not part
                // of what is checked.
                Assert.Equal(new[] { "Send a message", "Sound the alarm" }, titles.OrderBy(x => x));
            }
        }
    }
}
