/*
 * Drives two shell tools through their view models. One is the item list editor, whose items move
 * between the unselected and selected sides. The other is the replication creation dialog, whose
 * OK is pressed from a timer while the dialog's modal loop runs.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.ItemListEditor;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The shell's tools: the item list editor and the audit journal's filter.
    /// </summary>
    public class ToolsTests : StandInSessionTest
    {

        [Fact]
        public void TheItemListEditorMovesItemsAcrossAndCountsTheListChangedOnlyWhenItDiffersFromTheLoadedOne()
        {
            var editor = new ItemListEditorViewModel();
            // Four items, with only item 0 selected. Nothing is chosen on the right side yet, so
            // Add cannot run.
            editor.Load(Enumerable.Range(0, 4).Select(i => new ItemListEditorGridItem { IsSelected = i == 0 }).ToList());
            Assert.False(editor.AddCommand.CanExecute(null));

            // Items 2 and 3 move across: 1 + 2 = 3 selected, and the list now differs from the
            // loaded one.
            editor.SelectRight(new[] { 2, 3 });
            editor.AddCommand.Execute(null);
            Assert.Equal(3, editor.SelectedCount);
            Assert.True(editor.GetIsSelected(3));
            Assert.True(editor.IsListChanged);

            // Moving them back restores the loaded selection, so the list no longer counts as
            // changed.
            editor.SelectLeft(new[] { 2, 3 });
            editor.RemoveCommand.Execute(null);
            Assert.Equal(1, editor.SelectedCount);
            Assert.False(editor.GetIsSelected(2));
            Assert.False(editor.IsListChanged);
        }

        [Fact]
        public void TheReplicationDialogClosesOnOkOnlyWithAServerAndAnOffsetOfNoLessThanZeroDays()
        {
            var view = new CreateReplicationView();
            var vm = view.ViewModel;
            var results = new System.Collections.Generic.List<bool>();
            var timer = new Timer { Interval = 200 };
            // Each tick presses OK three times: first with no server, then with an offset of -1,
            // then with both valid. The first two presses must leave the dialog visible, and the
            // third closes it.
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                {
                    vm.ReplicationOffsetDays = 3;
                    dialog.AcceptButton.PerformClick();
                    results.Add(dialog.Visible);
                    vm.ServerId = Session.Server.Id;
                    vm.ReplicationOffsetDays = -1;
                    dialog.AcceptButton.PerformClick();
                    results.Add(dialog.Visible);
                    vm.ReplicationOffsetDays = 3;
                    dialog.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            // ShowDialogView blocks in the dialog's modal loop, where the timer still ticks. It
            // returns true after the valid OK.
            var accepted = (bool)DialogUtils.ShowDialogView(view);
            timer.Dispose();

            Assert.Equal(new[] { true, true }, results);
            Assert.True(accepted);
            Assert.Equal(Session.Server.Id, vm.ServerId);
            Assert.Equal(3, vm.ReplicationOffsetDays);
            // The model is the replication model even though the test never set it.
            Assert.Equal(BuiltInDeviceModels.Replication, vm.ModelId);
        }
    }
}
