/*
 * Hosts a FilterViewModel as the dialog's multi-page content. Each Updating event rebuilds the
 * caption from the filter title, using one format when IsChanged is set and another when it isn't,
 * so the caption follows edits.
 */
using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
	public class FilterMultiPageDialogViewModel: MultiPageDialogViewModel
	{
		public FilterMultiPageDialogViewModel()
		{
			Caption = Properties.Resources.FilterViewModel_Filter;
			Updating += FilterMultiPageDialogViewModel_Updating;

			MultiPageViewModel = new FilterViewModel();
		}

		public FilterViewModel FilterViewModel
		{
			// Yields null if MultiPageViewModel has been replaced by something that isn't a
			// FilterViewModel.
			get { return MultiPageViewModel as FilterViewModel; }
		}

		public override Bitmap IconBitmap
		{
			get { return Images.icon_16_search_active; }
		}

		private void FilterMultiPageDialogViewModel_Updating(object sender, System.EventArgs e)
		{
			var format = IsChanged ? Properties.Resources.GarvanexObjectViewModel_Caption_Changed_Format : Properties.Resources.GarvanexObjectViewModel_Caption_NotChanged_Format;

			Caption = string.Format(format, Properties.Resources.FilterViewModel_Filter, string.Empty);
		}
	}
}
