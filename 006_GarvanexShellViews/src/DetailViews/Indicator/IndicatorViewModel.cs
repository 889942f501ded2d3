/*
 * The resource view model for Indicator objects in the configuration database, which registers
 * only a Details page.
 */
using Garvanex.Infrastructure.Annotations;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
	public class IndicatorViewModel : ResourceViewModel<CentralServer.Indicator>
	{
		public IndicatorViewModel()
			: base(DatabaseType.Configuration)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
	}
}
