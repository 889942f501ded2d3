/*
 * Holds the settings of a run-program action in one RunProgramData instance and exposes them as
 * change-tracked properties. Load decodes that instance from a CentralServer.Action, and Save
 * encodes it back after the base has saved the common fields. A validation rule rejects a blank
 * file path. GenerateTitle builds the default title from the action type's display name and the
 * program's file name.
 */
using System.IO;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class RunProgramActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Load replaces this object as a whole, so the property getters always read the instance
        /// from the most recent load.
        /// </summary>
        private RunProgramData _data;

        public RunProgramActionDetailViewModel()
            : base(ActionTypes.RunProgramAction, UseOption.OnlyServer)
        {
            _data = new RunProgramData();
            // An empty, null or whitespace-only FilePath fails validation and reports the resource
            // error message.
            AddValidationRule(() => FilePath,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.FilePath),
                x => Properties.Resources.RunProgramActionDetailViewModel_FilePathField_Error);
        }

        #region Properties

        [TrackChanges]
        public string FilePath
        {
            get { return _data.FilePath; }
            [UsedImplicitly]
            set
            {
                // The getter and setter passed to SetProperty2 write straight into _data, so Save
                // encodes whatever value was set last.
                SetProperty2(() => _data.FilePath,
                    x => _data.FilePath = x,
                    value,
                    nameof(FilePath));
            }
        }

        [TrackChanges]
        public string Parameters
        {
            get { return _data.Parameters; }
            [UsedImplicitly]
            set
            {
                SetProperty2(() => _data.Parameters,
                    x => _data.Parameters = x,
                    value,
                    nameof(Parameters));
            }
        }

        [TrackChanges]
        public RunProgramWindowMode WindowMode
        {
            get { return _data.WindowMode; }
            [UsedImplicitly]
            set
            {
                SetProperty2(() => _data.WindowMode,
                    x => _data.WindowMode = x,
                    value,
                    nameof(WindowMode));
            }
        }

        #endregion

        #region Function Members

        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Action action = (CentralServer.Action)resource;

            // An existing action of another type is ignored: the method returns before base.Load,
            // leaving the view model unchanged. New resources always continue.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            // A resource of this type is decoded; a new resource of another type starts from a
            // default RunProgramData.
            _data = action.ActionType == MyActionType ? action.DecodeAsRunProgramData() : new RunProgramData();

            // Resetting changes after _data is replaced makes the loaded values the baseline, so
            // loading alone does not mark the view as modified.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            CentralServer.Action state = (CentralServer.Action)resource;
            // Encoding into the same Action object that the base just saved adds the run-program
            // fields alongside the common ones.
            _data.Encode(state);
        }

        protected override string GenerateTitle()
        {
            string actionType = MyActionType.GetDisplayName();
            string programName = string.Empty;
            // A blank path produces a title whose program-name part is empty.
            if (string.IsNullOrWhiteSpace(FilePath))
            {
                return string.Format(Properties.Resources.RunProgramActionDetailViewModel_GenerateTitle_Format,
                    actionType,
                    programName);
            }

            try
            {
                // For example, "C:\Tools\backup.exe" gives "backup". If the call throws,
                // programName stays empty and the title looks the same as for a blank path.
                programName = Path.GetFileNameWithoutExtension(FilePath);
            }
            catch (System.Exception)
            {
                // Ignore invalid file names.
            }

            return string.Format(Properties.Resources.RunProgramActionDetailViewModel_GenerateTitle_Format,
                actionType,
                programName);
        }
        #endregion
    }
}
