/*
 * Grid selector listing access control items in one Name text column, 200 wide, with selection
 * limited to a single row.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher {
	public class AccessControlItemSelectorView : GridSelectorViewBase {
		public AccessControlItemSelectorView () {
			GridViewBinder.AddColumn (c => c.NewColumn<AccessControlItem, string> (GridColumnType.Text, Resources.TableColumn_Name, 200, x => x.Name));

			_gridView.SingleSelect ();
		}
	}
}
