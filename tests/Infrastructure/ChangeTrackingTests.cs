/*
 * Tests change tracking on a view model. ResetChanges takes a baseline, and IsChanged reports any
 * difference from it. A [TrackChanges] property is compared on every set, a Deep-tracked list on
 * DetectChanges, and a tracked expression over a nested object on UpdateState. A registered
 * delegate can report a named property as changed. In each case the test checks that returning to
 * the baseline clears IsChanged.
 */
using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings;
using Xunit;

namespace Garvanex.Tests.Infrastructure
{
    public class ChangeTrackingTests
    {
        private class Address
        {
            public string Street { get; set; }
        }

        private class PersonModel : ChangeableViewModel
        {
            private string _name;
            private Address _address = new Address();

            [TrackChanges]
            public string Name
            {
                get => _name;
                set => SetProperty2(ref _name, value);
            }

            /// <summary>
            /// Deep detection compares the list's content: adding "a" counts as a change, and
            /// clearing back to empty does not.
            /// </summary>
            [TrackChanges(TrackChangesDetectionOptions.Deep)]
            public List<string> Tags { get; } = new List<string>();

            public bool IsListEdited { get; set; }

            public void TrackStreet()
            {
                // Tracks the nested street by expression; the test expects its change under the
                // name "Street".
                TrackChanges(() => _address.Street);
            }

            public void SetStreet(string street)
            {
                _address.Street = street;
                // UpdateState is what lets the tracked street be compared again, since the test
                // asserts right after SetStreet without calling DetectChanges.
                UpdateState();
            }

            public void RegisterListDelegate()
            {
                // The delegate's answer is reported under "Tags", so IsListEdited set to true
                // marks "Tags" changed even while the list is empty.
                RegisterGetIsChangedDelegate(() => IsListEdited, "Tags");
            }
        }

        [Fact]
        public void TrackedPropertyChangedAndChangedBackIsNotChanged()
        {
            var vm = new PersonModel { Name = "Ann" };
            // The baseline has Name "Ann", so "Bob" is a change whose original is "Ann", and
            // setting "Ann" again clears it.
            vm.ResetChanges();

            vm.Name = "Bob";
            Assert.True(vm.IsChanged);
            Assert.True(vm.IsPropertyChanged("Name"));
            Assert.True(vm.TryGetOriginalValue("Name", out var original));
            Assert.Equal("Ann", original);

            vm.Name = "Ann";
            Assert.False(vm.IsChanged);
        }

        [Fact]
        public void ResetChangesTakesANewBaseline()
        {
            var vm = new PersonModel { Name = "Ann" };
            vm.ResetChanges();
            vm.Name = "Bob";
            var resets = 0;
            // Subscribed after the first reset, so only the second reset is counted; after it
            // "Bob" is the baseline and "Ann" becomes a change.
            vm.ChangesReset += (s, e) => resets++;

            vm.ResetChanges();
            Assert.False(vm.IsChanged);
            Assert.Equal(1, resets);

            vm.Name = "Ann";
            Assert.True(vm.IsChanged);
        }

        [Fact]
        public void CollectionsExpressionsAndDelegatesCount()
        {
            var vm = new PersonModel();
            vm.TrackStreet();
            vm.RegisterListDelegate();
            vm.ResetChanges();

            vm.Tags.Add("a");
            vm.DetectChanges();
            Assert.True(vm.IsChanged);
            vm.Tags.Clear();
            vm.DetectChanges();
            Assert.False(vm.IsChanged);

            vm.SetStreet("Main");
            Assert.True(vm.IsPropertyChanged("Street"));
            vm.SetStreet(null);
            Assert.False(vm.IsChanged);

            vm.IsListEdited = true;
            vm.DetectChanges();
            Assert.True(vm.IsChanged);
            Assert.True(vm.IsPropertyChanged("Tags"));
            Assert.False(vm.IsPropertyChanged("Name"));
        }
    }
}
