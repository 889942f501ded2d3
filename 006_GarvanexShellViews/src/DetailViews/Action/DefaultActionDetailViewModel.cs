/*
 * Configures the action detail model for the Record action type with an optional use option.
 * Loading runs the base load, then resets changes and updates state, in that order. The
 * change-target command is blocked, and the title is built from the target's title and the action
 * type's display name.
 */
using Garvanex.Shell.Properties;
using Garvanex.Data.Localization;
using System;
using Garvanex.Infrastructure.Validation;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class DefaultActionDetailViewModel : ActionDetailViewModel
    {
        #region Constructors

        public DefaultActionDetailViewModel() : base(ActionTypes.Record, UseOption.Optional)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Loads information into the view model.
        /// </summary>
        /// <param name="resource">The resource to load information from.</param>
        /// <param name="response">The response from the server.</param>
        public override void Load(ICSObject resource, CentralServer.ObjectResult response)
        {
            CentralServer.Action action = (CentralServer.Action)resource;

            // Loads the default information
            base.Load(resource, response);

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Returning false disables the change-target command for this view model, whatever the
        /// loaded action contains.
        /// </summary>
        protected override bool CanExecuteChangeTargetCommand()
        {
            return false;
        }

        #endregion

        #region Protected Methods

        protected override string GenerateTitle()
        {
            // When GetTarget returns null, target stays null and string.Format renders that slot
            // as an empty string.
            var target = GetTarget()?.Title;

            string actionType = Utils.GetDisplayName(MyActionType);

            // The target title fills format slot 0 and the action type name fills slot 1.
            return string.Format(Garvanex.Shell.Properties.Resources.ActionDetailViewModel_GenerateTitle_Format, target, actionType);

        }
        #endregion
    }
}
