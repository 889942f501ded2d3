/*
 * The grid selector lists VariableDef items in two columns of width 200. The first shows each
 * item's Token under the id caption, and the second shows its Name. The grid view allows only one
 * row to be selected at a time.
 */
using System.Windows.Forms;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
	public class VariableDefGridSelectorView : GridSelectorViewBase
	{
		public VariableDefGridSelectorView()
		{
			GridViewBinder
				.AddColumn(c => c.NewColumn<VariableDef, string>(GridColumnType.Default, Resources.IdColumn_Caption, width: 200, expression: x => x.Token))
				.AddColumn(c => c.NewColumn<VariableDef, string>(GridColumnType.Default, Resources.Table_VariableNameColumn_Caption, width: 200, expression: x => x.Name));
			_gridView.SingleSelect();
		}
	}
}
