/*
 * Binds a mail server's settings to an editable details page and writes them back on save.
 * MailServerDetailViewModel copies each field of a MailServer into a change-tracked property in
 * Load, checks the properties with the rules built in its constructor, and copies them back onto
 * the same object in Save. The user name and password go through the inherited LoadCredentials and
 * GetPasswordToSave rather than through properties of this class. MailServerView builds the editor
 * from a single details page over this view model and a ResourcePagesViewModel for the MailServer
 * type.
 */
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    /// <summary>
    /// The details page of a mail server: its title, address, security, account, sender, and how
    /// messages are gathered into one mail.
    /// </summary>
    public class MailServerDetailViewModel : CredentialsPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private string _host;
        private int _port;
        private MailServerSecurityMode _securityMode;
        private string _sender;
        private int _aggregationCount;
        private int _aggregationTime;

        public MailServerDetailViewModel()
        {
            // Each rule gives the property it flags, the object it reads, the test that must hold
            // and the message shown when that test fails, always as an error. A Title that is
            // null, empty or only spaces fails this first rule.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat), ValidationSeverity.Error);
            // The port test is the IsValidPort extension on int, so the allowed range is whatever
            // that helper accepts.
            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => Sender, () => this, x => !string.IsNullOrWhiteSpace(x.Sender),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // Zero passes both aggregation rules and only negatives fail, so a count of 0 or a
            // time of 0 is accepted while -1 is rejected.
            AddValidationRule(() => AggregationCount, () => this, x => x.AggregationCount >= 0,
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => AggregationTime, () => this, x => x.AggregationTime >= 0,
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set { SetField2(ref _host, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public MailServerSecurityMode SecurityMode
        {
            get { return _securityMode; }
            set { SetField2(ref _securityMode, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Sender
        {
            get { return _sender; }
            set { SetField2(ref _sender, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int AggregationCount
        {
            get { return _aggregationCount; }
            set { SetField2(ref _aggregationCount, value); }
        }

        /// <summary>
        /// How long, in seconds, messages are gathered before the mail is sent.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int AggregationTime
        {
            get { return _aggregationTime; }
            set { SetField2(ref _aggregationTime, value); }
        }

        /// <summary>
        /// The cast requires a MailServer, so a resource of any other type throws
        /// InvalidCastException before any property is set.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var server = (CentralServer.MailServer)resource;
            Title = server.Title;
            Host = server.Host;
            Port = server.Port;
            SecurityMode = server.SecurityMode;
            Sender = server.Sender;
            AggregationCount = server.AggregationCount;
            AggregationTime = server.AggregationTime;
            // Only the new-object flag and the user name reach LoadCredentials, so the stored
            // password is never copied into the page.
            LoadCredentials(server.IsNew(), server.Username);
            // ResetChanges runs after every assignment, so the loaded values become the baseline
            // and the page starts unchanged.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Copies the edited properties onto the MailServer passed in; the request argument is not
        /// read.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var server = (CentralServer.MailServer)resource;
            server.Title = Title;
            server.Host = Host;
            server.Port = Port;
            server.SecurityMode = SecurityMode;
            server.Sender = Sender;
            server.AggregationCount = AggregationCount;
            server.AggregationTime = AggregationTime;
            server.Username = Username;
            // The password written is whatever GetPasswordToSave returns when given the stored
            // one, so the inherited credentials logic decides whether it is kept or replaced.
            server.Password = GetPasswordToSave(server.Password);
        }
    }

    /// <summary>
    /// The editor of a mail server.
    /// </summary>
    public class MailServerView : CsObjectView
    {
        public MailServerView()
        {
            // The page comes from a factory lambda that makes a new view and view model each time
            // it is called; a Margin of 0 removes the control's outer padding.
            AddDetailsPage(ImageType.MailServer, () => new MailServerDetailView { ViewModel = new MailServerDetailViewModel(), Margin = new Padding(0) });
            ViewModel = new ResourcePagesViewModel<CentralServer.MailServer>();
        }
    }
}
