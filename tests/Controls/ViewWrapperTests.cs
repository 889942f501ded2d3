/*
 * Tests the wrappers that host a view. The first test checks that ViewWrapper hands its view's
 * dialog view model and its OK and Cancel buttons to a ViewDialog. It then checks that OK closes
 * the dialog only once the view model's validation rule passes. The second test checks that an
 * editor filling a top-docked wrapper's panel keeps its preferred height.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Controls
{
    public class ViewWrapperTests
    {
        private class NameDialogModel : DialogViewModel
        {
            private string _name;

            public NameDialogModel()
            {
                // The rule fails while Name is null or empty, so the first OK click below must
                // find the model invalid.
                AddValidationRule(() => Name, () => this, x => !string.IsNullOrEmpty(x.Name), x => "Name is required");
            }

            public string Name
            {
                get => _name;
                set => SetProperty2(ref _name, value);
            }
        }

        [Fact]
        public void DialogGetsTheViewModelAndButtonsAndOkClosesOnlyAValidModel()
        {
            var vm = new NameDialogModel();
            var wrapper = new ViewWrapper
            {
                View = new GarvanexXtraView { ViewModel = vm, Size = new Size(300, 200) },
                ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancelButtons,
                Caption = "Name",
            };
            // The view model given to the view must come back as the wrapper's DialogViewModel.
            Assert.Same(vm, wrapper.DialogViewModel);
            var dialog = new ViewDialog { Control = wrapper };
            // The dialog must use the wrapper's buttons as its own accept and cancel buttons.
            Assert.Same(wrapper.AcceptButton, dialog.AcceptButton);
            Assert.Same(wrapper.CancelButton, dialog.CancelButton);
            dialog.Show();
            try
            {
                Assert.Equal(new Size(300, 200), wrapper.View.Size);

                ((Button)wrapper.AcceptButton).PerformClick();
                Assert.True(dialog.Visible);
                Assert.False(vm.Result.IsSuccess);

                vm.Name = "Ann";
                ((Button)wrapper.AcceptButton).PerformClick();
                Assert.True(dialog.Result.IsSuccess);
                Assert.False(dialog.Visible);
            }
            finally
            {
                // Disposed in finally, so a failing assert still frees the shown dialog.
                dialog.Dispose();
            }
        }

        [Fact]
        public void AnEditorThatFillsAWrappersPanelIsShownAtItsOwnHeight()
        {
            using (var form = new Form())
            {
                var wrapper = new GarvanexWrapper { Dock = DockStyle.Top, Caption = "Colour" };
                var editor = new Button { Text = "Orange" };
                wrapper.Panel.Controls.Add(editor);
                // Fill is set only after the editor has joined the panel, and the test expects the
                // editor to keep its PreferredSize height inside the top-docked wrapper.
                editor.Dock = DockStyle.Fill;
                form.Controls.Add(wrapper);
                form.Show();

                Assert.Equal(editor.PreferredSize.Height, editor.Height);
            }
        }
    }
}
