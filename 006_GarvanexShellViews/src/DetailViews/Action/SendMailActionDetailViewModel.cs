/*
 * Edits a send-mail action whose recipient, subject and body are held in plain fields rather than
 * a shared data object. Load copies them from the decoded MailData. Save builds a fresh MailData
 * with no attachments and encodes it into the action. A validation rule requires a recipient. The
 * title combines the target's title with the action type's display name.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendMailActionDetailViewModel : ActionDetailViewModel
    {
        private string _body;
        private string _subject;
        private string _to;

        public SendMailActionDetailViewModel()
            : base(ActionTypes.SendMailAction, UseOption.OnlyServer)
        {
            // A null, empty or whitespace-only To fails validation and reports the resource error
            // message.
            AddValidationRule(() => To,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.To),
                x => Properties.Resources.SendMailActionDetailViewModel_ToField_Error);
        }

        #region Properties

        /// <summary>
        /// Change notification is handled by hand. The setter returns early when SetField reports
        /// no change, so assigning the same text again skips Update.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Body
        {
            get { return _body; }
            set
            {
                if (!PropertyChangedNotifier.SetField(ref _body, value))
                {
                    return;
                }

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Subject
        {
            get { return _subject; }
            set
            {
                if (!PropertyChangedNotifier.SetField(ref _subject, value))
                {
                    return;
                }

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string To
        {
            get { return _to; }
            set
            {
                if (!PropertyChangedNotifier.SetField(ref _to, value))
                {
                    return;
                }

                Update();
            }
        }
        #endregion

        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Action action = (CentralServer.Action)resource;

            // An existing action of another type is ignored; the method returns before base.Load.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            MailData data = action.ActionType == MyActionType ? action.DecodeAsMailData() : new MailData();
            // The fields are set directly, bypassing the setters, so no Update runs during
            // loading. ResetChanges below then treats these values as unchanged.
            _subject = data.Subject;
            _to = data.To;
            _body = data.Body;

            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            CentralServer.Action state = (CentralServer.Action)resource;

            // Save always writes AttacmentMode None, whatever attachment mode the loaded data
            // carried.
            MailData data = new MailData
            {
                AttacmentMode = MailAttacmentModes.None, Body = Body, Subject = Subject, To = To
            };

            data.Encode(state);
        }

        protected override string GenerateTitle()
        {
            // If GetTarget returns null, targetName is null and string.Format renders it as an
            // empty string.
            string targetName = GetTarget()?.Title;
            string actionType = MyActionType.GetDisplayName();

            // The arguments are the target name then the action type, the reverse of the
            // run-program title format.
            return string.Format(Properties.Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetName, actionType);
        }
    }
}
