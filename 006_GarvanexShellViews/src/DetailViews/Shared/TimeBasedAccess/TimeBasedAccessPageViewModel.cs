using System;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using System.Linq.Expressions;
using Garvanex.Shell.Views.Common;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess
{
    public class TimeBasedAccessPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region private fields

        private UserProfile _profile;

        private ICSObject _resource;

        #endregion

        /// <summary>
        /// Initializes new instance of TimeBasedAccessPageViewModel.
        /// </summary>
        public TimeBasedAccessPageViewModel()
        {
            this.SetCommand(x => x.SelectScheduleCommand, new HardCommand(ExecuteSelectScheduleCommand, CanExecuteSelectScheduleCommand));
        }

        #region public properties

        /// <summary>
        /// Command that performs schedule selection operation.
        /// </summary>
        public ICommand SelectScheduleCommand { get; set; }

        /// <summary>
        /// Selected schedule id property.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ScheduleId { get; private set; }

        #endregion

        #region public methods

        /// <summary>
        /// Loads schedule id from the user profile.
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="response"></param>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (ICSObject)resource.Clone();
            _profile = Helpers.GetOrCreateUserProfile(resource, response, ParentViewModel);
            // The loaded value becomes the baseline: ResetChanges clears tracked changes so
            // loading alone does not mark the page as modified.
            ScheduleId = _profile.ScheduleId;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Saves selected schedule id into the user profile.
        /// If the profile is not yet part of the request, it is added.
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="request"></param>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Save reads the profile from the parent's shared object list rather than _profile, so
            // every page edits one profile instance and sends it once.
            UserProfile profile = (UserProfile)ParentViewModel.Objects.Single(x => x.ObjectType == CSObjectTypes.UserProfile);
            // Another page may already have queued this profile; comparing by reference keeps it
            // from being added to the request twice.
            if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == profile) == null)
                request.UpdateRequestObjects.Add(profile.ToUpdateRequestObject());
            // The value is set after the object is queued; this only reaches the request if
            // ToUpdateRequestObject keeps a reference to the profile rather than a snapshot.
            profile.ScheduleId = ScheduleId;
        }

        /// <summary>
        /// Builds object request which is used to request user profile 
        /// from the server.
        /// </summary>
        /// <param name="request"></param>
        public override void FillObjectRequest(ObjectRequestEx request)
        {
            // Without this the server response carries no profile for Load to read.
            request.RequestObjectType(CSObjectTypes.UserProfile);
        }

        private bool CanExecuteSelectScheduleCommand()
        {
            return true;
        }

        private void ExecuteSelectScheduleCommand()
        {
            // Working on a copy means a cancelled selection leaves ScheduleId untouched.
            int scheduleId = ScheduleId;
            if (Utils.SelectEventSchedule(ref scheduleId))
            {
                ScheduleId = scheduleId;
            }

            // ScheduleId does not raise change notifications itself, so Update is called on every
            // path to refresh the page.
            Update();
        }

        #endregion
    }
}
