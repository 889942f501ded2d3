using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common.Log;
using Garvanex.Shell.Views.MainView.SystemUpgrade;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Views;

namespace Garvanex.Shell
{
    /// <summary>
    /// The shell's main window: a nav bar with a group per view category and an item per
    /// <see cref="ViewType"/> the user may open, and the chosen item's table on the right. Its
    /// cancellation token ends the work that runs for it once it closes.
    /// </summary>
    public class MainView : Form
    {
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();
        private readonly GarvanexNavBarControl _navBar;
        private readonly GarvanexNavBarManager _navBarManager;
        private readonly Panel _content;
        private readonly MenuStrip _menu;

        public MainView(AppViewModel viewModel)
        {
            ViewModel = viewModel;
            Text = Application.ProductName;
            ClientSize = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            _content = new Panel { Name = "_content", Dock = DockStyle.Fill };
            _navBar = new GarvanexNavBarControl { Name = "_navBar", Dock = DockStyle.Left, Width = 230 };
            Controls.Add(_content);
            Controls.Add(_navBar);
            _menu = new MenuStrip { Name = "_menu" };
            var tools = new ToolStripMenuItem("Tools") { Name = "_toolsMenuItem" };
            tools.DropDownItems.Add(new ToolStripMenuItem("Log", null, (s, e) => ShowLog()) { Name = "_logMenuItem" });
            tools.DropDownItems.Add(new ToolStripMenuItem("System upgrade", null, (s, e) => ShowSystemUpgrade()) { Name = "_systemUpgradeMenuItem" });
            tools.DropDownItems.Add(new ToolStripMenuItem("Import configuration database...", null, (s, e) => Import(ImportHelpers.ImportFromSqlite)) { Name = "_importDbMenuItem" });
            tools.DropDownItems.Add(new ToolStripMenuItem("Import configuration XML...", null, (s, e) => Import(ImportHelpers.ImportFromXml)) { Name = "_importXmlMenuItem" });
            _menu.Items.Add(tools);
            Controls.Add(_menu);
            MainMenuStrip = _menu;
            _navBarManager = new GarvanexNavBarManager(_navBar);
            FillNavigation();
            _navBarManager.PropertyChanged += NavBarManager_PropertyChanged;
            ShowView(ViewType.Banner);
        }

        public AppViewModel ViewModel { get; }

        public CancellationToken CancellationToken => _cancellation.Token;

        /// <summary>
        /// The view on the right: the chosen table, or the first page before any is chosen.
        /// </summary>
        public Control CurrentView => _content.Controls.Cast<Control>().FirstOrDefault();

        public GarvanexNavBarManager NavBarManager => _navBarManager;

        /// <summary>
        /// The log the Tools menu's log window shows; it lives as long as the main window, so the
        /// lines stay between openings.
        /// </summary>
        public LogViewModel LogViewModel { get; } = new LogViewModel();

        /// <summary>
        /// Whether the user's permissions and the licence let the view be listed, and whether it
        /// can be opened. A view whose feature the licence lacks is disabled, unless every missing
        /// feature allows advertising: then it opens disabled, with its banner saying so.
        /// </summary>
        public static void GetAccess(ViewType viewType, out bool isVisible, out bool isEnabled)
        {
            FieldInfo field = typeof(ViewType).GetField(viewType.ToString());
            var view = field.GetCustomAttribute<ViewAttribute>();
            AdminPermissions permissions = Globals.CurrentSession?.AdminPermissions ?? AdminPermissions.None;
            isVisible = view != null && view.IsVisible
                && field.GetCustomAttributes<RequiredPermissionAttribute>().All(x => (permissions & x.Permission) == x.Permission);
            isEnabled = view != null && view.IsEnabled
                && field.GetCustomAttributes<RequiredFeatureAttribute>().All(x => x.AllowAdvertize || Globals.Features.Contains(x.Feature));
        }

