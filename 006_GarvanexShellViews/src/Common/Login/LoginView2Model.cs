using static Garvanex.Controls.UserControls.GarvanexViewHeaderControl;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Views;
using Garvanex.Serialization.Serializable;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.AdministratorConnection;
using Garvanex.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using static Garvanex.Infrastructure.Bindings.DialogUtils;
using static Garvanex.Infrastructure.Validation.ValidationHelpers;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;
using Serializable = Garvanex.Serialization.Serializable;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// View model for advanced mode. The user picks a connection from ConnectionGridItems and
    /// enters credentials. OK returns that connection with the credentials in Result; switching to
    /// simple mode closes the dialog with ViewKind set.
    /// </summary>
    public class LoginView2Model : DialogViewModel
    {
        private readonly ICommand _cancelCommand;
        private readonly BindingList<ConnectionData> _connections;
        private readonly ICommand _okCommand;
        private bool _isServerChangeAllowed = true;
        private bool _isUserChangeAllowed = true;
        private string _password;
        private string _username;
        private AuthorizationType _authenticationType;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="LoginView2Model"/> .
        /// </summary>
        /// <param name="connection">Подключение</param>
        /// <param name="username">Имя пользователя.</param>
        /// <param name="password">Пароль.</param>
        /// <param name="connections">Список доступных подключений.</param>
        private LoginView2Model(
            ConnectionData connection,
            string username,
            string password,
            List<ConnectionData> connections)
        {
            ConnectionGridItems = new BindingList<ConnectionGridItem>();

            Caption = Garvanex.Properties.Resources.LoginViewModel_Caption;

            // ConnectionData returns null when no row is selected. This rule therefore fails both
            // with no selection and with a selected row that holds no connection.
            AddValidationRule(
                () => ConnectionGridItem,
                () => this,
                x => x.ConnectionData != null,
                x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // The user name may be empty or whitespace only under OAuth; every other authorization
            // type requires one.
            AddValidationRule(
                () => Username,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Username) || AuthorizationType == AuthorizationType.OAuth,
                x => string.Format(Garvanex.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            this.SetCommand(x => x.SwitchToSimpleModeCommand, new HardCommand(
                ExecuteSwitchToSimpleModeCommand, CanExecuteSwitchToSimpleModeCommand));

            this.SetCommand(x => x.SelectConnectionCommand, new HardCommand(
                ExecuteSelectConnectionCommand, CanExecuteSelectConnectionCommand));

            SetCommandField(ref _okCommand, new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));

            SetCommandField(ref _cancelCommand, new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));

            // Result is created up front so the mode-switch command can set ViewKind on it even
            // when the dialog never goes through OK.
            Result = new LoginDialogResult();
            AutoAccept = true;
            AutoCancel = true;

            _username = username;
            _password = password;

            // Библиотека Garvanex.Controls.Utilities использует сравнения только по ссылкам
            // поэтому, чтобы получить один и тот же объект, нам нужно хранить одни и те же ссылки
            _connections = new BindingList<ConnectionData>(connections);

            // Данный класс синхронизирует изменения объектов в одном списки (ConnectionData) в другие (ConnectionGridItem) 
            new TwoWayBindingListSynchronizationManager<ConnectionData, ConnectionGridItem>(
                _connections,
                ConnectionGridItems,
                c => new ConnectionGridItem(c),
                c => c.ConnectionData).Start();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="LoginView2Model"/> .
        /// </summary>
        /// <param name="connections">Список доступных подключений.</param>
        public LoginView2Model(List<ConnectionData> connections)
            : this(null, string.Empty, string.Empty, connections)
        {
        }

        /// <summary>
        /// Возвращает или задает тип авторизации.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public AuthorizationType AuthorizationType
        {
            get => _authenticationType;
            set => SetField(ref _authenticationType, value);
        }

        /// <summary>
        /// Возвращает результат, полученный в процессе взаимодействия с пользователем.
        /// </summary>
        public new LoginDialogResult Result
        {
            get => (LoginDialogResult)base.Result;
            private set => base.Result = value;
        }

        /// <summary>
        /// Возвращает команду перехода в простой режим.
        /// </summary>
        public ICommand SwitchToSimpleModeCommand { get; set; }

        /// <summary>
        /// Возвращает комманду перехода на окно выбора подключения в виде таблицы.
        /// </summary>
        public new ICommand SelectConnectionCommand { get; set; }

        /// <summary>
        /// Возвращает и задает значение, определяемое пользоватилем выбирать подключение
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsServerChangeAllowed
        {
            get => _isServerChangeAllowed;
            set => SetField(ref _isServerChangeAllowed, value);
        }

        [NotifyPropertyChanged(false)]
        public bool IsUserChangeAllowed
        {
            get => _isUserChangeAllowed;
            set => SetField(ref _isUserChangeAllowed, value);
        }

        public BindingList<ConnectionGridItem> ConnectionGridItems { get; }

        /// <summary>
        /// Возвращает команду диалога подтверждения.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand OkCommand => _okCommand;

        /// <summary>
        /// Возвращает команду диалога отмены.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand CancelCommand => _cancelCommand;

        /// <summary>
        /// Возвращает или устанавливает подключение
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ConnectionData ConnectionData
        {
            // Null when no row is selected.
            get => ConnectionGridItem?.ConnectionData;
            set
            {
                // Looks up the grid row holding this exact object, compared by reference, so the
                // selection points into ConnectionGridItems. An object not found in the list gets
                // a new row that is not part of the list. Null clears the selection.
                ConnectionGridItem = value == null
                    ? null
                    : ConnectionGridItems.FirstOrDefault(x => x.ConnectionData
                                                              == value) ?? new ConnectionGridItem(value);

                Update();
            }
        }

        /// <summary>
        /// Возвращает или устанавливает имя пользователя.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get => _username;
            set => SetField(ref _username, value);
        }

        /// <summary>
        /// Возвращает или устанавливает пароль.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password
        {
            get => _password;
            set => SetField(ref _password, value);
        }

        /// <summary>
        /// Возвращает выбранный элемент подключение в таблице подключений
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ConnectionGridItem ConnectionGridItem { get; private set; }

        /// <summary>
        /// Вызывает проверку возможности выполнения команды диалога отмены.
        /// </summary>
        /// <returns>Признак, может ли выполняться команда диалога отмены.</returns>
        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// Вызывает проверку возможности выполнения команды диалога подтверждения.
        /// </summary>
        /// <returns>Признак, может ли выполняться команда диалога подтверждения.</returns>
        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        /// <summary>
        /// Вызывает выполнение команды диалога отмены.
        /// </summary>
        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Вызывает выполнение команды диалога подтверждения.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            // CanExecuteOkCommand always returns true, so invalid input is caught here and
            // reported, and the dialog stays open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // Validation has already required a selected connection, so ConnectionData is not null
            // here. The user and password are written to the object returned by Clone, not to the
            // instance held in the connection list.
            ConnectionData connection = ConnectionData.Clone();
            connection.User = Username;
            connection.Password = Password;

            Result = new LoginDialogResult
            {
                ConnectionData = connection
            };

            Close(true);
        }

        /// <summary>
        /// The connection table opens only while the server may be changed.
        /// </summary>
        private bool CanExecuteSelectConnectionCommand()
        {
            return IsServerChangeAllowed;
        }

        private bool CanExecuteSwitchToSimpleModeCommand()
        {
            return true;
        }

        private void ExecuteSelectConnectionCommand()
        {
            ConnectionsViewModel ConnectionsDropDownViewModel =
                new ConnectionsViewModel(ConnectionGridItems)
                {
                    Caption = Garvanex.Shell.Properties.Resources.TableCaption_Connections
                };

            // Нужно обернуть представление во view wrapper для добавления области заголовка и области фильтра.
            ViewWrapper serverConnectionsListWrapper = new ViewWrapper
            {
                View = new ConnectionsView
                {
                    ViewModel = ConnectionsDropDownViewModel,
                    TableCaption = Garvanex.Shell.Properties.Resources.TableCaption_Connections
                },

                // В выпадающего списке кроме таблицы ничего не отображается.
                ViewHeaderControlMode = ViewHeaderControlMode.Brief
            };

            // Чтобы в поле поиска сразу после открытия диалога можно было ввести текст для фильтрации.
            serverConnectionsListWrapper.Header.ActivateSearchOnLoad = true;

            // Preselects the current connection in the table, trying Id first. Failing that, a
            // Default connection is matched by host and type, and a Cloud connection by access
            // token, server uid and type. Any other type, or no match, leaves nothing selected.
            ConnectionsDropDownViewModel.Current =
                ConnectionGridItems.FirstOrDefault(x => x.ConnectionData.Id == ConnectionData?.Id)
                ?? (ConnectionData?.ConnectionType == ConnectionType.Default
                        ? ConnectionGridItems.FirstOrDefault(x =>
                            x.ConnectionData.Host == ConnectionData?.Host
                            && x.ConnectionData.ConnectionType == ConnectionData?.ConnectionType)
                        : ConnectionData?.ConnectionType == ConnectionType.Cloud
                            ? ConnectionGridItems.FirstOrDefault(x =>
                                x.ConnectionData.CloudAccessToken == ConnectionData?.CloudAccessToken
                                && x.ConnectionData
                                         .ServerUid == ConnectionData?.ServerUid
                                && x.ConnectionData.ConnectionType == ConnectionData?.ConnectionType)
                            : null);

            // Открываем этот диалог.
            if (ShowDialogView(serverConnectionsListWrapper))
            {
                // Изменяем значение ConnectionGridItem для того, чтобы изменилась комбобоксе подключения
                ConnectionGridItem = ConnectionsDropDownViewModel.Current;

                // Так как сохраняются только изменения в серверах, а не в подключениях, 
                // вызываем ResetBindings, чтобы на каждое подключение заглянуть в сервер 
                // и установить в списке последних используемых серверов (ConnectionData.LastUsage = DateTime.UtcNow)
                _connections.ResetBindings();

                Update();
            }
        }

        /// <summary>
        /// Closes the dialog as not accepted and marks Result with the simple view kind. A plain
        /// cancel does not set ViewKind, so the two cases can be told apart.
        /// </summary>
        private void ExecuteSwitchToSimpleModeCommand()
        {
            Close(false);
            Result.ViewKind = LoginViewKind.Default;
        }
    }
}
