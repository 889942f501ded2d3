/*
 * Tests list, grid, time-span and lookup controls by binding each one to a small view model or
 * list and checking that changes flow in both directions. Every test adds its control to _form and
 * shows the form before it asserts. Entry pairs a key with display text. Row is a grid record.
 * PauseModel's properties notify through SetProperty2, and CurrentModel raises CurrentChanged
 * whenever Current is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Xunit;
using static Garvanex.Tests.ControlTree;

namespace Garvanex.Tests.Controls
{
    public class GridAndListControlTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own form,
        /// which Dispose frees afterwards.
        /// </summary>
        private readonly Form _form = new Form();

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Never is the default value of _mode, which is why the radio test expects "Never" to be
        /// checked before any click.
        /// </summary>
        public enum PauseMode
        {
            Never,
            Once,
            Always,
        }

        public class Entry
        {
            public Entry(object key, string text)
            {
                Key = key;
                Text = text;
            }

            public object Key { get; }

            public string Text { get; }
        }

        private class PauseModel : ChangeableViewModel
        {
            private PauseMode _mode;
            /// <summary>
            /// Starts at one minute, which the time-span test expects to read back as "00:01:00".
            /// </summary>
            private TimeSpan _delay = TimeSpan.FromMinutes(1);

            public PauseMode Mode
            {
                get => _mode;
                set => SetProperty2(ref _mode, value);
            }

            public TimeSpan Delay
            {
                get => _delay;
                set => SetProperty2(ref _delay, value);
            }
        }

        private class Row
        {
            public Row(string category, string name)
            {
                Category = category;
                Name = name;
            }

            public string Category { get; }

            public string Name { get; }
        }

        /// <summary>
        /// Raises CurrentChanged on every assignment, even when the value is the same, so a handler
        /// watching it hears each set.
        /// </summary>
        private class CurrentModel : ICurrent
        {
            private object _current;

            public event EventHandler CurrentChanged;

            public object Current
            {
                get => _current;
                set
                {
                    _current = value;
                    CurrentChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        [Fact]
        public void RadioListChecksOneItemAndWritesItsKeyToTheBoundProperty()
        {
            var vm = new PauseModel();
            var list = new GarvanexRadioList();
            // The order of the entries sets the order of the buttons, and the test expects
            // "Never", "Once", "Always".
            list.SetData(new[] { new Entry(PauseMode.Never, "Never"), new Entry(PauseMode.Once, "Once"), new Entry(PauseMode.Always, "Always") });
            _form.Controls.Add(list);
            // The test expects this binding to work both ways: the button whose key equals Mode is
            // checked, a click writes its key into Mode, and setting Mode moves the check.
            list.ControlBindings.AddBinding(list, x => x.SelectedValue, vm, x => x.Mode);
            _form.Show();
            var buttons = AllControls(list).OfType<RadioButton>().ToList();
            Assert.Equal(new[] { "Never", "Once", "Always" }, buttons.Select(b => b.Text));
            Assert.Equal(new[] { "Never" }, buttons.Where(b => b.Checked).Select(b => b.Text));

            // Index 2 is "Always", so the click must write PauseMode.Always into vm.Mode and leave
            // only that button checked.
            buttons[2].PerformClick();
            Assert.Equal(PauseMode.Always, vm.Mode);
            Assert.Equal(new[] { "Always" }, buttons.Where(b => b.Checked).Select(b => b.Text));

            vm.Mode = PauseMode.Once;
            Assert.Equal(new[] { "Once" }, buttons.Where(b => b.Checked).Select(b => b.Text));
        }

        [Fact]
        public void ListBoxShowsAReplacedRowAndKeepsTheSelection()
        {
            var items = new BindingList<Entry> { new Entry(PauseMode.Never, "Never"), new Entry(PauseMode.Once, "Once") };
            var list = new GarvanexListBox { DataSource = items, DisplayMember = nameof(Entry.Text) };
            _form.Controls.Add(list);
            _form.Show();
            list.SelectedIndex = 1;

            // Assigning through the BindingList indexer replaces row 1 in place; the list box must
            // redraw that row's text while SelectedIndex stays 1.
            items[1] = new Entry(PauseMode.Always, "Always");

            Assert.Equal("Always", list.GetItemText(list.Items[1]));
            Assert.Equal(1, list.SelectedIndex);
        }

        [Fact]
        public void CustomGridGroupsRowsByItsGroupingColumnAndAsksForTheGroupText()
        {
            var grid = new GarvanexGridControl { Dock = DockStyle.Fill };
            var view = new GarvanexGridView();
            grid.MainView = view;
            view.DefaultUi().DefaultGroupUi().SingleSelect().Readonly();
            // GroupIndex 0 makes Category the grouping column.
            view.Columns.Add(new GridColumn { FieldName = "Category", GroupIndex = 0, Visible = true });
            view.Columns.Add(new GridColumn { FieldName = "Name", Visible = true });
            _form.Controls.Add(grid);
            grid.DataSource = new List<Row> { new Row("Doors", "Main"), new Row("Cameras", "Hall"), new Row("Doors", "Back") };
            _form.Show();

            // Two groups, each row under the group of its category.
            Assert.Equal(5, view.RowCount);
            // Data row handles run from 0 to DataRowCount - 1, and each row's parent handle is its
            // group row, whose value must equal the row's Category.
            for (int handle = 0; handle < view.DataRowCount; handle++)
            {
                var row = (Row)view.GetRow(handle);
                Assert.Equal(row.Category, view.GetGroupRowValue(view.GetParentRowHandle(handle), null));
            }
            // The test expects the Cameras group before Doors, so handle 0 is "Hall", then "Main"
            // and "Back" in their list order inside Doors.
            Assert.Equal(new[] { "Hall", "Main", "Back" }, Enumerable.Range(0, 3).Select(h => ((Row)view.GetRow(h)).Name));

            // The view asks for the group row's text as it draws it.
            var asked = new List<object>();
            // Records each group value the view asks about; Refresh followed by DoEvents lets the
            // paint run, so the event fires before the assert.
            view.CalculatingGroupRowDisplayText += (sender, e) =>
            {
                asked.Add(view.GetGroupRowValue(e.RowHandle, e.Column));
                e.Text = "group";
            };
            grid.Refresh();
            Application.DoEvents();
            Assert.Contains("Doors", asked);
        }

        [Fact]
        public void GridHandlerKeepsTheFocusedRowAndTheCurrentItemInStep()
        {
            var grid = new GarvanexGridControl();
            var view = new GarvanexGridView();
            grid.MainView = view;
            view.Columns.Add(new GridColumn { FieldName = "Name", Visible = true });
            var rows = new List<Row> { new Row("a", "First"), new Row("a", "Second"), new Row("a", "Third") };
            grid.DataSource = rows;
            _form.Controls.Add(grid);
            _form.Show();
            // Current is set before the handler exists, so the first assert checks that attaching
            // the handler focuses the row that is already current, rows[2].
            var model = new CurrentModel { Current = rows[2] };
            var handler = new GridViewHandler(view) { DataSource = model };

            Assert.Same(rows[2], view.GetRow(view.FocusedRowHandle));

            // Moving focus to handle 0 must write rows[0] into model.Current, and setting Current
            // afterwards must move the focus back, read through GetFocusedItem.
            view.FocusedRowHandle = 0;
            Assert.Same(rows[0], model.Current);

            model.Current = rows[1];
            Assert.Same(rows[1], handler.GetFocusedItem());
        }

        [Fact]
        public void TimeSpanEditTakesTypedSpansAndPutsBackTextThatIsNone()
        {
            var vm = new PauseModel();
            var edit = new GarvanexTimeSpanEdit();
            // With immediate validation, typed text is expected to reach Delay as it changes; with
            // MaxDays 1, a longer span is expected to be held to one day.
            edit.Properties.ValidateImmediately = true;
            edit.Properties.MaxDays = 1;
            _form.Controls.Add(edit);
            ControlBindingManager.Default[edit].AddBinding(edit, x => x.EditValue, vm, x => x.Delay);
            _form.Show();
            // Text is typed into the editor's inner TextBox, and the test expects exactly one.
            var box = edit.Controls.OfType<TextBox>().Single();
            Assert.Equal("00:01:00", box.Text);

            box.Text = "1:30:15";
            Assert.Equal(new TimeSpan(1, 30, 15), vm.Delay);

            // "7.00:00:00" is seven days; with MaxDays 1 the bound value must become
            // TimeSpan.FromDays(1).
            box.Text = "7.00:00:00";
            Assert.Equal(TimeSpan.FromDays(1), vm.Delay);

            // Text that is not a span must leave Delay at its last value, and validating the form
            // must put that value back into the box as "1.00:00:00".
            box.Text = "soon";
            edit.Focus();
            _form.ValidateChildren();
            Assert.Equal(TimeSpan.FromDays(1), vm.Delay);
            Assert.Equal("1.00:00:00", box.Text);
        }

        [Fact]
        public void LookupManagerShowsItsTextForValuesMissingFromTheList()
        {
            var lookup = new GarvanexLookupEdit();
            lookup.Properties.FormatForLookupEntry();
            var entries = new BindingList<Entry> { new Entry(1, "One"), new Entry(2, "Two") };
            // The delegate supplies the text for a value missing from the entries; 5 is no entry's
            // key, so the test expects "Stored title".
            var manager = lookup.Properties.BindLookupEditSource(entries).HandleNotInList(x => "Stored title");
            _form.Controls.Add(lookup);
            _form.Show();

            lookup.EditValue = 2;
            Assert.Equal("Two", lookup.Text);
            lookup.EditValue = 5;
            Assert.Equal("Stored title", lookup.Text);

            // After the call without a delegate, the test expects the NotInList handler's text to
            // be shown: "#" followed by the value 5.
            manager.HandleNotInList();
            manager.NotInList += (sender, e) => e.DisplayText = "#" + e.Value;
            Assert.Equal("#5", lookup.Text);

            // Once an entry keyed 5 is added to the BindingList, the lookup must show its text
            // "Five" instead of the not-in-list text.
            entries.Add(new Entry(5, "Five"));
            Assert.Equal("Five", lookup.Text);
        }
    }
}
