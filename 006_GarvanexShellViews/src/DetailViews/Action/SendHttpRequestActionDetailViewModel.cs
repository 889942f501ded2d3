/*
 * Edits an HTTP request action. Host, command, port and user are kept in an HttpRequestData, while
 * the password flag and both password entries sit in separate fields. The constructor adds rules
 * that the host is not blank, that the port is valid and that the command has no spaces. Load
 * decodes the action's parameters into a new HttpRequestData, then registers change tracking and
 * resets it. Save writes that object back and copies the password into it only when IsSetPassword
 * is set.
 */
using System;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendHttpRequestActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Load replaces this object, and the property getters and setters always go through the
        /// current instance.
        /// </summary>
        private HttpRequestData _data = new HttpRequestData();
        private bool _isSetPassword;
        private string _password;
        private string _password2;

        public SendHttpRequestActionDetailViewModel()
            : base(ActionTypes.SendHttpRequestAction, UseOption.Never)
        {
            AddValidationRule(
                () => Host,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Host),
                x => Properties.Resources.SendHttpRequestActionDetailViewModel_HostField_Error);

            AddValidationRule(
                () => Port,
                () => this,
                x => ValidationHelpers.IsValidPort(x.Port),
                x => Properties.Resources.SendHttpRequestActionDetailViewModel_PortField_Error);

            // The two lambdas share this local: the check writes the reason and the message reads
            // it. For "a b", IsValidRequest puts the spaces text into failed, and the message
            // formats it into the error.
            string failed = null;
            AddValidationRule(
                () => Command,
                () => this,
                x => IsValidRequest(x.Command, out failed),
                x => string.Format(Properties.Resources.GenericValidation_FieldCannotContain_ErrorFormat, failed));
        }

        /// <summary>
        /// Null counts as valid. Only the space character is rejected, so "/path" passes and "/my
        /// path" fails.
        /// </summary>
        private static bool IsValidRequest(string request, out string failed)
        {
            if (request == null)
            {
                failed = null;
                return true;
            }

            if (request.Contains(" "))
            {
                failed = Properties.Resources.SendHttpRequestActionDetailViewModel_IsValidRequest_spaces;
                return false;
            }

            failed = null;
            return true;
        }

        public string Host
        {
            get { return _data.Host; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Host, x => _data.Host = x, value); }
        }

        /// <summary>
        /// Command reads and writes the Path of the request data.
        /// </summary>
        public string Command
        {
            get { return _data.Path; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Path, x => _data.Path = x, value); }
        }

        public string User
        {
            get { return _data.User; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.User, x => _data.User = x, value); }
        }

        public int Port
        {
            get { return _data.Port; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Port, x => _data.Port = x, value); }
        }

        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            [UsedImplicitly]
            set { SetProperty2(ref _isSetPassword, value); }
        }

        public string Password
        {
            get { return _password; }
            [UsedImplicitly]
            set { SetProperty2(ref _password, value); }
        }

        public string Password2
        {
            get { return _password2; }
            [UsedImplicitly]
            set { SetProperty2(ref _password2, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type returns before base.Load, so _data and change
            // tracking stay as they were.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            // A new action of another type starts from an empty HttpRequestData.
            _data = action.ActionType == MyActionType ?
                    ParameterHelper.DecodeAsHttpRequestData(action) :
                    new HttpRequestData();

            // The password strings are not tracked; of the password state, only the IsSetPassword
            // flag is.
            TrackChanges(() => _data.Host);
            TrackChanges(() => _data.Path);
            TrackChanges(() => _data.Port);
            TrackChanges(() => _data.User);
            TrackChanges(() => _isSetPassword);

            // Resets after the fields are filled, so the loaded values count as unchanged.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            // When the flag is clear, _data.Password keeps what Load decoded, so an existing
            // password is written back unchanged.
            if (_isSetPassword)
            {
                _data.Password = _password;
            }

            ParameterHelper.Encode(_data, action);
        }

        protected override string GenerateTitle()
        {
            var type = MyActionType.GetDisplayName();

            // The title combines the action type's display name with the current Host.
            return string.Format(Properties.Resources.SendHttpRequestActionDetailViewModel_GenerateTitle_Format, type, Host);
        }
    }
}
