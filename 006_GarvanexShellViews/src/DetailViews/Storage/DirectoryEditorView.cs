/*
 * Edits one storage directory in a form that reads from and writes to a DirectoryEditorViewModel.
 * Read copies every value, enabled state, button caption and error message from the view model
 * into the controls. It does this on binding and after every StateChanged. While it runs,
 * _isReading makes Write drop the TextChanged events that Read itself causes. User edits go
 * through Write, and button clicks go through Execute, which checks CanExecute first. A change
 * written to the view model may raise StateChanged, so each keystroke is followed by a Read. The
 * whole editor is hidden while the view model has no item.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// The editor of one storage directory beside the directories table: path (picked from the
    /// server's disks for a local one), credentials of a share, storage, quota and encryption,
    /// with Apply and Cancel. Hidden while no directory is chosen or added.
    /// </summary>
    public class DirectoryEditorView : GarvanexXtraView
    {
        private readonly TextBox _path = new TextBox { Width = 240 };
        private readonly Button _selectPath = new Button { Text = "...", Width = 30 };
        private readonly TextBox _userName = new TextBox { Width = 240 };
        private readonly TextBox _password = new TextBox { Width = 240, UseSystemPasswordChar = true };
        private readonly Label _storage = new Label { AutoSize = true };
        private readonly Button _changeStorage = new Button { Text = "Change...", AutoSize = true };
        private readonly TextBox _quota = new TextBox { Width = 100 };
        private readonly ComboBox _cipher = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly Button _changePassword = new Button { Text = "Password...", AutoSize = true };
        private readonly Button _apply = new Button { AutoSize = true };
        private readonly Button _cancel = new Button { Text = "Cancel", AutoSize = true };
        private readonly Label _errors = new Label { AutoSize = true, ForeColor = System.Drawing.Color.Firebrick };
        /// <summary>
        /// True while Read is filling the controls; Write ignores control events during that time.
        /// </summary>
        private bool _isReading;

        public DirectoryEditorView()
        {
            // Two columns: AddRow puts a caption and its control into one row. The error label and
            // the buttons span both columns.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
            AddRow(layout, "Path", Row(_path, _selectPath));
            AddRow(layout, "User name", _userName);
            AddRow(layout, "Password", _password);
            AddRow(layout, "Storage", Row(_storage, _changeStorage));
            AddRow(layout, "Quota, GB", _quota);
            AddRow(layout, "Encryption", Row(_cipher, _changePassword));
            layout.Controls.Add(_errors);
            layout.SetColumnSpan(_errors, 2);
            var buttons = Row(_apply, _cancel);
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            Size = new System.Drawing.Size(380, 260);

            _path.TextChanged += (sender, e) => Write(vm => vm.Path.Value = _path.Text);
            _userName.TextChanged += (sender, e) => Write(vm => vm.Username.Value = _userName.Text);
            _password.TextChanged += (sender, e) => Write(vm =>
            {
                // Typing marks the password as set, so Read stops clearing the box and the typed
                // text stays.
                vm.Password.IsPasswordSet.Value = true;
                vm.Password.Password1.Value = _password.Text;
            });
            // Parsing uses the current culture, the same culture Read formats with. For example,
            // "1,5" under a comma-decimal culture gives 1.5. Empty or unparsable text, such as
            // "abc", sets the quota to null.
            _quota.TextChanged += (sender, e) => Write(vm => vm.QuotaGB = double.TryParse(_quota.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var quota) ? quota : (double?)null);
            // SelectionChangeCommitted is raised only by a user's choice, not when Read sets
            // SelectedItem.
            _cipher.SelectionChangeCommitted += (sender, e) => Write(vm => vm.ChangeEncryptionCommand.Execute(_cipher.SelectedItem));
            _selectPath.Click += (sender, e) => Execute(vm => vm.SelectDirectoryCommand);
            _changeStorage.Click += (sender, e) => Execute(vm => vm.ChangeServerStorageCommand);
            _changePassword.Click += (sender, e) => Execute(vm => vm.ChangeEncryptionPasswordCommand);
            _apply.Click += (sender, e) => Execute(vm => vm.ApplyCommand);
            _cancel.Click += (sender, e) => Execute(vm => vm.CancelCommand);
            ViewModelBinding += (sender, e) =>
            {
                ((DirectoryEditorViewModel)ViewModel).StateChanged += ViewModel_StateChanged;
                // Messages name the quota by its caption.
                ((DirectoryEditorViewModel)ViewModel).FieldNames["QuotaGB"] = "Quota";
                // Shows the newly bound view model at once, without waiting for a state change.
                Read();
            };
            // Unsubscribing keeps a view model that is no longer bound from re-reading into this
            // editor.
            ViewModelUnbinding += (sender, e) => ((DirectoryEditorViewModel)ViewModel).StateChanged -= ViewModel_StateChanged;
        }

        private DirectoryEditorViewModel EditorViewModel => (DirectoryEditorViewModel)ViewModel;

        private static FlowLayoutPanel Row(params Control[] controls)
        {
            // WrapContents is false, so a row's controls stay side by side, such as a field and
            // its button.
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            row.Controls.AddRange(controls);
            return row;
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control control)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            Read();
        }

        private void Write(Action<DirectoryEditorViewModel> write)
        {
            // Edits are dropped while Read is showing values and while no view model is bound.
            if (!_isReading && IsBound)
            {
                write(EditorViewModel);
            }
        }

        private void Execute(Func<DirectoryEditorViewModel, ICommand> command)
        {
            // The command is fetched from the view model again for Execute, after CanExecute was
            // checked on a fetched instance.
            if (IsBound && command(EditorViewModel).CanExecute(null))
            {
                command(EditorViewModel).Execute(null);
            }
        }

        /// <summary>
        /// Shows what the view model holds; typing goes on where the text already matches.
        /// </summary>
        private void Read()
        {
            var vm = EditorViewModel;
            _isReading = true;
            try
            {
                // No item means nothing to edit, so the editor hides itself.
                Visible = vm.HasItem;
                SetText(_path, vm.Path.ValueT);
                _path.ReadOnly = !vm.Path.IsEditable;
                _selectPath.Enabled = vm.SelectDirectoryCommand.CanExecute(null);
                SetText(_userName, vm.Username.ValueT);
                var isShared = vm.StorageDriveType == StorageDriveType.Shared;
                _userName.Enabled = isShared;
                _password.Enabled = isShared;
                // The password is never read back from the view model. The box is only emptied
                // when the view model says no password is set.
                if (!vm.Password.IsPasswordSet.ValueT)
                {
                    SetText(_password, "");
                }

                _storage.Text = vm.ServerStorage.Text;
                _changeStorage.Enabled = vm.ChangeServerStorageCommand.CanExecute(null);
                // The quota is not rewritten while it has focus. Otherwise, typing "1." would
                // parse to 1 and Read would replace the text with "1" mid-edit.
                if (!_quota.Focused)
                {
                    SetText(_quota, vm.QuotaGB?.ToString(CultureInfo.CurrentCulture));
                }

                // The ciphers are loaded once, on the first Read; later reads only change the
                // selection.
                if (_cipher.Items.Count == 0)
                {
                    _cipher.Items.AddRange(vm.EncryptionCiphers.Cast<object>().ToArray());
                }

                _cipher.SelectedItem = vm.EncryptionCipher;
                // The cipher box is enabled when the encryption command would accept the cipher
                // already chosen.
                _cipher.Enabled = vm.ChangeEncryptionCommand.CanExecute(vm.EncryptionCipher);
                _changePassword.Enabled = vm.ChangeEncryptionPasswordCommand.CanExecute(null);
                _apply.Text = vm.IsNew ? Properties.Resources.DirectoryEditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew;
                _apply.Enabled = vm.ApplyCommand.CanExecute(null);
                // The path's own rules and the editor's (the quota's) give the messages shown.
                _errors.Text = string.Join(Environment.NewLine, new[] { vm.Path.LastValidationResult, vm.LastValidationResult }
                    .Where(x => x != null).SelectMany(x => x.ValidationErrors).Select(x => x.Message).Distinct());
            }
            finally
            {
                // The flag is cleared even if a read throws, so later edits are not ignored for
                // good.
                _isReading = false;
            }
        }

        private static void SetText(TextBox textBox, string text)
        {
            // Text is assigned only when it differs, so an equal value keeps the caret and
            // selection. Null counts as empty.
            if (textBox.Text != (text ?? ""))
            {
                textBox.Text = text ?? "";
            }
        }
    }
}
