/*
 * A generic read-only page. The view model fills a grid model's BindingList from the configuration
 * through the derived class's Read. The view shows that list in a single-column, single-select,
 * read-only table, titled by the expression the derived view passes. Load replaces the whole list
 * every time, and Save writes nothing back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    /// <summary>
    /// A page of an access control configuration that lists what it reads from the configuration;
    /// it saves nothing.
    /// </summary>
    public abstract class ItemTablePageViewModel<T> : GarvanexPageViewModel, ICSObjectPageViewModel where T : class
    {
        protected ItemTablePageViewModel()
        {
            // Created once and refilled in place by Load, so a bound table follows the same
            // BindingList without being rebound.
            Items = new BaseGridViewModel<T>(new BindingList<T>());
        }

        public BaseGridViewModel<T> Items { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Items.Items.Clear();
            foreach (var item in Read((CentralServer.AccessControlConfig)resource))
            {
                Items.Items.Add(item);
            }

            // Resets after the refill, so loading alone never leaves the page marked as changed.
            ResetChanges();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        /// <summary>
        /// The items of the configuration the page lists.
        /// </summary>
        protected abstract IEnumerable<T> Read(CentralServer.AccessControlConfig resource);
    }

    /// <summary>
    /// The view of a <see cref="ItemTablePageViewModel{T}"/>: one row per item, by title.
    /// </summary>
    public abstract class ItemTablePageView<T> : GarvanexXtraView where T : class
    {
        private readonly ItemsTableView _table;

        protected ItemTablePageView(Expression<Func<T, string>> title)
        {
            _table = new ItemsTableView(title) { Name = "_table", Dock = DockStyle.Fill };
            Controls.Add(_table);
        }

        protected override void BindViewModel()
        {
            // The table is attached before the base binds and detached only after the base
            // unbinds, mirroring the order in both methods.
            _table.ViewModel = ((ItemTablePageViewModel<T>)ViewModel).Items;
            base.BindViewModel();
        }

        protected override void UnbindViewModel()
        {
            base.UnbindViewModel();
            _table.ViewModel = null;
        }

        private sealed class ItemsTableView : TableView
        {
            public ItemsTableView(Expression<Func<T, string>> title)
            {
                GridViewBinder.AddColumn(c => c.NewColumn(Resources.TitleColumn_Caption, 200, title));
                _gridView.SingleSelect().Readonly();
            }
        }
    }
}
