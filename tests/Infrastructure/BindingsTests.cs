/*
 * Tests the binding layer on one shown form holding a text box and a button. It covers two-way and
 * one-way bindings between controls and view-model properties, and removing a binding. It also
 * covers a command binding whose Enabled state follows CanExecute, and a one-way binding between
 * two view models. PersonModel supplies each kind of property: Name notifies when set, Title never
 * notifies, and CanSave decides whether the command may run.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Xunit;

namespace Garvanex.Tests.Infrastructure
{
    public class BindingsTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly TextBox _textBox = new TextBox();
        private readonly Button _button = new Button();

        public BindingsTests()
        {
            _form.Controls.Add(_textBox);
            _form.Controls.Add(_button);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Looked up on every use; every binding in a test is registered against _form.
        /// </summary>
        private ControlBindings Bindings => ControlBindingManager.Default[_form];

        private class PersonModel : CommandViewModel
        {
            private string _name;
            private bool _canSave;

            public PersonModel()
            {
                // The first delegate counts runs in Saved; the second reports _canSave as whether
                // the command may run.
                SaveCommand = new HardCommand(() => Saved++, () => _canSave);
            }

            public string Name
            {
                get => _name;
                set => SetProperty(ref _name, value);
            }

            /// <summary>A plain property: its change reaches the view through Update.</summary>
            public string Title { get; set; }

            public bool CanSave
            {
                get => _canSave;
                set => SetProperty2(ref _canSave, value);
            }

            [Command(true)]
            public ICommand SaveCommand { get; }

            public int Saved { get; private set; }
        }

        [Fact]
        public void BoundControlAndViewModelFollowEachOther()
        {
            // The starting values let the first assert check that the binding copies Name into the
            // text box at once.
            var vm = new PersonModel { Name = "Ann", Title = "Dr" };
            Bindings.AddBinding(_textBox, c => c.Text, vm, m => m.Name);
            var title = new Label();
            _form.Controls.Add(title);
            Bindings.AddOneWayBinding(title, c => c.Text, vm, m => m.Title);
            Assert.Equal("Ann", _textBox.Text);

            vm.Name = "Bob";
            Assert.Equal("Bob", _textBox.Text);

            _textBox.Text = "Cid";
            Assert.Equal("Cid", vm.Name);

            // Title raises no change, so the label must stay "Dr" until vm.Update refreshes it to
            // "Prof".
            vm.Title = "Prof";
            Assert.Equal("Dr", title.Text);
            vm.Update();
            Assert.Equal("Prof", title.Text);
        }

        [Fact]
        public void DisposedBindingNoLongerFollows()
        {
            var vm = new PersonModel { Name = "Ann" };
            var binding = Bindings.AddBinding(_textBox, c => c.Text, vm, m => m.Name);
            // After Unregister, the text box must keep "Ann" when Name changes and must have no
            // DataBindings left.
            Bindings.Unregister(binding);

            vm.Name = "Bob";
            Assert.Equal("Ann", _textBox.Text);
            Assert.Empty(_textBox.DataBindings);
        }

        [Fact]
        public void CommandEnabledStateFollowsCanExecuteAfterUpdateState()
        {
            var vm = new PersonModel();
            Bindings.AddCommandBinding(_button, vm, m => m.SaveCommand);
            // CanSave starts false, so the bound button must start disabled.
            Assert.False(_button.Enabled);

            vm.CanSave = true;
            Assert.True(_button.Enabled);
            _button.PerformClick();
            Assert.Equal(1, vm.Saved);

            // While updates are suspended, turning CanSave off must leave the button enabled;
            // ResumeUpdates applies the held change and disables it.
            vm.SuspendUpdates();
            vm.CanSave = false;
            Assert.True(_button.Enabled);
            vm.ResumeUpdates();
            Assert.False(_button.Enabled);
        }

        [Fact]
        public void OneWayNotifyBindingCopiesOnlyFromTheSource()
        {
            var source = new PersonModel { Name = "Ann" };
            var target = new PersonModel();
            // The converter appends "!", so "Ann" arrives as "Ann!"; writing target.Name must
            // never travel back to source.
            Bindings.AddOneWayNotifyPropertyChangedBinding(target, t => t.Name, source, s => s.Name, n => n + "!");
            Assert.Equal("Ann!", target.Name);

            source.Name = "Bob";
            Assert.Equal("Bob!", target.Name);

            target.Name = "Cid";
            Assert.Equal("Bob", source.Name);
        }
    }
}
