namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using System;
    using System.Windows.Forms;
    using CentralServer;
    using Garvanex.Controls.Controls;
    using Garvanex.Shell.Helpers;

    /// <summary>
    /// The installation files of the system upgrade, a row per package the licence offers: its
    /// path, and the page's commands (choose and clear a file, or edit them all) as buttons.
    /// </summary>
    public class FileLocationsPageView : GarvanexXtraView
    {
        private readonly TableLayoutPanel _rows;

        public FileLocationsPageView()
        {
            Text = "File locations";
            _rows = new TableLayoutPanel { Name = "_rows", Dock = DockStyle.Fill, ColumnCount = 4, AutoScroll = true };
            Controls.Add(_rows);
            ViewModelBinding += (sender, e) =>
            {
                PageViewModel.StateChanged += PageViewModel_StateChanged;
                FillRows();
            };
            ViewModelUnbinding += (sender, e) => PageViewModel.StateChanged -= PageViewModel_StateChanged;
        }

        private BaseFileLocationsPageViewModel PageViewModel => (BaseFileLocationsPageViewModel)ViewModel;

        private void PageViewModel_StateChanged(object sender, EventArgs e)
        {
            FillRows();
        }

        private void FillRows()
        {
            var viewModel = PageViewModel;
            _rows.SuspendLayout();
            _rows.Controls.Clear();
            foreach (InstallationPackages package in Enum.GetValues(typeof(InstallationPackages)))
            {
                var data = (InstallationPackageData)typeof(BaseFileLocationsPageViewModel).GetProperty(package + "InstallationPackageData").GetValue(viewModel);
                if (data == null)
                {
                    continue;
                }

                string message;
                viewModel.PackageValidationMessages.TryGetValue(package, out message);
                _rows.Controls.Add(new Label { Text = ServerHelpers.GetPackageName(package), AutoSize = true });
                _rows.Controls.Add(new TextBox { Name = package + "Path", Text = data.Path, ReadOnly = true, Width = 400, BackColor = message != null ? System.Drawing.Color.MistyRose : System.Drawing.SystemColors.Control });
                _rows.Controls.Add(CommandButton("...", viewModel.SelectFileCommand ?? viewModel.EditCommand, package));
                _rows.Controls.Add(CommandButton("Clear", viewModel.ClearFileCommand, package));
            }
            _rows.ResumeLayout(true);
        }

        /// <summary>
        /// A button running the command with the package; a page without the command gets an
        /// empty cell.
        /// </summary>
        private static Control CommandButton(string text, Infrastructure.Bindings.Commands.ICommand command, InstallationPackages package)
        {
            if (command == null)
            {
                return new Label();
            }

            var button = new Button { Text = text, AutoSize = true, Enabled = command.CanExecute(package) };
            button.Click += (sender, e) => command.Execute(package);
            return button;
        }
    }

    /// <summary>
    /// The installation files shown read-only, each row with the edit command that opens the
    /// editable dialog.
    /// </summary>
    public class FileLocationsReadonlyPageView : FileLocationsPageView
    {
    }
}
