/*
 * Builds the action editor the way ActionView assembles it, types values into the
 * send-mail-with-snapshot page through its controls, accepts, and opens the saved action again to
 * see the fields come back. A PTZ tour action is instead stored directly and then opened the same
 * way. OpenActionView is the shared entry: it creates the pages, opens the editor on a new or
 * stored action, and only then picks the active page, so the page under test is the one shown. The
 * last test looks at the send-mail page on its own and checks that no editor wrapper on it shows a
 * description text.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Xunit;
using Action = CentralServer.Action;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The send-mail-with-snapshot and PTZ tour action pages, in the action editor as ActionView
    /// joins them: typed on their fields, saved and reopened.
    /// </summary>
    public class EmptyActionPagesTests : StandInSessionTest
    {
        private static ActionView OpenActionView(int id, ActionTypes type, PageViewType page)
        {
            var view = new ActionView();
            view.CreatePages();
            var editor = (ActionViewModel)view.ViewModel;
            // A new action (id 0) is opened with a fresh ResourceContext, while a stored action is
            // opened with null and loaded by its id.
            editor.Open(id, id == 0 ? new ResourceContext() : null);
            if (id == 0)
            {
                // Only a new action takes the type passed in. A stored action keeps the type it
                // was saved with, so the argument has no effect when reopening.
                editor.ActionType = type;
            }

            // The active page is set last, after the editor has an action type to show it for.
            editor.ActiveViewType = page;

            return view;
        }

        [Fact]
        public void ASendMailAndSnapshotActionTypedOnItsPageReopensShowingTheMail()
        {
            var view = OpenActionView(0, ActionTypes.SendMailAndSnapshotAction, PageViewType.SendMailAndSnapshotAction);
            Accept(view, form =>
            {
                Find<GarvanexTextBox>(form, "_to").TextEdit.Text = "guard@example.org";
                Find<GarvanexCheckBox>(form, "_subtitles").CheckEdit.Checked = true;
                Find<GarvanexTextBox>(form, "_subtitlesText").TextEdit.Text = "Gate 1";
            });

            // Result.Id is the id the accepted editor saved under, and the reopen uses it to load
            // the same action.
            var id = ((ActionViewModel)view.ViewModel).Result.Id;
            var reopened = OpenActionView(id, ActionTypes.SendMailAndSnapshotAction, PageViewType.SendMailAndSnapshotAction);
            using (var form = new Form())
            {
                form.Controls.Add(reopened);
                form.Show();
                Application.DoEvents();
                Assert.Equal("guard@example.org", Find<GarvanexTextBox>(form, "_to").TextEdit.Text);
                Assert.Equal("Gate 1", Find<GarvanexTextBox>(form, "_subtitlesText").TextEdit.Text);
            }
        }

        [Fact]
        public void AStoredPtzTourActionReopensShowingItsTour()
        {
            var action = new Action { ActionType = ActionTypes.ActivatePtzTourAction, Title = "Perimeter tour" };
            // ParameterHelper.Encode writes the tour into the action's parameters, which the tour
            // page reads back when the stored action is opened.
            ParameterHelper.Encode(new PtzTour { Id = "t1", Title = "Perimeter" }, action);
            var stored = Add(action);

            var view = OpenActionView(stored.Id, ActionTypes.ActivatePtzTourAction, PageViewType.ActivatePtzTourAction);
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                Assert.Equal("Perimeter", Find<GarvanexIconEditBox>(form, "_ptzTour").GarvanexIconTextEditButton.IconTextEdit.Text);
            }
        }

        [Fact]
        public void NoFieldOfTheSendMailPageShowsTheWrappersDesignTimeDescription()
        {
            var view = new SendMailActionDetailView();
            var descriptions = ControlTree.AllControls(view).OfType<Garvanex.Controls.BaseUserControls.EditorWrapper>()
                .Where(x => x.IsDescriptionVisible).Select(x => x.Description).ToList();

            // This keeps the check from passing vacuously: at least one wrapper must show a
            // description before every shown one is required to be empty.
            Assert.NotEmpty(descriptions);
            Assert.All(descriptions, x => Assert.Equal(string.Empty, x));
        }
    }
}
