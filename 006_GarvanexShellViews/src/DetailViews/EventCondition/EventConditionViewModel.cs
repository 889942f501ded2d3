/*
 * Ties event conditions to the Configuration database and registers a Details page. When a context
 * is loaded, it seeds the detail model's ServerId from the context's server.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public class EventConditionViewModel : ResourceViewModel<CentralServer.EventCondition>
    {
        #region Constructor

        public EventConditionViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        #endregion

        #region Methods

        protected override void LoadContext()
        {
            // With no context, the base load is skipped as well.
            if (Context == null)
                return;

            base.LoadContext();

            var model = (EventConditionDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;

            // Falls back to 0 when the context has no server, which leaves the ServerId validation
            // failing until a server is picked.
            model.ServerId = Context.Server?.Id ?? 0;
        }

        #endregion
    }
}
