using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.EventActionRules;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    /// <summary>
    /// The event rules table: the server's event rules. Rules are made and edited in the rules
    /// wizard, which its create and edit actions open; delete removes the chosen rules.
    /// </summary>
    public class EventActionRulesTableViewModel : ResourcesTableViewModel<CentralServer.EventActionRule>
    {
        public EventActionRulesTableViewModel() : base(false)
        {
            Actions.Add(new UserAction(ExecuteConfigureCommand)
            {
                Text = Resources.EventActionRulesTableViewModel_Configure_Text,
                Image = Helpers.ImageHelper.GetImage16(ImageType.EventActionRules),
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.EventActionRule) }
            });
            Actions.Add(new UserAction(ExecuteConfigureCommand)
            {
                Text = Resources.TableViewModel_EditAction_Text,
                ActionType = UserActionType.Edit,
                IsDefault = true
            });
            AddDefaultDeleteAction();
        }

        /// <summary>
        /// Opens the rules wizard on the stored rules; after it saves, the rows are read again.
        /// </summary>
        private void ExecuteConfigureCommand()
        {
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            if (DialogUtils.ShowDialogView(new EventsActionRulesConfiguratorView(wizard)).IsSuccess)
            {
                RefreshAsync();
            }
        }
    }
}
