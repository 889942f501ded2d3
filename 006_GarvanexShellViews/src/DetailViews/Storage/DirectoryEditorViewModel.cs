/*
 * Edits one row of a storage directories page. Setting TableItem makes Read clone the row's
 * DirectoryData into a private working copy and load the path, user name, quota, storage and
 * password fields from it. Validation rules set up in the constructor check those fields.
 * Encryption commands change the working copy at once through a password dialog. Apply validates,
 * limits the quota to the disk size, asks the server about the directory when it is new or its
 * credentials changed, and may prompt for an archive password. It then writes the copy back to the
 * row, raises Saved and reloads. Cancel only raises Cancelled.
 */
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Views;
using Garvanex.Views.Passwords;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class DirectoryEditorViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Disk details for the chosen local directory. They set the default quota and the upper
        /// limit applied in Apply, and they are null when nothing is loaded or no disk is known.
        /// </summary>
        private RecordingDiskInformation _currentRecordingDiskInfo;
        /// <summary>
        /// Working copy cloned in Read. Encryption commands and Apply change it, and it reaches the
        /// table item only when Apply assigns it back.
        /// </summary>
        private StorageDirectoryData _data;
        private double? _quotaGB;
        private DirectoriesTableItem _tableItem;
        /// <summary>
        /// Passes the edited table item to Saved and Cancelled handlers. The item can be null when
        /// Cancel runs with nothing loaded.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(DirectoriesTableItem item)
            {
                Item = item;
            }

            public DirectoriesTableItem Item { get; }
        }

        public event EventHandler<EditItemEventArgs> Cancelled;

        public event EventHandler<EditItemEventArgs> Saved;

        public DirectoryEditorViewModel(DirectoriesPageViewModel parent)
        {
            Validation = ValidationType.ValidateOnUpdate | ValidationType.ValidateOnStateChanged;
            Path = new BaseProperty<string>(null) { Validation = ValidationType.ValidateOnUpdate };
            Username = new BaseProperty<string>(null) { Validation = ValidationType.ValidateOnUpdate };
            var password = new PasswordBlockProperty();
            ((ValidatableViewModel)password).Validation = ValidationType.ValidateOnUpdate;
            Password = password;
            ServerStorage = new ObjectImageTextProperty(null)
            {
                TextFormatter = Globals.Formatters.ServerStorageDisplayNameFormatter,
                GetImage = x => x == null ? null : GetStorageImage((int)x),
                Validation = ValidationType.ValidateOnUpdate
            };
            RegisterSubModel(() => Path);
            RegisterSubModel(() => Username);
            RegisterSubModel(() => Password);
            RegisterSubModel(() => ServerStorage);
            ChangeServerStorageCommand = new HardCommand(ExecuteChangeServerStorageCommand, CanExecuteChangeServerStorageCommand);
            ChangeEncryptionCommand = new HardCommand<EncryptionCipher>(ExecuteChangeEncryptionCommand, CanExecuteChangeEncryptionCommand);
            ChangeEncryptionPasswordCommand = new HardCommand(ExecuteChangeEncryptionPasswordCommand, CanExecuteChangeEncryptionPasswordCommand);
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommmand, null);
            SelectDirectoryCommand = new HardCommand(ExecuteSelectDirectoryCommand, CanExecuteSelectDirectoryCommand);
            Parent = parent;

            Path.AddValidationRule(() => Path.Value, () => this, x => !string.IsNullOrWhiteSpace(Path.ValueT), x => Resources.DirectoryEditorViewModel_PathField_EmptyError);
            // This rule applies only to new directories; existing ones always pass. The root must
            // start with \\ for Shared (for example \\host\share) or must not start with \ for
            // Local (for example C:\). A new Local path "\Rec" fails because its root is "\", and
            // any other drive type fails.
            Path.AddValidationRule(() => Path.Value, () => this, x => !IsNew || x.Path.ValueT.IsValidPath() && System.IO.Path.IsPathRooted(x.Path.ValueT) && System.IO.Path.GetPathRoot(x.Path.ValueT) is var pathRoot && pathRoot != null && (StorageDriveType == StorageDriveType.Shared && pathRoot.StartsWith(@"\\") || StorageDriveType == StorageDriveType.Local && !pathRoot.StartsWith(@"\")), x => Resources.DirectoryEditorViewModel_PathField_MalformedError);
            // Together with the next two rules, this keeps the quota set and between 20 and
            // 2097151 GB. Apply relies on this when it reads QuotaGB.Value.
            AddValidationRule(() => QuotaGB, () => this, x => QuotaGB.HasValue, x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            AddValidationRule(() => QuotaGB, () => this, x => QuotaGB.HasValue && QuotaGB.Value >= 20, x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, "20 GB"));
            AddValidationRule(() => QuotaGB, () => this, x => QuotaGB.HasValue && QuotaGB.Value <= 2097151, x => string.Format(Resources.GenericValidation_FieldCannotBeGreaterThan_ErrorFormat, "2097151 GB"));
            // Runs Read with no item, which clears the working copy and resets change tracking so
            // the editor starts empty.
            TableItem = null;
        }

        /// <summary>
        /// Builds a new list of every EncryptionCipher value on each read.
        /// </summary>
        public BindingList<EncryptionCipher> EncryptionCiphers => (new BindingList<EncryptionCipher>(Enum.GetValues(typeof(EncryptionCipher)).OfType<EncryptionCipher>().ToList()));

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public EncryptionCipher EncryptionCipher => _data?.EncryptionCipher ?? EncryptionCipher.None;

        [Command]
        public ICommand ChangeEncryptionCommand { get; private set; }

        [Command]
        public ICommand ApplyCommand { get; private set; }

        [Command]
        public ICommand CancelCommand { get; private set; }

        [Command]
        public ICommand ChangeEncryptionPasswordCommand { get; private set; }

        [Command]
        public ICommand ChangeServerStorageCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public DirectoriesPageViewModel Parent { get; }


        [TrackChanges(TrackChangesDetectionOptions.Self)]
        public PasswordBlockProperty Password { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.Self)]
        public BaseProperty<string> Path { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public double? QuotaGB
        {
            get => _quotaGB;
            set
            {
                // Update runs only when SetField2 reports that the value changed.
                if (SetField2(ref _quotaGB, value))
                    Update();
            }
        }

        [Command]
        public ICommand SelectDirectoryCommand { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.Self)]
        public ObjectImageTextProperty ServerStorage { get; private set; }

        [NotifyPropertyChanged(false)]
        public StorageDriveType StorageDriveType { get; private set; }

        [UsedImplicitly]
        public DirectoriesTableItem TableItem
        {
            get => _tableItem;
            set
            {
                _tableItem = value;
                // Reloads on every assignment, even when the same item is set again, which throws
                // away unsaved edits.
                Read();
            }
        }

        [TrackChanges(TrackChangesDetectionOptions.Self)]
        public BaseProperty<string> Username { get; private set; }

        [TrackChanges(typeof(Infrastructure.Utililities.EqualityComparer))]
        private IEnumerable<DirectoryKey> Keys => _data?.GetDirectoryKeys()?.ToArray();

        private bool IsReading { get; set; }

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            Cancelled?.Invoke(this, e);
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            Saved?.Invoke(this, e);
        }

        private bool CanExecuteApplyCommand()
        {
            // Apply is enabled whenever an item is loaded. Validation happens only when it runs.
            return HasItem;
        }

        private bool CanExecuteChangeEncryptionCommand(EncryptionCipher encryptionCipher)
        {
            // The cipher can be changed only for directories that already exist.
            return !IsNew;
        }

        private bool CanExecuteChangeEncryptionPasswordCommand()
        {
            return EncryptionCipher != EncryptionCipher.None;
        }

        private bool CanExecuteChangeServerStorageCommand()
        {
            return _tableItem != null;
        }

        private bool CanExecuteSelectDirectoryCommand()
        {
            // Browsing is offered only for new local directories. New shared paths are typed into
            // the editable Path field instead.
            return HasItem && IsNew && StorageDriveType == StorageDriveType.Local;
        }

        private void DisableEncryption()
        {
            // Acts on the working copy at once, without confirmation. It reaches the row only on
            // Apply.
            _data.DisableEncryption();
            Update();
        }

        private void EnableEncryption(EncryptionCipher encryptionCipher)
        {

            // Hides the existing-password field, so the dialog asks only for the new password and
            // a hint.
            var vm = new SetPasswordDialogViewModel
            {
                ExistingPass = { IsApplicable = false}
            };
            vm.Pass1.AddValidationRule(() => vm.Pass1.Value, () => vm.Pass1.ValueT, x => !string.IsNullOrEmpty(x), x => Resources.DirectoryEditorViewModel_EnableEncryption_Password_cannot_be_empty);
            // Adds a strength check on Pass1 that follows the current cyber security settings and
            // reruns when Pass1's value changes.
            new StoragePasswordValidator(vm.Pass1, nameof(vm.Pass1.Value), () => (vm.Pass1.ValueT ?? "")) // Adding additional validation for security password strength.
            {
                CyberSecuritySettings = Globals.CurrentCyberSecuritySettings
            }.HandlePropertyChanged(vm.Pass1, nameof(vm.Pass1.Value));
            // Computes validation state before the dialog opens, so its initial errors and buttons
            // are right.
            vm.UpdateState();
            var dialogResult = DialogUtils.ShowDialogView(new SetPasswordView() { ViewModel = vm });
            // A cancelled dialog leaves the working copy unchanged.
            if (!dialogResult.IsSuccess)
                return;
            _data.EnableEncryption(encryptionCipher, vm.Pass1.ValueT, vm.Hint.ValueT);
            Update();
        }

        private void ExecuteApplyCommand()
        {
            if (!HasItem)
                return;
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            // With TotalSpaceMB 102400 (100 GB), the warning threshold is 91.00 GB. For a quota of
            // 95, Yes sets 90.00, No keeps 95, and Cancel stops Apply.
            if (StorageDriveType == StorageDriveType.Local && _currentRecordingDiskInfo != null)
            {
                if (QuotaGB > Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.91 / 1024, 2, MidpointRounding.AwayFromZero))
                {
                    var dialogResult = DialogUtils.ShowMessageBox(Resources.Dialog_Caption_Warning,
                        Resources.DirectoryEditorViewModel_QuotaSizeWarningText,
                        "",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        null, GarvanexMessageBoxViewModel.MessageBoxMode.MessageBox, new Dictionary<DialogResult, string>()
                        {
                            {DialogResult.No, Resources.DirectoryEditorViewModel_No_caption}
                        });
                    if (dialogResult == DialogResult.Cancel)
                        return;
                    if (dialogResult == DialogResult.Yes)
                        QuotaGB = Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.9 / 1024, 2, MidpointRounding.AwayFromZero);
                }
                // Whatever the answer, the quota is cut to the full disk size, so 120 on a 100 GB
                // disk becomes 100.
                if (QuotaGB > _currentRecordingDiskInfo.TotalSpaceMB / 1024d)
                    QuotaGB = _currentRecordingDiskInfo.TotalSpaceMB / 1024d;
            }
            if (QuotaGB > 2097151)
                QuotaGB = 2097151;

            // The page's parent supplies the server connection and the server this directory
            // belongs to.
            var lconn = Parent.Parent.Connection;
            var dir = _data.Directory;
            dir.Path = Path.ValueT;
            dir.UserName = Username.ValueT;
            dir.ServerId = Parent.Parent.Server.Id;
            dir.Id = _data.Directory.Id;
            // A password is sent only when the user entered a new one, because Read resets the
            // password field.
            if (Password.IsPasswordSet.ValueT)
                dir.Password = Password.Password1.ValueT;
            // Asks the server only for new directories or changed credentials. Existing
            // directories with unchanged credentials skip this call.
            if (IsNew || Password.IsPasswordSet.ValueT || Username.IsChanged)
            {
                var res = lconn.DataManager.Do(x => x.GetDirectoryInfo(dir, null));
                if (res.Result != CSResult.Ok)
                {
                    DialogUtils.ShowError(string.Format(Resources.Strings_ErrorFormat, res.Result.FormatWith(Globals.Formatters.ResultFormatter)));
                    return;
                }
                // The directory already holds protected data. The user must confirm attaching it,
                // then the loop asks for the password until the server stops requiring one.
                // Cancelling the dialog or any server error ends Apply without saving.
                if (IsNew && res.IsPasswordReqired)
                {
                    if (DialogUtils.ShowConfirmation(Resources.DirectoryEditorViewModel_AttachArchieveWarning, Resources.DirectoryEditorViewModel_AttachArchieveWarningText, Resources.DirectoryEditorViewModel_AttachArchieveWarningCaption) != DialogResult.Yes)
                        return;
                    var ep = new EnterPasswordDialogViewModel();
                    using (var dialog = DialogUtils.CreateDialog(new EnterPasswordView { ViewModel = ep }, new DialogOptions(false, FormStartPosition.CenterParent, FormWindowState.Normal, null)))
                        while (true)
                        {
                            // Shows the hint from the latest server response, or none if it is
                            // empty.
                            ep.Hint = string.IsNullOrEmpty(res.Hint) ? null : res.Hint;
                            DialogUtils.ShowDialog(dialog);
                            if (!dialog.Result.IsSuccess)
                                return;
                            res = lconn.DataManager.Do(x => x.GetDirectoryInfo(dir, ep.Pass.ValueT));
                            if (res.Result != CSResult.Ok)
                            {
                                DialogUtils.ShowError(string.Format(Resources.Strings_ErrorFormat, res.Result.FormatWith(Globals.Formatters.ResultFormatter)));
                                return;
                            }
                            if (!res.IsPasswordReqired)
                                break;
                            DialogUtils.ShowWarning("Wrong password");
                        }
                }
                if (IsNew)
                {
                    // Only a new directory takes in what the server reported about the existing
                    // directory.
                    _data.ImportDirectory(res);
                }
            }
            foreach (var item in _data.GetDirectoryKeys())
            {
                // Every key gets a fresh id from the session generator on each Apply, including
                // keys that already had one.
                item.Id = Globals.CurrentSession.IdGenerator.GetNextId();
            }
            // The cast expects ServerStorage to hold an int id. QuotaGB has a value here because
            // of the validation rule.
            _data.Directory.StorageId = (int)ServerStorage.Value;
            _data.QuotaGB = QuotaGB.Value;
            // Only here does the working copy replace the row's data. Until now all edits stayed
            // in the clone.
            _tableItem.DirectoryData = _data;
            _tableItem.RecordingDiskInfo = _currentRecordingDiskInfo;
            OnSaved(new EditItemEventArgs(_tableItem));
            // Reloads from the updated row, which takes a fresh clone and resets change tracking
            // to the saved values.
            Read();
        }

        private void ExecuteCancelCommmand()
        {
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        private void ExecuteChangeEncryptionCommand(EncryptionCipher encryptionCipher)
        {
            // Choosing None turns encryption off. Any other cipher opens the password dialog.
            if (encryptionCipher != EncryptionCipher.None)
                EnableEncryption(encryptionCipher);
            else
                DisableEncryption();
        }

        private void ExecuteChangeEncryptionPasswordCommand()
        {
            // Reuses the enable path with the current cipher, so the data is encrypted again under
            // a new password and hint.
            EnableEncryption(EncryptionCipher);
            UpdateState();
        }

        private void ExecuteChangeServerStorageCommand()
        {
            var id = (int)ServerStorage.Value;
            // The selection dialog may change id through the ref argument. The page is told
            // storages changed whether or not the id differs.
            Utils.SelectServerStorageId(ref id, Parent.Parent.ResourceContext);
            Parent.Parent.RaiseStoragesChanged();
            ServerStorage.Value = id;
            ServerStorage.Update();
        }

        private void ExecuteSelectDirectoryCommand()
        {
            try
            {
                // Lists the local directories the table reports as available and preselects the
                // one matching the current path, if any.
                var recordingDiskInfos = Parent.TableViewModel.GetAvailableLocalDirectories().Select(x => new LocalDirectoryInfo(x)).ToList();
                var current = recordingDiskInfos.FirstOrDefault(x => x.Path == Path.ValueT);
                var selectorViewModel = new SingleItemSelectorViewModel<LocalDirectoryInfo>(() => recordingDiskInfos)
                {
                    Current = current
                };
                var result = DialogUtils.ShowDialogView(new ViewWrapper() { View = new LocalDirectorySelectorView() { ViewModel = selectorViewModel, TableCaption = Resources.DirectoryEditorViewModel_Available_directories }, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogWithDoNotShowAgainButton });
                // The result is accepted only when the dialog succeeded and an entry is selected.
                if ((bool)result && selectorViewModel.Current != null)
                {
                    _currentRecordingDiskInfo = selectorViewModel.Current.RecordingDiskInformation;
                    Path.Value = _currentRecordingDiskInfo.Path;
                    // The default quota is 90% of the disk, rounded to two places. For example,
                    // 500000 MB gives 439.453125, which becomes 439.45 GB.
                    if (_currentRecordingDiskInfo != null)
                        QuotaGB = Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.9 / 1024, 2, MidpointRounding.AwayFromZero);
                    else
                        QuotaGB = null;
                }
            }
            finally
            {
                // Refreshes command states even if listing directories or the dialog throws.
                UpdateState();
            }
        }

        private Image GetStorageImage(int id)
        {
            // Non-negative ids show the local storage icon, and negative ids show no image.
            return id >= 0 ? ImageHelper.GetImage16(ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.IMLocalStorageParameters).ImageType) :
                    null;
        }


        private void Read()
        {
            IsReading = true;
            try
            {
                if (_tableItem != null)
                {
                    // Cloning keeps the row untouched until Apply, so Cancel or reloading simply
                    // drops the edits.
                    _data = _tableItem.DirectoryData.Clone();
                    _currentRecordingDiskInfo = _tableItem.RecordingDiskInfo;
                    IsNew = _tableItem.IsNew;
                    StorageDriveType = _data.StorageDriveType;
                    Path.Reset(_data.Directory.Path);
                    Username.Reset(_data.Directory.UserName);
                    // Existing items keep their stored quota. New ones default to 90% of the known
                    // disk, or to no value when no disk is known, which leaves the quota rule
                    // failing until one is set.
                    QuotaGB = !IsNew ? _data.QuotaGB : _currentRecordingDiskInfo == null ? (double?)null : Math.Round(_currentRecordingDiskInfo.TotalSpaceMB * 0.9 / 1024, 2, MidpointRounding.AwayFromZero);
                    ServerStorage.Reset(_data.Directory.StorageId);
                    // Clears the password entry, so a password is only sent after it is typed
                    // again.
                    Password.Reset(false);
                    // The path can be edited only for new shared directories. Local paths come
                    // from the selector, and existing paths are fixed.
                    Path.IsEditable = StorageDriveType == StorageDriveType.Shared && IsNew;
                }
                else
                {
                    _currentRecordingDiskInfo = null;
                    _data = null;
                }

            }
            finally
            {
                IsReading = false;
                // Resetting after the fields are loaded makes the loaded values the baseline, so
                // only later edits count as changes. Update then recomputes state.
                ResetChanges();
                NotifyProperties();
                Update();
            }
        }
    }
}
