using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Infrastructure;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Builds a grid view's columns from the properties of its items, in the order they are added
    /// (AddColumn(c => c.NewColumn(...).FormatWith(...))), and decides which rows are shown: those
    /// that the row visibility lets through and whose searchable columns contain the search string.
    /// </summary>
    public class GridViewBinder
    {
        private readonly GridView _gridView;
        private readonly Dictionary<GridColumn, GridColumnBuilder> _columns = new Dictionary<GridColumn, GridColumnBuilder>();
        private Func<object, bool> _isRowVisible;
        private string _searchString = string.Empty;

        public GridViewBinder(GridView gridView)
        {
            _gridView = gridView;
            gridView.CustomRowFilter += GridView_CustomRowFilter;
            gridView.CustomUnboundColumnData += GridView_CustomUnboundColumnData;
            gridView.CustomColumnSort += GridView_CustomColumnSort;
        }

        /// <summary>
        /// Adds the column the function builds after the columns added before it.
        /// </summary>
        public GridViewBinder AddColumn(Func<GridColumnFactory, GridColumnBuilder> createColumn)
        {
            var builder = createColumn(new GridColumnFactory());
            _columns[builder.GridColumn] = builder;
            builder.GridColumn.VisibleIndex = _gridView.Columns.Count(x => x.Visible);
            _gridView.Columns.Add(builder.GridColumn);
            return this;
        }

        /// <summary>
        /// The column that shows the property, or null.
        /// </summary>
        public GridColumn GetColumn<TItem, TValue>(Expression<Func<TItem, TValue>> selector)
        {
            return _gridView.Columns.ColumnByFieldName(GridColumnFactory.GetFieldName(selector));
        }

        /// <summary>
        /// Shows only the rows whose item the function accepts.
        /// </summary>
        public GridViewBinder SetRowVisibility(Func<object, bool> isRowVisible)
        {
            _isRowVisible = isRowVisible;
            _gridView.RefreshData();
            return this;
        }

        /// <summary>
        /// Shows every row the search lets through.
        /// </summary>
        public GridViewBinder SetDefaultRowVisibility()
        {
            return SetRowVisibility(null);
        }

        /// <summary>
        /// Shows only the rows in whose searchable columns the text appears (ignoring case); an
        /// empty text shows all.
        /// </summary>
        public void SetSearchString(string searchString)
        {
            _searchString = searchString?.Trim() ?? string.Empty;
            _gridView.RefreshData();
        }

        private object GetRecord(int listSourceRow)
        {
            var list = ListBindingHelper.GetList(_gridView.GridControl?.DataSource) as IList;
            return list != null && listSourceRow >= 0 && listSourceRow < list.Count ? list[listSourceRow] : null;
        }

        private bool MatchesSearch(object record)
        {
            if (_searchString.Length == 0)
            {
                return true;
            }
            return _columns.Values.Where(x => x.IsSearchable && x.Getter != null)
                           .Any(x => x.GetSearchText(record).IndexOf(_searchString, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (e.Handled && !e.Visible)
            {
                return;
            }
            var record = GetRecord(e.ListSourceRow);
            if (record != null && (_isRowVisible != null && !_isRowVisible(record) || !MatchesSearch(record)))
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        private void GridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData && _columns.TryGetValue(e.Column, out var builder) && builder.Getter != null)
            {
                e.Value = builder.Getter(e.Row);
            }
        }

        /// <summary>
        /// A column given a comparer sorts by its texts through it.
        /// </summary>
        private void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (_columns.TryGetValue(e.Column, out var builder) && builder.Comparer != null)
            {
                e.Result = builder.Comparer.Compare(builder.GetDisplayText(e.Value1), builder.GetDisplayText(e.Value2));
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Makes the columns a GridViewBinder adds: a column of a kind (GridColumnType) with its caption
    /// and width, bound to the property the expression reads.
    /// </summary>
    public class GridColumnFactory
    {
        public GridColumnBuilder NewColumn<TItem, TValue>(GridColumnType columnType, string caption, int width, Expression<Func<TItem, TValue>> expression, string name = null)
        {
            var column = new GridColumn
            {
                Name = name,
                Caption = caption ?? string.Empty,
                Width = width,
                FieldName = GetFieldName(expression),
            };
            var getter = expression.Compile();
            var builder = new GridColumnBuilder(column, columnType, x => x is TItem item ? getter(item) : (object)null);
            // A column of a nested property, or of the Unbound kind, gets its values from the
            // binder rather than from the item's property.
            if (columnType == GridColumnType.Unbound || !(expression.Body is MemberExpression member && member.Expression is ParameterExpression))
            {
                column.UnboundType = UnboundColumnType.Object;
            }
            return builder;
        }

        public GridColumnBuilder NewColumn<TItem, TValue>(string caption, int width, Expression<Func<TItem, TValue>> expression)
        {
            return NewColumn(GridColumnType.Default, caption, width, expression);
        }

        /// <summary>
        /// A column of texts aligned by their content.
        /// </summary>
        public GridColumnBuilder NewTextColumn<TItem, TValue>(string caption, int width, Expression<Func<TItem, TValue>> expression)
        {
            return NewColumn(GridColumnType.Text, caption, width, expression);
        }

        /// <summary>
        /// A column bound to no property: the view gives its values (CustomUnboundColumnData).
        /// </summary>
        public GridColumnBuilder NewColumn(GridColumnType columnType, string caption, int width, UnboundColumnType unboundType)
        {
            var column = new GridColumn { Caption = caption ?? string.Empty, Width = width, UnboundType = unboundType };
            return new GridColumnBuilder(column, columnType, null);
        }

        /// <summary>
        /// An empty column that takes the width the others leave; it is neither searched nor
        /// sorted.
        /// </summary>
        public GridColumnBuilder NewFillerColumn(int width = 10, string name = null)
        {
            var column = new GridColumn { Name = name, Caption = string.Empty, Width = width, UnboundType = UnboundColumnType.String };
            return new GridColumnBuilder(column, GridColumnType.Default, null).Search(false).Sort(false);
        }

        /// <summary>
        /// The property path the expression reads ("Resource.Title" for x => x.Resource.Title).
        /// </summary>
        internal static string GetFieldName(LambdaExpression expression)
        {
            var names = new List<string>();
            var body = expression.Body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert ? unary.Operand : expression.Body;
            for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
            {
                names.Insert(0, member.Member.Name);
            }
            if (names.Count == 0)
            {
                throw new ArgumentException("The expression reads no property: " + expression, nameof(expression));
            }
            return string.Join(".", names);
        }
    }

    /// <summary>
    /// A column being made: each call sets how it shows, sorts and searches its values, and
    /// returns the builder for the next.
    /// </summary>
    public class GridColumnBuilder
    {
        private IFormatter _searchFormatter;

        internal GridColumnBuilder(GridColumn column, GridColumnType columnType, Func<object, object> getter)
        {
            GridColumn = column;
            ColumnType = columnType;
            Getter = getter;
            column.ColumnEdit = columnType == GridColumnType.Wrapped ? new RepositoryItemMemoEdit() : new RepositoryItemTextEdit();
            column.OptionsColumn.FixedWidth = columnType == GridColumnType.Fixed;
        }

        public GridColumn GridColumn { get; }

        public GridColumnType ColumnType { get; }

        internal Func<object, object> Getter { get; }

        internal bool IsSearchable { get; private set; } = true;

        internal IComparer<string> Comparer { get; private set; }

        /// <summary>
        /// Shows the values as the formatter writes them.
        /// </summary>
        public GridColumnBuilder FormatWith(IFormatter formatter)
        {
            GridColumn.ColumnEdit.DisplayFormat.Format = new FormatProvider(formatter);
            return this;
        }

        /// <summary>
        /// The texts are HTML, whose image tags name images of the collection.
        /// </summary>
        public GridColumnBuilder AllowHtmlDraw(object htmlImages)
        {
            GridColumn.ColumnEdit.AllowHtmlDraw = DefaultBoolean.True;
            GridColumn.ColumnEdit.HtmlImages = htmlImages;
            return this;
        }

        /// <summary>
        /// The column keeps its width: the user can't resize it and the auto width leaves it.
        /// </summary>
        public GridColumnBuilder SetFixedWidth()
        {
            GridColumn.OptionsColumn.FixedWidth = true;
            return this;
        }

        /// <summary>
        /// Whether the search looks into the column.
        /// </summary>
        public GridColumnBuilder Search(bool isSearchable)
        {
            IsSearchable = isSearchable;
            return this;
        }

        /// <summary>
        /// The search looks into the column's texts as the formatter writes them (HTML as plain
        /// text).
        /// </summary>
        public GridColumnBuilder SearchWith(IFormatter formatter)
        {
            _searchFormatter = formatter;
            return this;
        }

        /// <summary>
        /// Whether the user can sort by the column.
        /// </summary>
        public GridColumnBuilder Sort(bool allowSort)
        {
            GridColumn.OptionsColumn.AllowSort = allowSort;
            return this;
        }

        /// <summary>
        /// Sorts the column by its texts through the comparer. The sort mode is the view's Custom
        /// one whatever the mode given, since the view asks its handlers only in that mode.
        /// </summary>
        public GridColumnBuilder CompareWith(IComparer<string> comparer, ColumnSortMode sortMode)
        {
            Comparer = comparer;
            GridColumn.SortMode = ColumnSortMode.Custom;
            return this;
        }

        /// <summary>
        /// Aligns the cells' texts, and the header's too when asked.
        /// </summary>
        public GridColumnBuilder AlignText(HorzAlignment alignment, bool alignHeader = false)
        {
            GridColumn.AppearanceCell.TextOptions.HAlignment = alignment;
            if (alignHeader)
            {
                GridColumn.AppearanceHeader.TextOptions.HAlignment = alignment;
            }
            return this;
        }

        /// <summary>
        /// Hands the column out, for the view to keep.
        /// </summary>
        public GridColumnBuilder GetGridColumn(out GridColumn column)
        {
            column = GridColumn;
            return this;
        }

        internal string GetDisplayText(object value)
        {
            return GridColumn.ColumnEdit.GetDisplayText(value) ?? string.Empty;
        }

        internal string GetSearchText(object record)
        {
            var text = GetDisplayText(Getter(record));
            return (_searchFormatter == null ? text : _searchFormatter.Format(null, text, CultureInfo.CurrentCulture)) ?? string.Empty;
        }

        /// <summary>
        /// Lets a cell's display format write its value through a program formatter.
        /// </summary>
        private sealed class FormatProvider : IFormatProvider, ICustomFormatter
        {
            private readonly IFormatter _formatter;

            public FormatProvider(IFormatter formatter)
            {
                _formatter = formatter;
            }

            public object GetFormat(Type formatType)
            {
                return formatType == typeof(ICustomFormatter) ? this : null;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                return _formatter.Format(string.IsNullOrEmpty(format) ? null : format, arg, CultureInfo.CurrentCulture);
            }
        }
    }
}
