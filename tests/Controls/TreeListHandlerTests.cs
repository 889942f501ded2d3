/*
 * Tests the handler that joins a tree list to a grid view model. The tree shows the model's rows
 * as parent and child nodes and takes each node's check state from the model by row index. Check
 * changes are written back under the same index, and the focused node and the model's Current
 * follow each other. The constructor adds one Name column, turns on check boxes and shows the form
 * before each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views.Grids;
using Xunit;

namespace Garvanex.Tests.Controls
{
    public class TreeListHandlerTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly GarvanexTreeList2 _tree = new GarvanexTreeList2 { Dock = DockStyle.Fill };
        private readonly RowsModel _model = new RowsModel();

        public TreeListHandlerTests()
        {
            // Name is the only column, so node text is read through _tree.Columns[0].
            _tree.Columns.Add(new TreeListColumn { FieldName = "Name", Visible = true });
            _tree.OptionsView.ShowCheckBoxes = true;
            _form.Controls.Add(_tree);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        public class Row
        {
            /// <summary>
            /// ParentId holds another row's Id; null marks a root row.
            /// </summary>
            public Row(int id, int? parentId, string name)
            {
                Id = id;
                ParentId = parentId;
                Name = name;
            }

            public int Id { get; }

            public int? ParentId { get; }

            public string Name { get; }
        }

        /// <summary>
        /// A grid view model over three rows (a server with one channel, and a second server)
        /// that keeps a check state per row index.
        /// </summary>
        private class RowsModel : IBaseGridViewModel, ICheckStateHandler
        {
            /// <summary>
            /// Keyed by the position in Rows, not by Id; an index that was never set reads as
            /// Unchecked.
            /// </summary>
            private readonly Dictionary<int, CheckState> _checks = new Dictionary<int, CheckState>();
            private object _current;
            private IList _selected = new ArrayList();

            public BindingList<Row> Rows { get; } = new BindingList<Row>
            {
                new Row(1, null, "Server 1"),
                new Row(2, 1, "Channel 1"),
                new Row(3, null, "Server 2"),
            };

            /// <summary>
            /// Returns the same BindingList as Rows, so the tree and the model see the same items.
            /// </summary>
            public IBindingList ItemsSource => Rows;

            public object Current
            {
                get => _current;
                set
                {
                    _current = value;
                    CurrentChanged?.Invoke(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Only CurrentChanged is raised by this model; the other events are declared and never
            /// raised here.
            /// </summary>
            public event EventHandler CurrentChanged;
            public event EventHandler SelectedItemsChanged;
            public event EventHandler Refreshed;
            public event EventHandler<SearchableEventArgs> Searching;
            public event EventHandler<ListItemUpdatedEventArgs> ListItemUpdated;

            /// <summary>
            /// Every row counts as visible, so the model hides none from the tree.
            /// </summary>
            public bool GetIsItemVisible(int index) => true;

            public IList GetSelectedItems() => _selected;

            /// <summary>
            /// Keeps the caller's list as given, replacing the previous selection.
            /// </summary>
            public void SetSelectedItems(IList items)
            {
                _selected = items;
            }

            public CheckState GetCheckState(int index) => _checks.TryGetValue(index, out var state) ? state : CheckState.Unchecked;

            public void SetCheckState(int index, CheckState state) => _checks[index] = state;
        }

        [Fact]
        public void TreeShowsTheModelsRowsAndChecksAndReportsBack()
        {
            // Index 2 is "Server 2", so once ReadCheckState runs, the second root must be checked
            // and the first unchecked; the state is stored before the handler reads it.
            _model.SetCheckState(2, CheckState.Checked);
            _tree.DataSource = _model.Rows;
            var handler = new TreeListBaseGridViewModelHandler(_tree) { ViewModel = _model };
            handler.ReadCheckState();

            // The test expects "Channel 1", whose ParentId is 1, to nest under "Server 1", which
            // leaves two roots.
            var roots = _tree.Nodes.ToList();
            Assert.Equal(new[] { "Server 1", "Server 2" }, roots.Select(node => node.GetDisplayText(_tree.Columns[0])));
            Assert.Equal("Channel 1", roots[0].Nodes.Single().GetDisplayText(_tree.Columns[0]));
            Assert.Equal(CheckState.Unchecked, roots[0].CheckState);
            Assert.Equal(CheckState.Checked, roots[1].CheckState);

            // The user focuses the second server and presses Space: the focused row becomes the
            // model's current row, and the unchecking reaches the model under the row's index.
            _tree.FocusedNode = roots[1];
            // The second root is the third item in Rows, hence Rows[2].
            Assert.Same(_model.Rows[2], _model.Current);
            _tree.PerformKeyDown(new KeyEventArgs(Keys.Space));
            Assert.Equal(CheckState.Unchecked, roots[1].CheckState);
            Assert.Equal(CheckState.Unchecked, _model.GetCheckState(2));

            // Setting Current from the model side must move the focus to the node of Rows[0].
            _model.Current = _model.Rows[0];
            Assert.Same(roots[0], _tree.FocusedNode);
        }
    }
}
