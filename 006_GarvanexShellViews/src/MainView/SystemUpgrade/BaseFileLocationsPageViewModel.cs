/*
 * Holds one installation package record per package kind, lets the user pick or clear an
 * executable for each kind, and stores the set through the session's data manager. The constructor
 * gives each kind that GetIsPackageAvailable allows an empty record, and every other kind a null
 * one. It also ties one validation rule per package property to PackageValidationMessages. Load
 * replaces the records with the server's data, re-validates the file paths and resets change
 * tracking; Save writes the dictionary back unless the page is read-only. The editable and
 * read-only variants differ only in the flag they pass to the private constructor, and they are
 * created through CreateViewModel.
 */
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using System;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Views;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using CentralServer;

    /// <summary>
    /// Implements logic and view models for FileLocationsPageView and FileLocationsReadonlyPageView
    /// </summary>
    public class BaseFileLocationsPageViewModel : PageViewModel
    {
        /// <summary>
        /// Read by GetIsPackageAvailable; while it is true, hot-fix packages depend only on the
        /// license type.
        /// </summary>
        public static readonly bool AllowHotFix = true;

        /// <summary>
        /// Fixed at construction. It decides which commands are registered, and in read-only mode
        /// it disables Save, the select and clear checks, and the changed flag.
        /// </summary>
        private readonly bool _readOnly;
        /// <summary>
        /// A null value means the package kind is not available, so select and clear stay disabled
        /// for it. An empty record means the kind is available but no file has been chosen yet.
        /// </summary>
        private readonly Dictionary<InstallationPackages, InstallationPackageData> _packages = new Dictionary<InstallationPackages, InstallationPackageData>();
        /// <summary>
        /// A key is present only while its package has a problem to report. The validation rules
        /// read it, and an editable page also counts itself as changed whenever it holds any entry.
        /// </summary>
        public readonly Dictionary<InstallationPackages, string> PackageValidationMessages = new Dictionary<InstallationPackages, string>();

        private BaseFileLocationsPageViewModel(bool readOnly)
        {

            _readOnly = readOnly;
            // Editable pages get the per-package select and clear commands. The read-only page
            // gets only EditCommand, and the commands a mode does not register stay unset.
            if (!_readOnly)
            {
                this.SetCommand(x => x.SelectFileCommand, new HardCommand<InstallationPackages>(ExecuteSelectFileCommand, CanExecuteSelectFileCommand));
                this.SetCommand(x => x.ClearFileCommand, new HardCommand<InstallationPackages>(ExecuteClearFileCommand, CanExecuteClearFileCommand));
            }
            else
            {
                this.SetCommand(x => x.EditCommand, new HardCommand(ExecuteEditCommand, CanExecuteEditCommand));
            }

            // Adds a key for every enum value, so each package property getter and the key loop in
            // Load find an entry.
            foreach (var package in from InstallationPackages x in Enum.GetValues(typeof (InstallationPackages)) select x)
            {
                _packages.Add(package, GetIsPackageAvailable(package) ? new InstallationPackageData() : null);
            }

            // In each rule, the validity lambda fills the captured message variable through
            // TryGetValue, so the message lambda must run after it to show the current text. A
            // rule passes when its package has no entry or a null entry. For example, after
            // ValidateFiles stores a "does not exist" text under Console32, the Console32 rule
            // fails and shows that text.
            string console32ValidationMessage = null;
            AddValidationRule(
                () => Console32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Console32, out console32ValidationMessage) || console32ValidationMessage == null,
                x => console32ValidationMessage);

            string console64ValidationMessage = null;
            AddValidationRule(
                () => Console64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Console64, out console64ValidationMessage) || console64ValidationMessage == null,
                x => console64ValidationMessage);

            string recording32ValidationMessage = null;
            AddValidationRule(
                () => Recording32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Recording32, out recording32ValidationMessage) || recording32ValidationMessage == null,
                x => recording32ValidationMessage);

            string recording64ValidationMessage = null;
            AddValidationRule(
                () => Recording64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Recording64, out recording64ValidationMessage) || recording64ValidationMessage == null,
                x => recording64ValidationMessage);

            string monitor32ValidationMessage = null;
            AddValidationRule(
                () => Monitor32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Monitor32, out monitor32ValidationMessage) || monitor32ValidationMessage == null,
                x => monitor32ValidationMessage);

            string monitor64ValidationMessage = null;
            AddValidationRule(
                () => Monitor64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.Monitor64, out monitor64ValidationMessage) || monitor64ValidationMessage == null,
                x => monitor64ValidationMessage);

            string hotFix32ValidationMessage = null;
            AddValidationRule(
                () => HotFix32InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.HotFix32, out hotFix32ValidationMessage) || hotFix32ValidationMessage == null,
                x => hotFix32ValidationMessage);

            string hotFix64ValidationMessage = null;
            AddValidationRule(
                () => HotFix64InstallationPackageData, () => this, x => !PackageValidationMessages.TryGetValue(InstallationPackages.HotFix64, out hotFix64ValidationMessage) || hotFix64ValidationMessage == null,
                x => hotFix64ValidationMessage);

            // ReSharper disable once ImplicitlyCapturedClosure
            RegisterGetIsChangedDelegate(() => !_readOnly && PackageValidationMessages.Any());
        }

        /// <summary>
        /// Gets the clear file command.
        /// </summary>
        /// <value>The clear file command.</value>
        public ICommand ClearFileCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the Console32 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData Console32InstallationPackageData
        {
            get
            {
                // Returns null when the kind was not available at construction and the server
                // supplied no record for it.
                return _packages.GetValueOrDefault(InstallationPackages.Console32);
            }
        }

        /// <summary>
        /// Gets the Console64 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData Console64InstallationPackageData
        {
            get
            {
                return _packages.GetValueOrDefault(InstallationPackages.Console64);
            }
        }

        /// <summary>
        /// Gets the edit command.
        /// </summary>
        /// <value>The edit command.</value>
        public ICommand EditCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the Monitor32 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData Monitor32InstallationPackageData
        {
            get
            {
                return _packages.GetValueOrDefault(InstallationPackages.Monitor32);
            }
        }

        /// <summary>
        /// Gets the Monitor64 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData Monitor64InstallationPackageData
        {
            get
            {
                return _packages.GetValueOrDefault(InstallationPackages.Monitor64);
            }
        }

        /// <summary>
        /// Gets the Recording32 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData Recording32InstallationPackageData
        {
            get
            {
                // At construction this is null unless the license type is ActiveVOD. After Load it
                // holds whatever the server returned for this key, if anything.
                return _packages.GetValueOrDefault(InstallationPackages.Recording32);
            }
        }

        /// <summary>
        /// Gets the Recording64 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData Recording64InstallationPackageData
        {
            get
            {
                return _packages.GetValueOrDefault(InstallationPackages.Recording64);
            }
        }

        /// <summary>
        /// Gets the HotFix32 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData HotFix32InstallationPackageData
        {
            get
            {
                // At construction this is null unless the license type is ActiveVOD and
                // AllowHotFix is set. Load may replace it with a server record.
                return _packages.GetValueOrDefault(InstallationPackages.HotFix32);
            }
        }

        /// <summary>
        /// Gets the HotFix64 installation package.
        /// </summary>
        /// <value>The installation package.</value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public InstallationPackageData HotFix64InstallationPackageData
        {
            get
            {
                return _packages.GetValueOrDefault(InstallationPackages.HotFix64);
            }
        }

        /// <summary>
        /// Gets the select file command.
        /// </summary>
        /// <value>The select file command.</value>
        public ICommand SelectFileCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The constructor is private and both subclasses are private, so this factory is the only
        /// way to get an instance. Each subclass's View attribute selects its matching view.
        /// </summary>
        public static BaseFileLocationsPageViewModel CreateViewModel(bool readOnly)
        {
            return readOnly ?
                (BaseFileLocationsPageViewModel)new FileLocationsReadonlyPageViewModel() :
                new FileLocationsPageViewModel();
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        public override void Load()
        {
            // Replaces every record with the server's copy, falling back to the constructor's
            // empty-or-null choice for kinds the server did not return.
            var packages = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationPackages());
            // The keys are copied with ToList because assigning _packages[package] while
            // enumerating Keys directly would invalidate the enumerator.
            foreach (var package in _packages.Keys.ToList())
            {
                InstallationPackageData data;
                if (!packages.TryGetValue(package, out data))
                {
                    data = GetIsPackageAvailable(package) ? new InstallationPackageData() : null;
                }

                _packages[package] = data;
            }

            // The records are replaced first so that ValidateFiles checks the loaded paths.
            // ResetChanges then takes that loaded state as the unchanged baseline.
            ValidateFiles();

            ResetChanges();
            Update();
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public override void Save()
        {
            // A read-only page never writes anything back.
            if (_readOnly)
            {
                return;
            }

            // Sends the whole dictionary, null entries included.
            Globals.CurrentSession.DataManager.Do(x => x.SetInstallationPackages(_packages));
        }

        private bool CanExecuteClearFileCommand(InstallationPackages package)
        {
            if (_readOnly)
            {
                return false;
            }

            // Clearing is enabled only for an available package that has a non-blank path.
            return _packages[package] != null && !string.IsNullOrWhiteSpace(_packages[package].Path);
        }

        private bool CanExecuteEditCommand()
        {
            // Edit requires a Monitor or Recording server product and a connection to the local
            // server. ValidateFiles reuses this test, so file-existence checks run only under the
            // same conditions.
            var productType = CentralServer.InformationHelper.GetServerProductType();
            if (productType != ProductTypes.Monitor &&
                productType != ProductTypes.Recording)
            {
                return false;
            }

            return Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());
        }

        private bool CanExecuteSelectFileCommand(InstallationPackages package)
        {
            if (_readOnly)
            {
                return false;
            }

            // Any available package can be selected, even one that already has a file.
            return _packages[package] != null;
        }

