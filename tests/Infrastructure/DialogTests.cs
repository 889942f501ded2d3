/*
 * Tests modal dialogs run by a DialogViewModel. ShowDialogView must return the view model's
 * Result. A close by the user must first be allowed by CanClose. Escape must be handled even when
 * the view has no view model. A cancelled Closing must leave both the result and the Closed event
 * untouched. DialogView is a bare IDialogView that hands out its view model and has no buttons.
 */
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Xunit;

namespace Garvanex.Tests.Infrastructure
{
    public class DialogTests
    {
        private class DialogView : UserControl, IDialogView
        {
            private readonly DialogViewModel _viewModel;

            public DialogView(DialogViewModel viewModel)
            {
                _viewModel = viewModel;
            }

            /// <summary>
            /// The setter ignores assignments, so the view model passed to the constructor always
            /// stays.
            /// </summary>
            public object ViewModel { get => _viewModel; set { } }

            public IDialogViewModel DialogViewModel => _viewModel;

            public IButtonControl AcceptButton => null;

            public IButtonControl CancelButton => null;
        }

        [Fact]
        public void ShowDialogViewReturnsTheViewModelsResult()
        {
            var vm = new DialogViewModel { Caption = "Question" };
            // Closing from Shown lets the modal call return without a user; Close(true) must make
            // the returned result a success and the same object as vm.Result.
            vm.Shown += (s, e) => vm.Close(true);

            var result = DialogUtils.ShowDialogView(new DialogView(vm));

            Assert.True(result.IsSuccess);
            Assert.Same(vm.Result, result);
        }

        [Fact]
        public void ClosingByTheUserAsksTheViewModelAndIsNotASuccess()
        {
            var vm = new DialogViewModel { CanClose = false };
            var view = new DialogView(vm);
            var refused = false;
            vm.Shown += (s, e) =>
            {
                // With CanClose false, the first Close must leave the form visible, which refused
                // records; once CanClose is set, the second Close goes through, and the result is
                // expected to read as false.
                view.FindForm().Close();
                refused = view.FindForm().Visible;
                vm.CanClose = true;
                view.FindForm().Close();
            };

            var result = DialogUtils.ShowDialogView(view);

            Assert.True(refused);
            Assert.False(result);
        }

        [Fact]
        public void EscapeInADialogOfAPlainControlIsTakenWithoutAViewModel()
        {
            using (var dialog = new ViewDialog { Control = new Garvanex.Views.ViewWrapper { View = new ListBox() } })
            {
                // ProcessDialogKey is protected, so reflection reaches it; for a plain ListBox
                // view, Escape must be reported as handled.
                var processDialogKey = typeof(ViewDialog).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                Assert.True((bool)processDialogKey.Invoke(dialog, new object[] { Keys.Escape }));
            }
        }

        [Fact]
        public void CancelledCloseLeavesTheResultUntouched()
        {
            var vm = new DialogViewModel();
            var closed = 0;
            vm.Closed += (s, e) => closed++;
            vm.Result.IsSuccess = true;
            // Closing cancels the close, so Close(false) must neither raise Closed nor overwrite
            // the earlier IsSuccess of true.
            vm.Closing += (s, e) => e.Cancel = true;

            vm.Close(false);

            Assert.True(vm.Result.IsSuccess);
            Assert.Equal(0, closed);
        }
    }
}
