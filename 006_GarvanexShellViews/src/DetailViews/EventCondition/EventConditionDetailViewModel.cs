/*
 * Holds the editable fields of one event condition between the server object and the detail view.
 * Load copies Title, ServerId, DefaultState and SaveState from a CentralServer.EventCondition,
 * then resets change tracking so the loaded values count as unchanged. Save writes the same four
 * values back onto the object passed in. Each setter calls Update only when SetField reports that
 * the value really changed. Two validation rules require a non-blank title and a non-zero server,
 * and a server can be picked only while the loaded resource is new.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public class EventConditionDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Public Constructors

        public EventConditionDetailViewModel()
        {
            // Fails for a null, empty or whitespace-only title, such as "   ".
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // A ServerId of 0 means no server is chosen, so this rule fails until one is picked.
            AddValidationRule(() => ServerId, () => this, x => !Equals(x.ServerId, 0),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            var selectServer = new ICommand[] { new Garvanex.Infrastructure.Bindings.Commands.HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand) };

            // The same instance is registered and exposed through SelectServerCommand, so the
            // view's button binding and the registered command are one object.
            RegisterCommand(SelectServerCommand = selectServer[0]);
        }

        #endregion

        #region Private Fields

        private bool _defaultState;
        private ICSObject _resource;
        private bool _saveState;
        private int _serverId;
        private string _title;

        #endregion

        #region Public Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool DefaultState
        {
            get { return _defaultState; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _defaultState, value))
                    Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool SaveState
        {
            get { return _saveState; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _saveState, value))
                    Update();
            }
        }

        public ICommand SelectServerCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _serverId, value))
                    Update();
            }
        }

        /// <summary>
        /// The resource must be a CentralServer.EventCondition, or the cast throws. It is stored in
        /// _resource because CanExecuteSelectServerCommand reads it later.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var eventCondition = (CentralServer.EventCondition)_resource;

            Title = eventCondition.Title;
            ServerId = eventCondition.ServerId;
            DefaultState = eventCondition.DefaultState;
            SaveState = eventCondition.SaveState;

            // Must come after the four assignments; otherwise the values just loaded would be
            // tracked as user edits.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes onto the resource passed in, not onto the stored _resource, and does not use the
        /// request.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var eventCondition = (CentralServer.EventCondition)resource;

            eventCondition.Title = Title;
            eventCondition.ServerId = ServerId;
            eventCondition.DefaultState = DefaultState;
            eventCondition.SaveState = SaveState;
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _title, value))
                    Update();
            }
        }

        #endregion

        #region Private Methods

        private bool CanExecuteSelectServerCommand()
        {
            // Makes the server selectable only for a new object; once the object exists, its
            // server stays fixed.
            return _resource.IsNew();
        }

        private void ExecuteSelectServerCommand()
        {
            // Starts the selection from a resource holding the current ServerId. If the selection
            // returns false, ServerId keeps its old value.
            IResource server = new Resource { Id = ServerId };

            if (!Utils.SelectServerNoNone(ref server))
                return;

            // The setter already calls Update when the id changes; this extra call also runs when
            // the same server is picked again.
            ServerId = server.Id;
            Update();
        }

        #endregion
    }
}
