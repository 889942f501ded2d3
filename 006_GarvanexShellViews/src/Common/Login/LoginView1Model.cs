using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.AdministratorConnection;
using System.ComponentModel;
using Garvanex.Serialization.Serializable;
using System;
using System.Linq.Expressions;
using static Garvanex.Controls.UserControls.GarvanexViewHeaderControl;
using Garvanex.Views;
using static Garvanex.Infrastructure.Bindings.DialogUtils;
using static Garvanex.Infrastructure.Validation.ValidationHelpers;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;
using Serializable = Garvanex.Serialization.Serializable;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// View model for simple mode. Host, user name and password are typed directly, and OK builds a
    /// new connection from them.
    /// </summary>
    public class LoginView1Model : DialogViewModel
    {
        private readonly ICommand _cancelCommand;
        private readonly ICommand _okCommand;
        private string _host;
        private bool _isServerChangeAllowed = true;
        private bool _isUserChangeAllowed = true;
        private readonly AuthorizationType _authenticationType;
        private string _password;
        private string _username;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="LoginView1Model"/> .
        /// </summary>
        /// <param name="host">Адрес хоста или идентификатор облачного сервера.</param>
        /// <param name="username">Имя пользователя.</param>
        /// <param name="password">Пароль.</param>
        private LoginView1Model(string host, string username, string password)
        {
            Caption = Garvanex.Properties.Resources.LoginViewModel_Caption;

            ServerList = new BindingList<string>();

            // An empty host is accepted because GetHost substitutes "localhost". Any other value
            // must pass IsValidHostName or IsValidHostPort.
            AddValidationRule(
                () => Host,
                () => this,
                x => string.IsNullOrEmpty(x.Host) ||
                     x.Host.IsValidHostName() ||
                     IsValidHostPort(x.Host),
                x => string.Format(Garvanex.Properties.Resources.GenericValidation_NotValidHost_ErrorFormat));

            // The user name may be empty or whitespace only under OAuth; every other authorization
            // type requires one.
            AddValidationRule(
                () => Username,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Username) || AuthorizationType == AuthorizationType.OAuth,
                x => string.Format(Garvanex.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            this.SetCommand(x => x.SwitchToAdvancedModeCommand, new HardCommand(
                ExecuteSwitchToAdvancedModeCommand, CanExecuteSwitchToAdvancedModeCommand));

            SetCommandField(ref _okCommand, new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));

            SetCommandField(ref _cancelCommand, new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));

            // Result exists from the start so switching to advanced mode can set ViewKind on it
            // without going through OK.
            Result = new LoginDialogResult();
            AutoAccept = true;
            AutoCancel = true;
            _host = host;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="LoginView1Model"/> .
        /// </summary>
        public LoginView1Model()
            : this(string.Empty, string.Empty, string.Empty)
        {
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
        /// Возвращает комманду перехода в "Расширенный режим".
        /// </summary>
        public ICommand SwitchToAdvancedModeCommand { get; set; }

        /// <summary>
        /// Возвращает и задает значение, определяемое пользоватилем вводить хост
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

        [NotifyPropertyChanged(false)]
        public AuthorizationType AuthorizationType => _authenticationType;

        /// <summary>
        /// Возвращает список последних подключений.
        /// </summary>
        public BindingList<string> ServerList { get; }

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
        /// Возвращает или устанавливает адрес хоста или идентификатор облачного сервера.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get => _host;
            set => SetField(ref _host, value);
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
        /// Возвращает признак, определяющий выполняется ли в данный момент процесс диалога.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsBusy { get; private set; }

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

            // This mode always produces a Default connection type, built fresh from the typed
            // fields.
            Result = new LoginDialogResult
            {
                ConnectionData = new ConnectionData
                {
                    ConnectionType = ConnectionType.Default,
                    User = Username,
                    Host = GetHost(),
                    Password = Password,

                }
            };

            Close(true);
        }

        private bool CanExecuteSwitchToAdvancedModeCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog as not accepted and marks Result with the advanced view kind, which a
        /// plain cancel does not set.
        /// </summary>
        private void ExecuteSwitchToAdvancedModeCommand()
        {
            Close(false);
            Result.ViewKind = LoginViewKind.Advanced;
        }

        /// <summary>
        /// Only null or empty counts as missing and becomes the local machine. Any other value is
        /// returned unchanged.
        /// </summary>
        [Localizable(false)]
        private string GetHost()
        {
            if (!string.IsNullOrEmpty(Host))
            {
                return Host;
            }

            return "localhost";
        }
    }
}
