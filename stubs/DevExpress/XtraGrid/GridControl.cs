// Stand-in for the DevExpress grid control (DevExpress can't be had here): holds the data source and
// the views, and shows its main view in a WinForms DataGridView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (var view in views)
            {
                Add(view);
            }
        }
    }

    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The handle of no row.
        /// </summary>
        public const int InvalidRowHandle = int.MinValue;

        private object _dataSource;
        private IBindingList _boundList;
        private BaseView _mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = System.Drawing.SystemColors.Window,
                RowHeadersWidth = 20,
            };
            Controls.Add(Grid);
        }

        /// <summary>
        /// The list of records: an IList, or an IListSource such as a DataTable. The main view is
        /// rebuilt when it is set and when an IBindingList source reports a change.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _boundList = ListSource.Rebind(_boundList, value, BoundList_ListChanged);
                _mainView?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value)
                {
                    return;
                }
                if (_mainView != null && _mainView.GridControl == this)
                {
                    _mainView.GridControl = null;
                }
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        /// <summary>
        /// Whether the focused and selected rows are kept when the data is refreshed; the stand-in's
        /// grid always keeps the focused record when it can.
        /// </summary>
        public DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; } = DefaultBoolean.Default;

        internal DataGridView Grid { get; }

        internal event Action<object, object> RowClicked;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            _mainView?.OnDataSourceChanged();
        }

        internal void OnRowClicked(object record)
        {
            RowClicked?.Invoke(this, record);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _boundList = ListSource.Rebind(_boundList, null, BoundList_ListChanged);
            }
            base.Dispose(disposing);
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            _mainView?.OnDataSourceChanged();
        }
    }
}
