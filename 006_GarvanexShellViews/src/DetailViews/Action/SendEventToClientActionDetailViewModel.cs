using System.Collections.Generic;
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the action that sends an event message to the clients of a user or user group (or
    /// of all users): where the clients show it and the sound they play. The recipients are kept
    /// in the action's ResourceParameterId, the rest in its <see cref="SendEventToClientData"/>.
    /// </summary>
    public class SendEventToClientActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// The sounds a client can play (none is named by the code: these were chosen here).
        /// </summary>
        private static readonly string[] Sounds = { "Alarm", "Beep", "Chime" };

        private string _message;
        private ClientEventFlags _flags;
        private string _audioId;

        public SendEventToClientActionDetailViewModel()
            : base(ActionTypes.SendEventToClientAction, UseOption.Never)
        {
            AudioIds = new List<ILookupEntry>();
            foreach (var sound in Sounds)
            {
                AudioIds.Add(new LookupEntry<string>(sound, sound));
            }

            SelectSendToCommand = new HardCommand(ExecuteSelectSendToCommand, null);
            RegisterCommand(SelectSendToCommand);
            RegisterProperty((SendEventToClientActionDetailViewModel x) => x.SendToProperty);
            AddValidationRule(() => Message, () => this, x => !string.IsNullOrWhiteSpace(x.Message),
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // A sound is needed only when one is to be played.
            AddValidationRule(() => AudioId, () => this, x => !x.IsPlayAudio || !string.IsNullOrEmpty(x.AudioId),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        /// <summary>The sounds, keyed by id.</summary>
        public List<ILookupEntry> AudioIds { get; }

        /// <summary>Picks the user or user group the message goes to.</summary>
        public ICommand SelectSendToCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ResourceParameterId { get; private set; }

        /// <summary>The recipients as the page shows them: all users, or the user or group.</summary>
        public ResourceText SendToProperty
        {
            get
            {
                var resource = ResourceParameterId != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ResourceParameterId) : null;
                return resource != null
                    ? new ResourceText(resource.GetDisplayTitle(), resource.GetImage16())
                    : new ResourceText(Resources.Strings_Any_resource, null);
            }
        }

        [TrackChanges]
        public string Message
        {
            get => _message;
            set => SetField2(ref _message, value);
        }

        [TrackChanges]
        public string AudioId
        {
            get => _audioId;
            set => SetField2(ref _audioId, value);
        }

        public bool IsMessageBox
        {
            get => _flags.HasFlag(ClientEventFlags.MessageBox);
            set => SetFlag(ClientEventFlags.MessageBox, value);
        }

        public bool IsAlertPane
        {
            get => _flags.HasFlag(ClientEventFlags.AlertPane);
            set => SetFlag(ClientEventFlags.AlertPane, value);
        }

        public bool IsNotificationPane
        {
            get => _flags.HasFlag(ClientEventFlags.NotificationPane);
            set => SetFlag(ClientEventFlags.NotificationPane, value);
        }

        public bool IsMobileApp
        {
            get => _flags.HasFlag(ClientEventFlags.MobileApp);
            set => SetFlag(ClientEventFlags.MobileApp, value);
        }

        public bool IsPlayAudio
        {
            get => _flags.HasFlag(ClientEventFlags.PlayAudio);
            set => SetFlag(ClientEventFlags.PlayAudio, value);
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // An existing action of another type is left alone.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            var data = action.ActionType == MyActionType ? ParameterHelper.Decode<SendEventToClientData>(action) : new SendEventToClientData();
            _message = data.Message;
            _flags = data.Flags;
            _audioId = data.AudioId;
            ResourceParameterId = action.ActionType == MyActionType ? action.ResourceParameterId : 0;
            TrackChanges(() => _flags);
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            action.ResourceParameterId = ResourceParameterId;
            ParameterHelper.Encode(new SendEventToClientData
            {
                Message = _message,
                Flags = _flags,
                // The sound is kept only while it is played.
                AudioId = IsPlayAudio ? _audioId : null,
            }, action);
        }

        protected override string GenerateTitle()
        {
            return string.Format(Resources.ActionDetailViewModel_GenerateTitle_Format,
                SendToProperty.Text, Garvanex.Data.Localization.Utils.GetDisplayName(MyActionType));
        }

        private void SetFlag(ClientEventFlags flag, bool value)
        {
            var flags = value ? _flags | flag : _flags & ~flag;
            if (flags == _flags)
            {
                return;
            }

            _flags = flags;
            Update();
        }

        private void ExecuteSelectSendToCommand()
        {
            IResource resource = new Resource { Id = ResourceParameterId };
            if (Utils.SelectUserOrUserGroup(ref resource, true))
            {
                ResourceParameterId = resource.Id;
                Update();
            }
        }

        /// <summary>
        /// A text with its icon, as an icon edit shows it.
        /// </summary>
        public class ResourceText
        {
            public ResourceText(string text, Image image)
            {
                Text = text;
                Image = image;
            }

            public string Text { get; }

            public Image Image { get; }
        }
    }
}
