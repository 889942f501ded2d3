/*
 * The view model for a write-to-application-log action keeps one free-text message, stored in the
 * action's Parameters. Target use is Never, so the base TargetId setter ignores every assignment
 * and TargetId stays 0. Load fills the fields only for a new action or one already of this type,
 * and Save writes the base fields before Parameters.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <inheritdoc />
    /// <summary>
    /// Represents the viewModel for a Write To Application Log Action.
    /// </summary>
    public class WriteToApplicationLogActionDetailViewModel : ActionDetailViewModel
    {
        #region Private Members
        private string _logMessage;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets/Sets message to write to a log.
        /// </summary>
        public string LogMessage
        {
            get => _logMessage;
            [UsedImplicitly]
            set => SetProperty(ref _logMessage, value);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="WriteToApplicationLogActionDetailViewModel"/>.
        /// </summary>
        public WriteToApplicationLogActionDetailViewModel()
            : base(ActionTypes.WriteToApplicationLogAction, UseOption.Never)
        {
            // A null, empty or whitespace-only message fails validation.
            AddValidationRule(() => LogMessage, () => this, x => !string.IsNullOrWhiteSpace(x.LogMessage),
                x => Resources.WriteToApplicationLogActionDetailViewModel_LogMessageField_Error);
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // For an existing action of another type, the whole load is skipped and every field
            // keeps its current value.
            if (resource.IsNew() || action.ActionType == MyActionType)
            {
                base.Load(resource, response);
                // A new action of a different type starts with an empty message instead of that
                // type's Parameters.
                _logMessage = action.ActionType == MyActionType
                    ? action.Parameters
                    : string.Empty;
                // base.Load reset changes before this field was tracked, so it is registered here
                // and then reset again, making the loaded message count as unchanged.
                TrackChanges(() => _logMessage);
                ResetChanges();
                UpdateState();
            }
        }

        /// <inheritdoc />
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The base writes type, target and title only for non-system actions, but Parameters
            // is written in every case.
            base.Save(resource, request);

            ((CentralServer.Action)resource).Parameters = _logMessage;
        }
        #endregion

        #region Protected Methods

        /// <inheritdoc />
        protected override string GenerateTitle()
        {
            // TargetId is always 0 here, so GetTarget returns null and string.Format renders the
            // target part as empty.
            var targetTitle = GetTarget()?.Title;
            var displayName = Utils.GetDisplayName(MyActionType);
            return string.Format(Resources.WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format, targetTitle, displayName);
        }

        #endregion
    }
}
