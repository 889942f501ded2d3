/*
 * Edits the settings of an action that creates a bookmark: title, description, severity, an alert
 * flag, an optional prompt for a user description with its timeout, and a user or group resource
 * id. Load decodes the action's stored parameter into backing fields and starts a background
 * refresh of severity colors. The properties then track edits and run validation. Save packs the
 * fields back into a CreateBookmarkData and encodes it onto the action, so for an existing action
 * Load has to run first or Save writes default field values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class CreateBookmarkActionDetailViewModel : ActionDetailViewModel
    {
        #region Fields (public)

        /// <summary>
        /// Holds every Severity value, sorted by underlying value. The severity validation rule
        /// checks membership here, and RefreshColors resets its bindings so list controls redraw
        /// with the new colors.
        /// </summary>
        public readonly BindingList<Severity> Severities = new BindingList<Severity>(
            Enum.GetValues(typeof(Severity)).Cast<Severity>().OrderBy(x => x).ToList());

        #endregion

        #region Fields (private)

        private bool _alert;

        private string _description;

        private int _requestTimeoutSeconds;

        private bool _requestUserDescription;

        private Severity _severity;

        private string _title;

        #endregion

        #region Constructors (public)

        public CreateBookmarkActionDetailViewModel()
            : base(ActionTypes.CreateBookmarkAction, UseOption.Optional)
        {
            // The title must hold at least one non-whitespace character; null, "" and "   " all
            // fail.
            AddValidationRule<CreateBookmarkActionDetailViewModel, string>(() => BookmarkTitle,
                                                                           () => this,
                                                                           x => !string.IsNullOrWhiteSpace(x.BookmarkTitle),
                                                                           x => string.Format(
                                                                               Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // The timeout only matters when a user description is requested. With
            // RequestUserDescription false any value passes; with it true, 3 fails because 5 is
            // the lower bound and CreateBookmarkData.MaximalTimeout the upper one.
            AddValidationRule<CreateBookmarkActionDetailViewModel, int>(() => RequestTimeoutSeconds,
                                                                        () => this,
                                                                        x => !x.RequestUserDescription || x.RequestTimeoutSeconds.IsInRange(5, CreateBookmarkData.MaximalTimeout),
                                                                        x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 5, CreateBookmarkData.MaximalTimeout));
            // Rejects a Severity cast from an integer outside the enum, since Severities holds
            // every defined member.
            AddValidationRule<CreateBookmarkActionDetailViewModel, Severity>(() => Severity,
                                                                             () => this,
                                                                             x => Severities.Contains(x.Severity),
                                                                             x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            SelectSendToCommand = new HardCommand(ExecuteSelectSendToCommand, CanExecuteSelectSendToCommand);
            // Stays empty until RefreshColors reads a Policies entry.
            SeverityColors = new Dictionary<Severity, Color>();
        }
        #endregion

        #region Properties (public)

        [TrackChanges]
        public bool Alert
        {
            get { return _alert; }
            [UsedImplicitly] set
            {
                // Update runs only when the value actually changes, so assigning the same value
                // again does no work.
                if (PropertyChangedNotifier.SetField(ref _alert, value))
                    Update();
            }
        }

        [TrackChanges]
        public string BookmarkTitle
        {
            get { return _title; }
            [UsedImplicitly] set { SetField2(ref _title, value); }
        }

        [TrackChanges]
        public string Description
        {
            get { return _description; }
            [UsedImplicitly] set { SetField2(ref _description, value); }
        }

        [Command]
        public ICommand SelectSendToCommand { get; private set; }

        /// <summary>
        /// Set only by Load and by the send-to selection command, never by a control binding.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ResourceParameterId { get; private set; }

        [TrackChanges]
        public int RequestTimeoutSeconds
        {
            get { return _requestTimeoutSeconds; }
            [UsedImplicitly] set { SetField2(ref _requestTimeoutSeconds, value); }
        }

        [TrackChanges]
        public bool RequestUserDescription
        {
            get { return _requestUserDescription; }
            [UsedImplicitly] set { SetField2(ref _requestUserDescription, value); }
        }

        [TrackChanges]
        public Severity Severity
        {
            get { return _severity; }
            [UsedImplicitly]
            set { SetField2(ref _severity, value); }
        }

        public Dictionary<Severity, Color> SeverityColors { get; }

        #endregion

        #region Methods (public)

        /// <summary>
        /// A resource that is neither new nor of this action type is ignored, and the view model
        /// keeps its current state.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            if (resource.IsNew() || (action.ActionType == MyActionType))
            {
                base.Load(resource, response);
                // A new action has no encoded parameter yet, so the defaults of a fresh
                // CreateBookmarkData are used.
                var parameter = (action.ActionType == MyActionType) ? action.DecodeAsCreateBookmarkData() : new CreateBookmarkData();
                // Not awaited, so Load carries on at once and the colors arrive later.
                RefreshColors();

                // The fields are written directly rather than through the properties, so no change
                // notifications or Update calls fire while loading. ResetChanges then marks this
                // loaded state as unchanged before UpdateState runs.
                _requestTimeoutSeconds = parameter.RequestTimeoutSeconds;
                _description = parameter.Description;
                _title = parameter.Title;
                _requestUserDescription = parameter.Flags.HasFlag(BookmarkCreationRequestFlags.RequestUserDescription);
                _severity = parameter.Severity;
                _alert = parameter.Flags.HasFlag(BookmarkCreationRequestFlags.Alert);

                ResourceParameterId = action.ResourceParameterId;
                ResetChanges();
                UpdateState();
            }
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            action.ResourceParameterId = ResourceParameterId;

            // The flags are rebuilt from the two booleans on each save. With both set the result
            // is RequestUserDescription | Alert; with neither it stays None.
            var flags = BookmarkCreationRequestFlags.None;
            if (_requestUserDescription)
                flags |= BookmarkCreationRequestFlags.RequestUserDescription;

            if (_alert)
                flags |= BookmarkCreationRequestFlags.Alert;

            ParameterHelper.Encode(new CreateBookmarkData
                                   {
                                       Flags = flags,
                                       RequestTimeoutSeconds = _requestTimeoutSeconds,
                                       Title = _title,
                                       Description = _description,
                                       Severity = _severity,
                                   },
                                   action);
        }

        #endregion

        #region Methods (protected)

        protected override string GenerateTitle()
        {
            // With no target, targetName is null and string.Format leaves that slot empty.
            var target = GetTarget();
            var targetName = target?.Title;
            var action = MyActionType.GetDisplayName();
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetName, action);
        }

        #endregion

        #region Methods (private)

        private bool CanExecuteSelectSendToCommand()
        {
            return true;
        }

        private void ExecuteSelectSendToCommand()
        {
            // The current id is wrapped in a resource so the selector starts from it; the selector
            // may replace the reference.
            IResource resource = new Resource {Id = ResourceParameterId};
            // Only a confirmed selection changes the id and calls Update; cancelling keeps the
            // previous id.
            if (Common.Utils.SelectUserOrUserGroup(ref resource, true))
            {
                ResourceParameterId = resource.Id;
                Update();
            }
        }

        [SuppressMessage("ReSharper", "CatchAllClause")]
        private async System.Threading.Tasks.Task RefreshColors()
        {
            // Any exception from the refresh or the cache read is swallowed, and SeverityColors
            // keeps its previous content.
            try
            {
                // Reloads the Policies cache from the configuration database, then uses the first
                // entry. If there is none, the colors stay as they were.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] {CSObjectTypes.Policies}, DatabaseType.Configuration);
                var policies = Globals.CurrentSession.DataReader.GetCache<Policies>(DatabaseType.Configuration).Values.FirstOrDefault();
                if (policies != null)
                {
                    SeverityColors.Clear();
                    foreach (var severityColor in policies.GetBookmarkPolicy().SeverityColors)
                    {
                        SeverityColors.Add(severityColor.Key, severityColor.Value);
                    }

                    Severities.ResetBindings();
                }
            }
            catch
            {
                //No-op
            }
        }
        #endregion
    }
}
