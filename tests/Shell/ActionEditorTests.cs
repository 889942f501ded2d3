using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Tools.Formatters;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The action editor (ActionViewModel with its action type pages, joined as ActionView joins
    /// them), against the server stand-in.
    /// </summary>
    public class ActionEditorTests : StandInSessionTest
    {
        public ActionEditorTests()
        {
            Globals.Formatters = Globals.Formatters ?? new FormatterCollection();
        }

        [Fact]
        public void ANewWriteToApplicationLogActionIsStoredAndReopensWithItsMessage()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToApplicationLogAction;
            var page = editor.GetViewModel<WriteToApplicationLogActionDetailViewModel>(PageViewType.WriteToApplicationLogAction);
            page.LogMessage = "Motion seen at the gate";
            Assert.False(string.IsNullOrWhiteSpace(page.Title));
            page.Title = "Log the gate";
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(ActionTypes.WriteToApplicationLogAction, stored.ActionType);
            Assert.Equal("Log the gate", stored.Title);
            Assert.Equal("Motion seen at the gate", stored.Parameters);

            var reopened = OpenActionEditor(stored.Id, null);
            Assert.Equal(ActionTypes.WriteToApplicationLogAction, reopened.ActionType);
            var reopenedPage = reopened.GetViewModel<WriteToApplicationLogActionDetailViewModel>(PageViewType.WriteToApplicationLogAction);
            Assert.Equal("Motion seen at the gate", reopenedPage.LogMessage);
            Assert.Equal("Log the gate", reopenedPage.Title);
        }

        [Fact]
        public void ANewWriteToAuditLogActionIsStoredWithItsTextAndCriticalFlag()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToAuditLogAction;
            var page = editor.GetViewModel<WriteToAuditLogActionDetailViewModel>(PageViewType.WriteToAuditLogAction);
            page.LogMessage = "Door forced";
            page.IsCritical = true;
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(ActionTypes.WriteToAuditLogAction, stored.ActionType);
            var reopened = OpenActionEditor(stored.Id, null).GetViewModel<WriteToAuditLogActionDetailViewModel>(PageViewType.WriteToAuditLogAction);
            Assert.Equal("Door forced", reopened.LogMessage);
            Assert.True(reopened.IsCritical);
            Assert.Equal(stored.Title, reopened.Title);
        }

        [Fact]
        public void ALogActionWithoutMessageIsNotSaved()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToAuditLogAction;
            var page = editor.GetViewModel<WriteToAuditLogActionDetailViewModel>(PageViewType.WriteToAuditLogAction);
            page.LogMessage = " ";
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
            Assert.False(page.Validate());
            Assert.Empty(Session.DataReader.GetData<Action>());
        }

        private static ActionViewModel OpenActionEditor(int id, ResourceContext context)
        {
            var editor = new ActionViewModel();
            editor.SetPageViewModel(PageViewType.UnknownAction, new UnknownActionDetailViewModel());
            editor.SetPageViewModel(PageViewType.DefaultAction, new DefaultActionDetailViewModel());
            editor.SetPageViewModel(PageViewType.WriteToApplicationLogAction, new WriteToApplicationLogActionDetailViewModel());
            editor.SetPageViewModel(PageViewType.WriteToAuditLogAction, new WriteToAuditLogActionDetailViewModel());
            editor.Open(id, context);
            return editor;
        }
    }
}
