/*
 * Edits a layout template by combining a tracked title with a LayoutTemplateController that owns
 * the grid size, the cells and the selection. The row and column counts, the selection text and
 * the merge and unmerge commands all read from the controller. Every Changed event from the
 * controller rebuilds a text Layout snapshot and raises the property and command notifications.
 * Load hands the saved cells to the controller as rectangles and then marks everything as
 * unchanged, and Save turns the controller's rectangles back into template cells. A rectangle's X
 * and Y are the column and the row, and its Width and Height are the column span and the row span.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.D2D.LayoutTemplate;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    /// <summary>
    /// The details page of a layout template: its title, the grid's rows and columns (a new size
    /// lays the grid out anew, one viewport a cell) and the viewports merged in it.
    /// </summary>
    public class LayoutTemplateDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private readonly LayoutTemplateController _controller;
        private readonly HardCommand _mergeCommand;
        private readonly HardCommand _unmergeCommand;
        private string _title;
        private string _layout;

        public LayoutTemplateDetailViewModel(LayoutTemplateController controller)
        {
            _controller = controller;
            // The view's lookups show the entries' Text and store their Key.
            var sizes = Enumerable.Range(1, LayoutTemplateController.MaxGridSize).Select(x => new LookupEntry<int>(x, x.ToString()));
            // ToList runs the query again for each lookup, so the row and column lookups are two
            // separate lists.
            RowLookup = new BindingList<LookupEntry<int>>(sizes.ToList());
            ColumnLookup = new BindingList<LookupEntry<int>>(sizes.ToList());

            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);

            // The commands run the controller's Merge and Unmerge and are enabled according to its
            // CanMerge and CanUnmerge.
            _mergeCommand = new HardCommand(_controller.Merge, () => _controller.CanMerge);
            _unmergeCommand = new HardCommand(_controller.Unmerge, () => _controller.CanUnmerge);
            RegisterCommand(_mergeCommand);
            RegisterCommand(_unmergeCommand);
            _controller.Changed += Controller_Changed;
            // Calling the handler once here fills Layout and raises the notifications for the
            // controller's starting state.
            Controller_Changed(_controller, System.EventArgs.Empty);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        public BindingList<LookupEntry<int>> RowLookup { get; }

        public BindingList<LookupEntry<int>> ColumnLookup { get; }

        public int RowCount
        {
            get { return _controller.RowCount; }
            set
            {
                // Only a real change resizes the grid, and the current column count is kept.
                if (value != _controller.RowCount)
                {
                    _controller.SetGrid(value, _controller.ColumnCount);
                }
            }
        }

        public int ColumnCount
        {
            get { return _controller.ColumnCount; }
            set
            {
                // As with RowCount, only a real change calls SetGrid, and the current row count is
                // kept.
                if (value != _controller.ColumnCount)
                {
                    _controller.SetGrid(_controller.RowCount, value);
                }
            }
        }

        /// <summary>
        /// The viewports the grid holds when none is merged.
        /// </summary>
        public int MaximumViewPortCount => _controller.RowCount * _controller.ColumnCount;

        /// <summary>
        /// The grid and its viewports as text, so that a merge or a new size counts as a change.
        /// </summary>
        [TrackChanges]
        public string Layout
        {
            get { return _layout; }
            // The setter is private; only Controller_Changed sets Layout.
            private set { SetField2(ref _layout, value); }
        }

        /// <summary>
        /// The format receives the number of selected cells and the number of cells.
        /// </summary>
        public string SelectionText => string.Format(Resources.LayoutTemplateDetailViewModel_SelectionText_Format, _controller.Selection.Count, _controller.Cells.Count);

        public ICommand MergeCommand => _mergeCommand;

        public ICommand UnmergeCommand => _unmergeCommand;

        public void Load(ICSObject resource, ObjectResult response)
        {
            var template = (CentralServer.LayoutTemplate)resource;
            Title = template.Title;
            // Each saved cell becomes a Rectangle of column, row, column span and row span, in
            // that order.
            _controller.SetCells(template.RowCount, template.ColumnCount, template.Cells.Select(x => new Rectangle(x.Column, x.Row, x.ColumnSpan, x.RowSpan)));
            // Reset after the controller is filled, so a Layout set during loading counts as the
            // baseline.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var template = (CentralServer.LayoutTemplate)resource;
            template.Title = Title;
            template.RowCount = _controller.RowCount;
            template.ColumnCount = _controller.ColumnCount;
            template.Cells = _controller.Cells
                .Select(x => new LayoutTemplateCell { Row = x.Y, Column = x.X, RowSpan = x.Height, ColumnSpan = x.Width })
                .ToList();
        }

        private void Controller_Changed(object sender, System.EventArgs e)
        {
            // The size and every cell are joined into one string, so Layout differs whenever the
            // grid or its cells differ.
            Layout = _controller.RowCount + "x" + _controller.ColumnCount + ":" + string.Join(";", _controller.Cells.Select(x => x.X + "," + x.Y + "," + x.Width + "," + x.Height));
            // These properties read from the controller and have no fields of their own, so they
            // are announced by hand.
            OnPropertyChanged(nameof(RowCount));
            OnPropertyChanged(nameof(ColumnCount));
            OnPropertyChanged(nameof(MaximumViewPortCount));
            OnPropertyChanged(nameof(SelectionText));
            // Merging depends on the cells and the selection, so the commands re-check whether
            // they can run.
            _mergeCommand.RaiseCanExecuteChanged();
            _unmergeCommand.RaiseCanExecuteChanged();
        }
    }
}