        private void FillNavigation()
        {
            _navBarManager.SuspendBind();
            foreach (CategoryType category in Enum.GetValues(typeof(CategoryType)))
            {
                var group = new NavBarGroupViewModel { Text = category.GetEnumDisplayName() };
                var items = Enum.GetValues(typeof(ViewType)).Cast<ViewType>()
                    .Where(x => typeof(ViewType).GetField(x.ToString()).GetCustomAttribute<ViewCategoryAttribute>()?.Category == category);
                foreach (ViewType viewType in items)
                {
                    bool isVisible, isEnabled;
                    GetAccess(viewType, out isVisible, out isEnabled);
                    var imageType = typeof(ViewType).GetField(viewType.ToString()).GetCustomAttribute<ImageTypeAttribute>()?.ImageType ?? ImageType.Null;
                    _navBarManager.NavigationItems.Add(new NavBarItemViewModel
                    {
                        Value = viewType,
                        Group = group,
                        Text = viewType.GetEnumDisplayName(),
                        Image = ImageHelper.GetImage16(imageType),
                        IsVisible = isVisible,
                        IsEnabled = isEnabled
                    });
                }

                group.IsVisible = _navBarManager.NavigationItems.Any(x => x.Group == group && x.IsVisible);
                _navBarManager.NavigationGroups.Add(group);
            }
            _navBarManager.ResumeBind(true);
        }

        private void NavBarManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GarvanexNavBarManager.Value) && _navBarManager.Value is ViewType viewType)
            {
                ShowView(viewType);
            }
        }

        /// <summary>
        /// Shows the view the member's [View] names with a new view model of the type the view
        /// shows, and tells the shell the view changed. A table whose feature the licence lacks
        /// opens disabled, its banner naming the feature.
        /// </summary>
        public void ShowView(ViewType viewType)
        {
            FieldInfo field = typeof(ViewType).GetField(viewType.ToString());
            var attribute = field.GetCustomAttribute<ViewAttribute>();
            var view = (GarvanexXtraView)Activator.CreateInstance(attribute.ViewType);
            view.Dock = DockStyle.Fill;
            _content.SuspendLayout();
            foreach (Control old in _content.Controls.Cast<Control>().ToList())
            {
                _content.Controls.Remove(old);
                old.Dispose();
            }
            _content.Controls.Add(view);
            _content.ResumeLayout(true);
            if (view.ViewModelType != null)
            {
                var viewModel = Activator.CreateInstance(view.ViewModelType);
                var lacked = field.GetCustomAttributes<RequiredFeatureAttribute>().Select(x => x.Feature).Where(x => !Globals.Features.Contains(x)).ToList();
                if (viewModel is BaseTableViewModel table && lacked.Count > 0)
                {
                    table.IsEnabled = false;
                    table.Limitation = new LimitiationViewModel(viewType.GetEnumDisplayName(),
                        string.Format(Properties.Resources.TableView_Limitation_Content_Format, string.Join(", ", lacked)));
                }
                view.ViewModel = viewModel;
            }

            var context = (view.ViewModel as BaseTableViewModel)?.Context ?? new TableViewContext();
            Globals.Events.OnViewChanged(new Events.ViewChangedEventArgs(viewType, context));
        }

        /// <summary>
        /// Runs an import; once a file was chosen, the open table is read again to list what the
        /// server now holds.
        /// </summary>
        private static void Import(Func<bool> import)
        {
            if (import())
            {
                Globals.Events.OnRefreshRequested(new Events.RefreshRequestedEventArgs());
            }
        }

        /// <summary>
        /// Shows the log window over the main window until the user closes it (its buttons or
        /// Escape).
        /// </summary>
        public void ShowLog()
        {
            DialogUtils.ShowDialogView(new ViewWrapper { View = new LogView { ViewModel = LogViewModel }, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
        }

        /// <summary>
        /// Shows the installation files the server keeps for the system upgrade, loaded from the
        /// server, until the user closes the dialog.
        /// </summary>
        public void ShowSystemUpgrade()
        {
            var content = new SystemUpgradeViewModel();
            content.Load();
            DialogUtils.ShowDialogView(new SystemUpgradeView { ViewModel = new SystemUpgradeDialogViewModel { MultiPageViewModel = content } });
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _cancellation.Cancel();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cancellation.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