private void ExecuteClearFileCommand(InstallationPackages installationPackage)
{
    // Stores an empty record rather than null, so the package stays available with no file. Any
    // stale validation message for it is dropped.
    _packages[installationPackage] = new InstallationPackageData();
    PackageValidationMessages.Remove(installationPackage);
    UpdateState();
}

private void ExecuteEditCommand()
{
    // Opens a separate multipage dialog with its own view model. After the dialog closes, Load
    // re-reads the server data so this read-only page shows what the dialog saved.
    var multipage = new FileLocationsViewModel();
    multipage.Load();

    DialogUtils.ShowDialogView(
        new FileLocationsView{ViewModel = new FileLocationsDialogViewModel{MultiPageViewModel = multipage}});

    Load();
}

        private void ExecuteSelectFileCommand(InstallationPackages package)
{
    // Loops until the user cancels or picks a file that passes every check. Each rejected choice
    // shows a message and reopens the file dialog.
    while (true)
    {
        var dialog = new System.Windows.Forms.OpenFileDialog
        {
            Title = Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_SelecInstallationFile,
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            Filter = Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_Filter,
            FilterIndex = 1
        };
        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
            return;
        }

        var fileName = dialog.FileName;

        // Builds a Uri from the chosen path so that network paths, such as \\host\share\setup.exe,
        // can be detected and rejected.
        var uri = new Uri(fileName);
        if (uri.IsUnc)
        {
            DialogUtils.ShowError(Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_InstallationMustBeLocal);
            continue;
        }

        var fileVersionInfo = FileVersionInfo.GetVersionInfo(fileName);
        // Compares the OriginalFilename stored in the file's version resource, not the name on
        // disk, with the package name plus ".exe", ignoring case. Renaming a file therefore does
        // not make it match.
        if (string.Compare(fileVersionInfo.OriginalFilename, package.GetPackageName() + ".exe", StringComparison.InvariantCultureIgnoreCase) != 0)
        {
            DialogUtils.ShowError(Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_IntallationTypeIsNotRecognized);
            continue;
        }

        var originalFileName = fileVersionInfo.OriginalFilename;

        var serverVersion = Globals.CurrentSession.Connection.ServerVersionInfo.ProductVersion;
        // Builds the version from the file's four product version parts rather than its
        // ProductVersion string.
        var version = new Version(fileVersionInfo.ProductMajorPart, fileVersionInfo.ProductMinorPart, fileVersionInfo.ProductBuildPart, fileVersionInfo.ProductPrivatePart);
        // The two versions are compared after both pass through NewVersion(3). If the server's is
        // greater, the user is asked: Cancel ends selection, No reopens the dialog, and any other
        // answer accepts the older file.
        if (serverVersion.NewVersion(3) > version.NewVersion(3))
        {
            var result = DialogUtils.ShowQuestion(string.Format(Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_InstalltionVersionIsLessThanExpected, fileVersionInfo.ProductVersion, serverVersion), true);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            if (result == System.Windows.Forms.DialogResult.No)
            {
                continue;
            }
        }

        var md5 = HashHelper.GetMd5HashFromFile(fileName);

        _packages[package] = new InstallationPackageData
                                 {
                                     Md5 = md5,
                                     Path = fileName,
                                     Version = version.ToString(),
                                     OriginalFileName = originalFileName
                                 };
        PackageValidationMessages.Remove(package);
        UpdateState();
        return;
    }
}

        /// <summary>
        /// Any kind not listed here, including unknown enum values, is unavailable and gets a null
        /// record.
        /// </summary>
        private bool GetIsPackageAvailable(InstallationPackages package)
        {
            switch (package)
            {
                case InstallationPackages.Console32:
                case InstallationPackages.Console64:
                case InstallationPackages.Monitor32:
                case InstallationPackages.Monitor64:
                    return true;

                case InstallationPackages.Recording32:
                case InstallationPackages.Recording64:
                    return Globals.CurrentSession.License.Type == LicenseTypes.ActiveVOD;

                case InstallationPackages.HotFix32:
                case InstallationPackages.HotFix64:
                    return Globals.CurrentSession.License.Type == LicenseTypes.ActiveVOD && AllowHotFix;

                default:
                    return false;
            }
        }

        /// <summary>
        /// When editing is not possible, every message is cleared, so all rules pass and an
        /// editable page stops counting as changed. Otherwise each entry without a path loses its
        /// message, each path missing from this machine's file system gets one, and each existing
        /// path is cleared. Only existence is checked here.
        /// </summary>
        private void ValidateFiles()
        {
            if (!CanExecuteEditCommand())
            {
                PackageValidationMessages.Clear();
                return;
            }

            foreach (var keyValuePair in _packages)
            {
                var data = keyValuePair.Value;
                if (data == null || string.IsNullOrWhiteSpace(data.Path))
                {
                    PackageValidationMessages.Remove(keyValuePair.Key);
                    continue;
                }

                if (!File.Exists(data.Path))
                {
                    PackageValidationMessages[keyValuePair.Key] = "{FieldName}. Specified file does not exist.";
                }
                else
                {
                    PackageValidationMessages.Remove(keyValuePair.Key);
                }
            }
        }

        /// <summary>
        /// Implements logic and view models for FileLocationsPageView and FileLocationsReadonlyPageView
        /// </summary>
        [View(typeof(FileLocationsPageView))]
        private class FileLocationsPageViewModel : BaseFileLocationsPageViewModel
        {
            /// <summary>
            /// Passes false, so it registers the select and clear commands.
            /// </summary>
            public FileLocationsPageViewModel() : base(false) { }
        }

        /// <summary>
        /// Implements logic and view models for FileLocationsPageView and FileLocationsReadonlyPageView
        /// </summary>
        [View(typeof(FileLocationsReadonlyPageView))]
        private class FileLocationsReadonlyPageViewModel : BaseFileLocationsPageViewModel
        {
            /// <summary>
            /// Passes true, so it registers only EditCommand and never saves.
            /// </summary>
            public FileLocationsReadonlyPageViewModel() : base(true) { }
        }
    }
}
