/*
 * Holds a variable's title and server id for its page: Load reads them from a
 * CentralServer.Variable and Save writes them back. Title is validated as non-blank and ServerId
 * as non-zero. The server can be chosen only through SelectServerCommand, and only while the
 * variable is new.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    /// <summary>
    /// Edits one variable: its title (not blank) and the server that keeps it (chosen while the
    /// variable is new).
    /// </summary>
    public class VariableDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;
        private int _serverId;
        private string _title;

        public VariableDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // 0 means no server, so a variable without one fails validation.
            AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // _resource is null until Load runs, so the command is unavailable before then.
            SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, () => _resource != null && _resource.IsNew());
            RegisterCommand(SelectServerCommand);
        }

        public ICommand SelectServerCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            set { SetField2(ref _serverId, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var variable = (CentralServer.Variable)resource;
            // The backing fields are set directly, bypassing SetField2, and ResetChanges then
            // makes these values the baseline.
            _title = variable.Title;
            _serverId = variable.ServerId;

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var variable = (CentralServer.Variable)resource;
            variable.Title = Title;
            variable.ServerId = ServerId;
        }

        private void ExecuteSelectServerCommand()
        {
            // The picker starts from the current id. Utils may replace server through the ref
            // argument, and ServerId changes only when SelectServerNoNone returns true.
            IResource server = new Resource { Id = ServerId };
            if (Utils.SelectServerNoNone(ref server))
            {
                ServerId = server.Id;
            }
        }
    }
}
