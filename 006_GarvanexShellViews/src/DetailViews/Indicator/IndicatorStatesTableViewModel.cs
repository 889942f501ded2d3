/*
 * A grid view model of IndicatorStatesTableItem rows, built by passing null to its GridViewModel
 * base.
 */
using Garvanex.Infrastructure.Helpers;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStatesTableViewModel : GridViewModel<IndicatorStatesTableItem>
    {
        public IndicatorStatesTableViewModel() : base(null)
        {
        }
    }
}
