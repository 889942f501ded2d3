/*
 * Three pages of the audit filter, each a GarvanexXtraView that names its view model type and
 * wires its controls when a view model is bound. The events page hands its selector the nested
 * event filter view model, and the ids page hands its selector the resource selector. The database
 * page fills two drop-down lists and keeps them in step with FilterDatabasePageViewModel in both
 * directions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AuditData;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// The events page of the audit filter: the audit events selector.
    /// </summary>
    public class FilterEventsPageView : GarvanexXtraView
    {
        private readonly AuditEventsFilterView _events = new AuditEventsFilterView { Name = "_events", Dock = DockStyle.Fill };

        public FilterEventsPageView()
        {
            ViewModelType = typeof(FilterEventsPageViewModel);
            Controls.Add(_events);
            // The inner view gets EventFilterViewModel, not the page's own view model.
            ViewModelBinding += (sender, e) => _events.ViewModel = ((FilterEventsPageViewModel)ViewModel).EventFilterViewModel;
        }
    }

    /// <summary>
    /// A page of the audit filter that picks objects: the resource selector of its objects.
    /// </summary>
    public class FilterIdsPageView : GarvanexXtraView
    {
        private readonly ResourceSelectorView _selector = new ResourceSelectorView { Name = "_selector", Dock = DockStyle.Fill };

        public FilterIdsPageView()
        {
            ViewModelType = typeof(FilterIdsPageViewModel);
            // The headings tell the user that an empty picked list means all objects.
            _selector.LeftHeadingText = "Picked (none: all)";
            _selector.RightHeadingText = "Others";
            // The selector shows its view model once it loads, so it comes in with it.
            ViewModelBinding += (sender, e) =>
            {
                _selector.ViewModel = ((FilterIdsPageViewModel)ViewModel).Selector;
                Controls.Add(_selector);
            };
        }
    }

    /// <summary>
    /// The source page of the audit filter: the server whose journal is read, and its database.
    /// </summary>
    public class FilterDatabasePageView : GarvanexXtraView
    {
        /// <summary>
        /// With DisplayMember Title and ValueMember Id, SelectedValue is the server's Id, which the
        /// handler below casts to int.
        /// </summary>
        private readonly ComboBox _server = new ComboBox { Name = "_server", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(Server.Title), ValueMember = nameof(Server.Id), Width = 300 };
        private readonly ComboBox _database = new ComboBox { Name = "_database", DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };

        public FilterDatabasePageView()
        {
            ViewModelType = typeof(FilterDatabasePageViewModel);
            var table = new TableLayoutPanel { Name = "_table", ColumnCount = 2, Dock = DockStyle.Top, AutoSize = true };
            table.Controls.Add(new Label { Text = "Server", AutoSize = true }, 0, 0);
            table.Controls.Add(_server, 1, 0);
            table.Controls.Add(new Label { Text = "Database", AutoSize = true }, 0, 1);
            table.Controls.Add(_database, 1, 1);
            Controls.Add(table);
            // The database list holds every SourceDatabase value, filled once in the constructor;
            // only the server list comes from the view model.
            _database.Items.AddRange(Enum.GetValues(typeof(SourceDatabase)).Cast<object>().ToArray());
            ViewModelBinding += (sender, e) =>
            {
                var viewModel = (FilterDatabasePageViewModel)ViewModel;
                // Servers appear sorted by title, and ToList gives the combo its own list.
                _server.DataSource = viewModel.Servers.OrderBy(x => x.Title).ToList();
                EventHandler show = (s, a) =>
                {
                    _server.SelectedValue = viewModel.ServerId;
                    _database.SelectedItem = viewModel.Database;
                };
                // Runs once to show the current state, then again on every StateChanged.
                show(null, null);
                viewModel.StateChanged += show;
                // SelectionChangeCommitted fires only for a choice made by the user, so setting
                // SelectedValue or SelectedItem in show does not write back into the view model.
                _server.SelectionChangeCommitted += (s, a) => viewModel.ServerId = (int)_server.SelectedValue;
                _database.SelectionChangeCommitted += (s, a) => viewModel.Database = (SourceDatabase)_database.SelectedItem;
            };
        }
    }
}
