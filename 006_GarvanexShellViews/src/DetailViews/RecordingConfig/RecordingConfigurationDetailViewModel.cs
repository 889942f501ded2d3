/*
 * Edits a recording configuration: its title, size and duration quotas, pre-recording interval and
 * the profile or schedule that controls it. Load writes the backing fields directly, resets change
 * tracking, then raises one notification for all properties and updates state. Save copies the
 * properties onto the same RecordingConfiguration. ExecuteChangeControllerCommand offers every
 * cached RecordingProfile and RecordingSchedule as the controller.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    /// <summary>
    /// The recording configuration's details page: its title, its archive quotas (0: none), the
    /// pre-recording interval and the recording profile or schedule that controls it, which must
    /// be chosen.
    /// </summary>
    public class RecordingConfigurationDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private double _maxAmount;
        private double _maxDuration;
        private int _prerecordingInterval;
        private int _controllerResourceId;

        public RecordingConfigurationDetailViewModel()
        {
            // The command runs ExecuteChangeControllerCommand and is registered before the
            // validation rules are added.
            ChangeControllerCommand = new HardCommand(ExecuteChangeControllerCommand);
            RegisterCommand(ChangeControllerCommand);
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat,
                              ValidationSeverity.Error);
            // Each quota passes at 0 and fails only when negative; for example, -0.5 is rejected
            // with the message "cannot be less than 0".
            AddValidationRule(() => MaxAmount, () => this, x => x.MaxAmount >= 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0),
                              ValidationSeverity.Error);
            AddValidationRule(() => MaxDuration, () => this, x => x.MaxDuration >= 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0),
                              ValidationSeverity.Error);
            AddValidationRule(() => PrerecordingInterval, () => this, x => x.PrerecordingInterval >= 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0),
                              ValidationSeverity.Error);
            // A controller id of 0 means none is selected, so a configuration cannot pass until a
            // profile or schedule is picked.
            AddValidationRule(() => ControllerResourceId, () => this, x => x.ControllerResourceId != 0,
                              x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat),
                              ValidationSeverity.Error);
        }

        public ICommand ChangeControllerCommand { get; }

        [TrackChanges]
        public string Title
        {
            get { return _title; }
            // SetProperty2 is called without a name here, unlike the OPC page, which passes nameof
            // explicitly.
            set { SetProperty2(ref _title, value); }
        }

        [TrackChanges]
        public double MaxAmount
        {
            get { return _maxAmount; }
            set { SetProperty2(ref _maxAmount, value); }
        }

        [TrackChanges]
        public double MaxDuration
        {
            get { return _maxDuration; }
            set { SetProperty2(ref _maxDuration, value); }
        }

        [TrackChanges]
        public int PrerecordingInterval
        {
            get { return _prerecordingInterval; }
            set { SetProperty2(ref _prerecordingInterval, value); }
        }

        [TrackChanges]
        public int ControllerResourceId
        {
            get { return _controllerResourceId; }
            set { SetProperty2(ref _controllerResourceId, value); }
        }

        /// <summary>
        /// The cast requires a RecordingConfiguration; any other type throws before a field is
        /// written.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var configuration = (RecordingConfiguration)resource;
            // The backing fields are written directly, bypassing the setters, so no per-property
            // notification fires during the load.
            _title = configuration.Title;
            _maxAmount = configuration.MaxAmount;
            _maxDuration = configuration.MaxDuration;
            _prerecordingInterval = configuration.PrerecordingInterval;
            _controllerResourceId = configuration.ControllerResourceId;
            // The loaded values are the baseline, not user edits.
            ResetChanges();
            // An empty property name is the INotifyPropertyChanged way of saying every property
            // changed, which refreshes all the bindings in one go after the direct field writes.
            OnPropertyChanged(string.Empty);
            UpdateState();
        }

        /// <summary>
        /// Copies every property back onto the configuration; the request argument is not read.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var configuration = (RecordingConfiguration)resource;
            configuration.Title = Title;
            configuration.MaxAmount = MaxAmount;
            configuration.MaxDuration = MaxDuration;
            configuration.PrerecordingInterval = PrerecordingInterval;
            configuration.ControllerResourceId = ControllerResourceId;
        }

        /// <summary>
        /// Picks the controller among the cached recording profiles and schedules.
        /// </summary>
        private void ExecuteChangeControllerCommand()
        {
            // The candidates come from the reader's caches each time the command runs.
            var reader = Globals.CurrentSession.DataReader;
            // Profiles are cast to IResource so the two caches can be concatenated into one list,
            // with the profiles listed before the schedules.
            var controllers = reader.GetCache<CentralServer.RecordingProfile>().Values.Cast<IResource>()
                .Concat(reader.GetCache<CentralServer.RecordingSchedule>().Values);
            var id = ControllerResourceId;
            // ControllerResourceId changes only when SelectResource returns true; otherwise the
            // current controller stays.
            if (Utils.SelectResource(ref id, controllers, false))
            {
                ControllerResourceId = id;
            }
        }
    }
}
