/*
 * Binds a ChangeableViewModel to a GarvanexXtraView and checks the binding both ways. Text typed
 * into the editor reaches the model, model changes reach the editor, and a validation error shows
 * as the editor's error text. The view binds only once it is shown, and replacing its ViewModel
 * moves the bindings to the new model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Xunit;

namespace Garvanex.Tests.Controls
{
    public class EditorBindingTests : IDisposable
    {
        private readonly Form _form = new Form();

        public void Dispose()
        {
            _form.Dispose();
        }

        private class HostModel : ChangeableViewModel
        {
            private string _host = "server";

            public HostModel()
            {
                // Host must be non-empty. An empty value sets the error "Host is required" on the
                // bound editor.
                AddValidationRule(() => Host, () => this, x => !string.IsNullOrEmpty(x.Host), x => "Host is required");
            }

            public string Host
            {
                get => _host;
                // A change made in code must reach the editor, as the assignment of other in the
                // first test checks.
                set => SetProperty2(ref _host, value);
            }
        }

        /// <summary>
        /// A view as the shell writes them: a text box bound in its ViewModelBinding handler, with
        /// the view model's errors shown on the editors.
        /// </summary>
        private class HostView : GarvanexXtraView
        {
            public HostView()
            {
                Controls.Add(HostBox);
                ViewModelType = typeof(HostModel);
                // This handler runs when the view binds, not when it is built, so the bindings
                // refer to whatever ViewModel is set at that moment.
                ViewModelBinding += (sender, e) =>
                {
                    var vm = (HostModel)ViewModel;
                    ControlBindings.AddBinding(HostBox.TextEdit, x => x.EditValue, vm, x => x.Host);
                    ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
                };
                // Clearing on unbind drops the old model's bindings, so after a replacement typing
                // no longer reaches the first model.
                ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
            }

            public GarvanexTextBox HostBox { get; } = new GarvanexTextBox { Caption = "Host" };
        }

        [Fact]
        public void TypedValueReachesTheViewModelAndItsErrorComesBack()
        {
            var vm = new HostModel();
            var view = new HostView { ViewModel = vm };
            _form.Controls.Add(view);
            // Adding the view to a form does not bind it. Binding happens once the form is shown.
            Assert.False(view.IsBound);

            _form.Show();
            Assert.True(view.IsBound);
            Assert.Equal("server", view.HostBox.TextEdit.Text);

            // Text entered through MaskBox reaches Host, and a non-empty value clears the error.
            view.HostBox.TextEdit.MaskBox.Text = "camera-host";
            Assert.Equal("camera-host", vm.Host);
            Assert.Equal(string.Empty, view.HostBox.TextEdit.ErrorText);

            view.HostBox.TextEdit.MaskBox.Text = string.Empty;
            Assert.Equal("Host is required", view.HostBox.TextEdit.ErrorText);

            vm.Host = "other";
            Assert.Equal("other", view.HostBox.TextEdit.Text);
            Assert.Equal(string.Empty, view.HostBox.TextEdit.ErrorText);
        }

        [Fact]
        public void ReplacedViewModelIsBoundInsteadOfTheOld()
        {
            var first = new HostModel();
            var view = new HostView { ViewModel = first };
            _form.Controls.Add(view);
            _form.Show();

            var second = new HostModel { Host = "second" };
            view.ViewModel = second;
            Assert.Equal("second", view.HostBox.TextEdit.Text);

            view.HostBox.TextEdit.MaskBox.Text = "typed";
            Assert.Equal("typed", second.Host);
            Assert.NotEqual("typed", first.Host);

            // A ViewModel that is not a HostModel is rejected with ArgumentException, because
            // ViewModelType is set to HostModel.
            Assert.Throws<ArgumentException>(() => view.ViewModel = new object());
        }
    }
}
